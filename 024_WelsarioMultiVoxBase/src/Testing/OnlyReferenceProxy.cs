/*
 * Builds a transparent proxy that stands in for T with no real object behind it. A GetType call
 * answers typeof(T); every other call, or any message that is not a method call, throws
 * NotSupportedException. The proxy is only good as a reference or for type checks.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Welsario.MultiVox.Base.Testing
{
    public class OnlyReferenceProxy<T> : RealProxy
    {
        public static T GetObject()
        {
            return new OnlyReferenceProxy<T>().Object;
        }

        /// <summary>
        /// RealProxy accepts only interface or MarshalByRefObject types here, so T has to be one of
        /// those.
        /// </summary>
        public OnlyReferenceProxy() : base(typeof(T)) { }

        public T Object
        {
            get { return (T)GetTransparentProxy(); }
        }

        public override IMessage Invoke(IMessage msg)
        {
            var methodCall = msg as IMethodCallMessage;
            if (methodCall != null && methodCall.MethodName == "GetType")
            {
                var messageWrapper = new MethodCallMessageWrapper(methodCall);
                // Returns typeof(T) as the result with no out arguments, so type checks made
                // through the proxy see T.
                return new ReturnMessage(typeof(T), new object[0], 0, methodCall.LogicalCallContext, methodCall);
            }

            throw new NotSupportedException("It' dump proxy");
        }
    }
}
