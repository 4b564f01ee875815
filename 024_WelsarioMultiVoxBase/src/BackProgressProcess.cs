/*
 * Runs a callback on a background thread and returns only when it has finished, pumping the
 * calling thread's messages meanwhile. The constructor captures the caller's
 * SynchronizationContext, so the SyncProgress handed to the job posts each progress change back to
 * that thread. When the progress object is a Form, Process shows it modally and ties its Shown and
 * FormClosed events to the job's completion event.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Welsario.Framework;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Runs a job on a worker thread while its progress window is shown modally; the job reports
    /// through SynchronizedProgress, which hands every change to the window's thread. Closing the
    /// window before the job ends sets Cancel, which the job polls. An exception of the job is
    /// thrown again by Process once the window is gone.
    /// </summary>
    public class BackProgressProcess
    {
        private readonly IProgress progress;
        private readonly SyncProgress synchronizedProgress;

        public BackProgressProcess(IProgress progress)
        {
            this.progress = progress;
            // Construct this on the UI thread, since SynchronizationContext.Current is captured
            // here. If it is null, each change is applied directly on the calling thread.
            synchronizedProgress = new SyncProgress(progress, SynchronizationContext.Current);
        }

        public IProgress SynchronizedProgress
        {
            get { return synchronizedProgress; }
        }

        /// <summary>
        /// As below, the progress window without an owner.
        /// </summary>
        public void Process(SendOrPostCallback callback, object state)
        {
            Process(callback, state, null);
        }

        public void Process(SendOrPostCallback callback, object state, IWin32Window parent)
        {
            // The worker writes error and the caller reads it only after done is set, so the job's
            // exception crosses threads through this captured variable.
            Exception error = null;
            var form = progress as Form;
            var done = new ManualResetEvent(false);
            var worker = new Thread(() =>
            {
                try
                {
                    callback(state);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    // done is set before the form is closed, so FormClosed sees a finished job and
                    // leaves Cancel alone.
                    done.Set();
                    // BeginInvoke needs a window handle. If the form has no handle yet, the Shown
                    // handler closes it instead.
                    if (form != null && form.IsHandleCreated)
                        form.BeginInvoke((Action)form.Close);
                }
            }) { IsBackground = true };

            if (form != null)
            {
                // Covers a job that ends before the dialog appears: Shown finds done already set
                // and closes the form at once.
                form.Shown += (s, e) => { if (done.WaitOne(0)) form.Close(); };
                // A close while done is still unset means the window was closed before the job
                // ended, so Cancel is set for the job to poll.
                form.FormClosed += (s, e) => { if (!done.WaitOne(0)) progress.Cancel = true; };
                worker.Start();
                form.ShowDialog(parent);
            }
            else
            {
                worker.Start();
            }
            // Events posted by the job are handled while waiting for its end.
            while (!done.WaitOne(50))
                Application.DoEvents();
            // The worker no longer touches done after Set, so the event can be closed once the
            // loop has seen it signalled.
            done.Close();
            // The job's exception is thrown again on the caller's thread.
            if (error != null)
                throw error;
        }

        private class SyncProgress : IProgress
        {
            private readonly IProgress target;
            private readonly SynchronizationContext context;
            /// <summary>
            /// These local copies let the getters answer at once on the worker thread, without
            /// waiting for posted updates to reach the target.
            /// </summary>
            private float minimum, maximum, value;

            public SyncProgress(IProgress target, SynchronizationContext context)
            {
                this.target = target;
                this.context = context;
                minimum = target.Minimum;
                maximum = target.Maximum;
                value = target.Value;
                // The target's ValueChanged is forwarded with this wrapper as sender, on whichever
                // thread the target raises it.
                target.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(this, e); };
            }

            private void Run(Action action)
            {
                // The action runs inline when there is no context or when the caller is already on
                // the context's thread. Otherwise Post queues it, so the setter returns before the
                // target changes.
                if (context == null || SynchronizationContext.Current == context)
                    action();
                else
                    context.Post(w => action(), null);
            }

            public bool Cancel
            {
                // Cancel is read straight from the target without marshalling, so the job sees a
                // close as soon as the window thread sets it.
                get { return target.Cancel; }
                set { Run(() => target.Cancel = value); }
            }

            public float Minimum
            {
                get { return minimum; }
                set { minimum = value; Run(() => target.Minimum = value); }
            }

            public float Maximum
            {
                get { return maximum; }
                set { maximum = value; Run(() => target.Maximum = value); }
            }

            public float Value
            {
                get { return value; }
                set { this.value = value; Run(() => target.Value = value); }
            }

            public string StatusText
            {
                set { Run(() => target.StatusText = value); }
            }

            public void Increment(float d)
            {
                // The local value advances immediately, so Value reads back the sum before the
                // posted call runs; for example, Value 3 followed by Increment(2) gives 5.
                value += d;
                Run(() => target.Increment(d));
            }

            public event EventHandler ValueChanged;
        }
    }
}
