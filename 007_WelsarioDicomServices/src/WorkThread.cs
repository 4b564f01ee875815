using System;
using System.Threading;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Класс, описывающий основной поток приложения.
    /// </summary>
    public class WorkThread : IDisposable
    {
        /// <summary>
        /// Делегат основного потока приложения.
        /// </summary>
        public delegate void ThreadEndEvent(WorkThread sender);
        /// <summary>
        /// Событие о завершении основного потока приложения.
        /// </summary>
        public event ThreadEndEvent OnThreadEndEvent;
        private Guid _id;
        private bool _disposed;
        private Thread _workThread;
        private int _stopTimeOut = 1000;
        private IAsyncResult _asyncResult;
        private CancellationToken? _cancellationToken; //внешний токен (передан конструктору)

        private CancellationTokenSource _internalCancellationTokenSource; //внутренний (используются по ссылкам)
        private CancellationToken _internalCancellationToken; //внутренний

        /// <summary>
        /// Конструктор основного потока
        /// </summary>
        /// <param name="name">Имя основного потока.</param>
        public WorkThread(string name, CancellationToken? ct)
        {
            _id = Guid.NewGuid();

            _cancellationToken = ct;
            _internalCancellationTokenSource = new CancellationTokenSource();
            _internalCancellationToken = _internalCancellationTokenSource.Token;

            _workThread = new Thread(new ParameterizedThreadStart(StartMethod));
            _workThread.Name = name;
            // Background, so it does not keep the process alive.
            _workThread.IsBackground = true;
        }

        /// <summary>
        /// Конструктор основного потока
        /// </summary>
        /// <param name="name">Имя основного потока.</param>
        public WorkThread(string name) : this(name, null) { }

        ~WorkThread()
        {
            Dispose(false);
        }

        /// <summary>
        /// Активен ли поток работы.
        /// </summary>
        public bool IsAlive
        {
            get
            {
                lock(this)
                    return _workThread.IsAlive;
            }
        }

        /// <summary>
        /// Значение тайм-аута ожидания завершения основного потока (мсек)
        /// </summary>
        public int StopTimeOut
        {
            get
            {
                return _stopTimeOut;
            }
            set
            {
                // Minimum 100 ms, so a value of 50 becomes 100.
                _stopTimeOut = value < 100 ? 100 : value;
            }
        }

        /// <summary>
        /// Есть ли сигнал на остановку.
        /// Используется в рабочем потоке, где-нибудь среди циклов.
        /// Легче (скорее всего) читать синхронно без синхронизации.
        /// </summary>
        [Obsolete("Надо HasCancelRequest(), CancelRequest() или использовать внешний токен отмены")]
        public bool StopRequest
        {
            get
            {
                return HasCancelRequest();
            }
            set
            {
                // Setting false never clears a pending request.
                if (value && !_internalCancellationTokenSource.IsCancellationRequested)
                {
                    CancelRequest();
                }
            }
        }

        /// <summary>
        /// Есть ли запрос отмены
        /// Используется в рабочем потоке, где-нибудь среди циклов. 
        /// Легче (скорее всего) читать синхронно без синхронизации.
        /// </summary>
        public bool HasCancelRequest()
        {
            // Either token cancels. Without an external token, only CancelRequest counts.
            if (!_internalCancellationToken.IsCancellationRequested)
            {
                if (_cancellationToken != null)
                {
                    return _cancellationToken.Value.IsCancellationRequested;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Запрос отмены
        /// </summary>
        public void CancelRequest()
        {
            _internalCancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Вызывает исключение OperationCanceledException, если отмена
        /// </summary>
        public void ThrowIfCancellationRequested()
        {
            // The internal token is checked first, so when both are cancelled the exception
            // carries the internal token.
            _internalCancellationToken.ThrowIfCancellationRequested();

            if (_cancellationToken != null)
            {
                _cancellationToken.Value.ThrowIfCancellationRequested();
            }
        }

        public void Start()
        {
            Start(null);
        }

        public virtual void Start(object obj)
        {
            // A thread can run only once. After it finishes, IsAlive is false and the Start call
            // below throws ThreadStateException.
            if (IsAlive)
            {
                throw new InvalidOperationException("Thread allready started.");
            }
            
            _workThread.Start(obj);
        }
        
        /// <summary>
        /// Уничтожение потока.
        /// </summary>
        public virtual void Stop()
        {
            try
            {
                // The finally block still disposes the internal source when the thread was never
                // started or has already ended.
                if (!IsAlive)
                    return;

                CancelRequest();
                
                // Thread here binds to the Thread property, because Abort is an instance method,
                // so this aborts the worker and not the caller. The abort happens only if the
                // worker hasn't exited within _stopTimeOut ms after the cancel request.
                if (!_workThread.Join(_stopTimeOut))
                    Thread.Abort();
            }
            finally
            {
                _internalCancellationTokenSource.Dispose();
            }
        }

        [Obsolete("Лучше WaitHandle")]
        public Thread Thread
        {
            get 
            {
                return _workThread;
            }
        }

        public WaitHandle WaitHandle
        {
            get 
            {
                // Signalled only by CancelRequest, not by the external token.
                return _internalCancellationToken.WaitHandle;
            }
        }

        /// <summary>
        /// Override with the work, and poll HasCancelRequest often enough to exit within
        /// StopTimeOut.
        /// </summary>
        protected virtual void Main(object obj)
        {
        }

        private void StartMethod(object obj)
        {
            try
            {
                Main(obj);
                // Raised only when Main returns normally, not after an abort or an exception.
                FireThreadEndEvent();
            }
            catch (ThreadAbortException) 
            {
                // ResetAbort is static and binds to the Thread type. It lets the aborted worker
                // end normally, and OnThreadEndEvent is not raised in that case.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Выполнить событие завершения рабочего потока.
        /// </summary>
        public void FireThreadEndEvent()
        {
            if (OnThreadEndEvent != null) 
                _asyncResult = OnThreadEndEvent.BeginInvoke(this, null, null);
        }
    
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            Stop();

            // Only the explicit Dispose needs to skip the finalizer.
            if (disposing)
                GC.SuppressFinalize(this);

            _disposed = true;
        }
        #endregion
    }
}
