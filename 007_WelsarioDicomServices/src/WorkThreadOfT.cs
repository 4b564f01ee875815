/*
 * Runs a caller-supplied delegate on a background WorkThread that starts as soon as it is
 * constructed. The thread carries a typed work object, which the delegate reads through the thread
 * instance it receives.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace Welsario.Dicom.Services
{
    public class WorkThread<T> : WorkThread
    {
        public delegate void StartDelegate(WorkThread<T> thread);

        private StartDelegate _startDelegate;

        private T _workObject;

        public T WorkObject
        {
            get
            {
                return _workObject;
            }
            set
            {
                _workObject = value;
            }
        }

        public WorkThread(string name, StartDelegate startDelegate, T workObject) :
            this(name, startDelegate, workObject, null)
        {}

        public WorkThread(string name, StartDelegate startDelegate, T workObject, CancellationToken? ct) : base(name, ct)
        {
            if (startDelegate == null)
            {
                throw new NullReferenceException();
            }
            _workObject = workObject;
            _startDelegate = startDelegate;
            // The delegate and work object are assigned before Start, so the new thread sees them.
            // The instance passes itself as the start argument, which Main casts back for the
            // delegate.
            Start(this);            
        }

        protected override void Main(object obj)
        {
            _startDelegate((WorkThread<T>)obj);            
        }                
    }
}
