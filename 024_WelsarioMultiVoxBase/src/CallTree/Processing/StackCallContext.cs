/*
 * Collects call registrations from any thread and later turns them into CallInfo records for
 * display. RegisterCall stamps each call with a unique id and the current thread, keeps the raw
 * StackTrace with it and publishes a CallInvokedEvent. GetCalls resolves each saved trace into the
 * method that invoked RegisterCall only when it is enumerated, and DropCalls empties the store.
 */
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Welsario.MultiVox.Base.CallTree.Base;
using Welsario.MultiVox.Base.EventAggregation;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
namespace Welsario.MultiVox.Base.CallTree.Processing
{
    internal class StackCallContext:ICallContext, ICallStorage
    {
        public StackCallContext(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }
        private struct NetCallInfo
        {
            public CallInfo CallInfo { get; set; } 
            public StackTrace StackTrace { get; set; }
        }

        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Last issued id, incremented atomically so concurrent callers get distinct ids 1, 2, 3
        /// and so on.
        /// </summary>
        private  long id;
        /// <summary>
        /// Unordered thread-safe store, so GetCalls does not return entries in registration order.
        /// </summary>
        private readonly ConcurrentBag<NetCallInfo> registerBag = new ConcurrentBag<NetCallInfo>();
        public void RegisterCall(string message)
        {
            var newId = Interlocked.Increment(ref id);
            var callInfo = new CallInfo { Id = newId.ToString(), Message = message, ThreadID = Thread.CurrentThread.ManagedThreadId };
            // The trace is captured now, while RegisterCall is on the stack, and is only resolved
            // to names later in GetCalls.
            registerBag.Add(new NetCallInfo() {CallInfo = callInfo, StackTrace = new StackTrace()});
            eventAggregator.Publish(new CallInvokedEvent());
        }

        /// <summary>
        /// Scans frames from the innermost outwards until it meets a method named startAliasMethod.
        /// It then yields the next frame, which is the caller, as "Type Method" and stops. It
        /// yields nothing if no such frame exists, so it produces at most one entry.
        /// </summary>
        private IEnumerable<string> GetStack(StackTrace stackTrace, string startAliasMethod)
        {
            MethodBase method;
            var isCall = false;
            string result;
            for (int i = 0;; i++)
            {

                var stackFrame = stackTrace.GetFrame(i);
                if (stackFrame == null)
                    yield break;
                method = stackFrame.GetMethod();

                if (isCall)
                {
                    // ReflectedType is null for dynamic methods, so a fixed prefix replaces the
                    // type name.
                    if (method.ReflectedType != null)
                        result = string.Format("{0} {1}", method.ReflectedType.Name, method.Name);
                    else result = string.Format("{0} {1}", "DynamicInvoke", method.Name);
                    yield return result;
                    yield break;
                }
                if (method.Name == startAliasMethod)
                    isCall = true;
            }
        }
        

        public void DropCalls()
        {
            // Takes items until the bag reports empty, so calls added concurrently are also
            // removed if they arrive before that check.
            while (!registerBag.IsEmpty)
            {
                NetCallInfo result;
                registerBag.TryTake(out result);
            }
        }

        public IEnumerable<CallInfo> GetCalls()
        {
            foreach (var call in registerBag)
            {
                // CallInfo is a struct, so setting MethodsStack changes only this copy. The stored
                // entry keeps no resolved stack, and it is resolved again on every enumeration.
                var callInfo = call.CallInfo;
                callInfo.MethodsStack = GetStack(call.StackTrace, "RegisterCall").ToArray();
                yield return callInfo;                
            }
        }
    }
}
