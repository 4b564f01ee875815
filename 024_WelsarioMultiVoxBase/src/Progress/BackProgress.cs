/*
 * Runs a job on a long-running background task while a modal progress form, owned by the window
 * taken from the kernel, blocks input to that window; closing the form before the job ends sets
 * the progress Cancel flag. A continuation posted to the UI synchronization context waits for the
 * form to load, closes it and rethrows the job's exception. The parameterless overloads build a
 * progress from the factory and capture a result, while Start shows a non-modal form tied to a
 * disposable scope.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Welsario.Framework;
using Ninject;

namespace Welsario.MultiVox.Base.Progress
{
    internal class BackProgress : IBackProgress
    {
        private readonly IProgressExFactory progressFactory;
        private readonly IKernel kernel;
        public BackProgress(IProgressExFactory progressFactory, IKernel kernel)
        {
            this.kernel = kernel;
            this.progressFactory = progressFactory;
        }
        
        public void Do(Action action, Welsario.Framework.IProgress progress)
        {
            var parentWindow = kernel.Get<IWin32Window>();
            ProgressForm pf = new ProgressForm(progress);
            pf.ShowInTaskbar = false;
            pf.CreateControl();
            using (ManualResetEvent loadedEvent = new ManualResetEvent(false))
            {
                // The continuation waits on this event, so the form is closed only after its Load
                // has fired.
                pf.Load += (a, b) => loadedEvent.Set();

                // LongRunning asks the scheduler for a dedicated thread rather than a pool thread.
                var actionTask = Task.Factory.StartNew(action, TaskCreationOptions.LongRunning);
                var ac = actionTask.ContinueWith(
                    t =>
                    {
                        loadedEvent.WaitOne();
                        pf.Close();
                        if (t.Exception != null)
                            throw t.Exception.InnerException;
                    }, TaskScheduler.FromCurrentSynchronizationContext());

                // Cancelling only sets the flag; the action keeps running until it returns by
                // itself.
                pf.FormClosed += (a, b) =>
                    {
                        if (!actionTask.IsCompleted)
                            progress.Cancel = true;
                    };

                pf.ShowDialog(parentWindow);
                // ShowDialog can return, for example when the user closes the form, before the
                // UI-context continuation has run, so messages are pumped every 100 ms until it
                // completes.
                while (!ac.IsCompleted)
                    {
                    ac.Wait(100);
                    Application.DoEvents();
                    }
                // The continuation's exception arrives wrapped in an AggregateException;
                // unwrapping it hands the job's own exception to the caller.
                if (ac.Exception != null)
                    throw ac.Exception.InnerException;
            }
        }
            
        public void Do(Action<IProgressEx> action)
        {
            IProgressEx progress = progressFactory.CreateProgress();
            Do(() => action(progress), progress);
        }

        public T Do<T>(Func<IProgressEx, T> func)
        {
            // Assigned on the background thread and read only after Do has waited for the job.
            T result = default(T);
            Do(progress => { result = func(progress); });
            return result;
        }
        /// <summary>
        /// Opens form that shows progress of some job. It doesn't block current thread, it simply shows window that reflect real progress data and blocks control to parent window. 
        /// </summary>
        /// <returns>Disposable scope that should be closed after job is finished.</returns>
        public IProgressScope Start()
        {
            return new PState(kernel.Get<IWin32Window>());
        }
        
        /// <summary>
        /// One object is both the progress data the form displays and the scope the caller disposes
        /// to close it.
        /// </summary>
        private class PState : RawProgress, IProgressScope, IProgressEx, Welsario.Framework.IProgress, IDisposable
        {
            private readonly ProgressForm pform;

            public PState(IWin32Window parentWindow)
            {
                pform = new ProgressForm(this);
                pform.ShowInTaskbar = false;
                pform.Show(parentWindow);
            }
            
            public IProgressEx Progress
            {
                get
                {
                    return this;
                }
            }
            
            public void Dispose()
            {
                pform.Dispose();
            }
        }
    }
}
