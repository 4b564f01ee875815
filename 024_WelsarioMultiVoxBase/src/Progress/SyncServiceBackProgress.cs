/*
 * Fulfils the background-progress contract without any window: every Do overload runs the job
 * synchronously on the calling thread, and Start returns a scope whose Dispose does nothing.
 */
using System;
using Welsario.Framework;
using Ninject;

namespace Welsario.MultiVox.Base.Progress
{
    public class SyncServiceBackProgress : IBackProgress
    {
        private class PEX : Welsario.Framework.NullProgress, IProgressEx, Welsario.Framework.IProgress
        {
            /// <summary>
            /// Routes the explicit IProgressEx status text to the NullProgress base property.
            /// </summary>
            string IProgressEx.StatusText
            {
                get
                {
                    return base.StatusText;
                }
                set
                {
                    base.StatusText = value;
                }
            }
        }
        
        private class PScope : EmptyIProgress, IProgressScope, IProgressEx, Welsario.Framework.IProgress, IDisposable
        {
            public void Dispose()
            {
            }
        }
        
            public void Do(Action<IProgressEx> action)
            {
                action(new SyncServiceBackProgress.PEX());
            }

            public T Do<T>(Func<IProgressEx, T> func)
            {
                return func(new SyncServiceBackProgress.PEX());
            }
            
            /// <summary>
            /// The given progress is ignored, and exceptions reach the caller unwrapped.
            /// </summary>
            public void Do(Action action, Welsario.Framework.IProgress progress)
            {
                action();
            }
            
            public IProgressScope Start()
            {
                return new SyncServiceBackProgress.PScope();
            }
    }
}
