/*
 * Base class for the workers that ServiceManager supervises. Init runs once before the worker
 * thread starts, Exec runs repeatedly on that thread, and Dispose is called from UnLoad.
 */
using System;
using System.Threading;

namespace Welsario.EntLib.Service
{
    public abstract class ServiceThread : IServiceThread, IDisposable
    {
        #region IServiceThread Members

        private string name = "unknown";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private Thread workThread = null;
        public Thread WorkThread
        {
            get
            {
                return workThread;
            }
            set
            {
                workThread = value;
            }
        }

        /// <summary>
        /// ServiceManager sets this to true so that MainLoop leaves after the current Exec; it is
        /// reset to false when the thread is restarted.
        /// </summary>
        private bool stopRequest = false;
        public bool StopRequest
        {
            get
            {
                return stopRequest;
            }
            set
            {
                stopRequest = value;
            }
        }

        public virtual void Init() { }
        public abstract void Exec();

        #endregion

        public virtual void Dispose()
        { }
    }
}
