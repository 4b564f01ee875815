/*
 * Runs a DICOM server that accepts TCP connections on one endpoint and hands each connection to
 * its own DicomServerSession. Start creates a WorkThread that runs TcpListenerLoop, and Stop or
 * Dispose ends it. The loop and Dispose both add to or empty the shared Sessions list while
 * holding a lock on the engine. Sessions ask GetMessageProcessorBuilder for a processor builder
 * per abstract syntax. It tries the configured builder bag first, then the four per-service
 * builders, which create default builders when first read. The constructors chain from the richest
 * config interface down to the endpoint-and-titles constructor, which sets every default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Welsario.EntLib.Logging;
using System.Collections.Concurrent;

namespace Welsario.Dicom.Services
{
    public class DicomServerEngine : IDisposable, IDicomServerEngineConfig, IDicomServerEngineBaseConfig
    {
        /// <summary>
        /// Filled only by the IDicomServerEngineConfig2 constructor; it stays null otherwise, and
        /// lookup then goes straight to the per-service builders.
        /// </summary>
        private ConcurrentBag<IDicomMessageProcessorBuilder> _buldersList;
        private bool _disposed;
        private IPEndPoint _endPoint;
        private IEnumerable<string> _aeTitles;
        private string _selectedAETitle;
        private bool _checkCalledAETitle;
        private IDicomMessageProcessorBuilder _verificationServiceBuilder;
        private IDicomMessageProcessorBuilder _storeServiceBuilder;
        private IDicomMessageProcessorBuilder _queryServiceBuilder;
        private IDicomMessageProcessorBuilder _worklistServiceBuilder;

        private WorkThread<DicomServerEngine> _tcpListener;

        public DicomServerEngine(IPEndPoint endPoint)
            : this(endPoint, "MULTIVOX", true)
        {
        }

        public DicomServerEngine(IPEndPoint endPoint, string aeTitle)
            : this(endPoint, aeTitle, true)
        {
        }

        private List<DicomServerSession> _sessions = new List<DicomServerSession>();
        /// <summary>
        /// 0x40000 is 262144 bytes; the endpoint-based constructors use it as the starting
        /// MaxPDataLen.
        /// </summary>
        public readonly int MaxPDataLenConst = 0x40000;// 256k

        /// <summary>
        /// Every other constructor ends up here. The first title becomes the selected AETitle, so
        /// an empty sequence makes First throw InvalidOperationException. The endpoint is stored by
        /// reference, so the IpAddress and Port setters later change the caller's IPEndPoint object
        /// too.
        /// </summary>
        public DicomServerEngine(IPEndPoint endPoint, IEnumerable<string> aeTitles, bool checkCalledAETitle)
        {
            _endPoint = endPoint;
            _aeTitles = aeTitles;
            _selectedAETitle = aeTitles.First();
            _checkCalledAETitle = checkCalledAETitle;
            MaxPDataLen = MaxPDataLenConst;

            AlternateAETitles = new string[0];
            ForbidUnknownClients = false;
            Clients = new IDicomServerClientConfig[0];
        }

        public DicomServerEngine(IPEndPoint endPoint, string aeTitle, bool checkCalledAETitle)
            : this(endPoint, new string[] { aeTitle }, checkCalledAETitle)
        {
        }

        /// <summary>
        /// Runs the full chain first, then replaces the default MaxPDataLen with the configured
        /// one.
        /// </summary>
        public DicomServerEngine(IDicomServerEngineBaseConfig baseConfig)
            : this(baseConfig.EndPoint, baseConfig.AETitle, baseConfig.CheckCalledAETitle)
        {
            MaxPDataLen = baseConfig.MaxPDataLen;
        }

        public DicomServerEngine(IDicomServerEngineConfig baseConfig)
            : this((IDicomServerEngineBaseConfig)baseConfig)
        {
            AlternateAETitles = baseConfig.AlternateAETitles;
            ForbidUnknownClients = baseConfig.ForbidUnknownClients;
            Clients = baseConfig.Clients;
        }

        /// <summary>
        /// Throws ArgumentException when BuildersList is null, after the base constructors have
        /// already run; the list is copied into a new bag.
        /// </summary>
        public DicomServerEngine(IDicomServerEngineConfig2 config) : this((IDicomServerEngineConfig)config)
        {
            if (config.BuildersList == null)
                throw new ArgumentException("Не задан параметр IDicomServerEngineConfig2.BuildersList", "config");
            _buldersList = new ConcurrentBag<IDicomMessageProcessorBuilder>(config.BuildersList);
        }
        public IEnumerable<string> AlternateAETitles { get; private set; }

        public bool ForbidUnknownClients { get; private set; }

        public IEnumerable<IDicomServerClientConfig> Clients { get; private set; }

        public override string ToString()
        {
            return string.Format("DicomServerEngine on {0}:{1}", IpAddress, Port);
        }

        public int MaxPDataLen { get; protected set; }

        #region OBSOLETE
        public IPEndPoint EndPoint
        {
            get { return _endPoint; }
            set
            {
                if (_endPoint!=value)
                    _endPoint = value;
            }
        }
        /// <summary>
        /// The setter changes the stored IPEndPoint in place. TcpListenerLoop reads the address and
        /// port only once, when it creates the listener, so a change affects only a listener
        /// started afterwards.
        /// </summary>
        public IPAddress IpAddress
        {
            get { return _endPoint.Address; }
            set
            {
                if (_endPoint.Address != value)
                    _endPoint.Address = value;
            }
        }
        public int Port
        {
            get { return _endPoint.Port; }
            set
            {
                if (_endPoint.Port != value)
                    _endPoint.Port = value;
            }
        }
        public string AETitle
        {
            get { return _selectedAETitle; }
            internal set
            {
                if (value != _selectedAETitle)
                    _selectedAETitle = value;
            }
        }
        [Obsolete]
        public IDicomMessageProcessorBuilder VerificationServiceBuilder
        {
            // Each of the four builder getters creates a default builder the first time it is read
            // while unset. Reading it, including from GetMessageProcessorBuilder, therefore stores
            // that instance.
            get {
                    if (_verificationServiceBuilder == null)
                        _verificationServiceBuilder = new DicomVerificationServerBuilder();
                    return _verificationServiceBuilder;
            }
            set { _verificationServiceBuilder = value; }
        }
        [Obsolete]
        public IDicomMessageProcessorBuilder StoreServiceBuilder
        {
            get { 
                    if (_storeServiceBuilder == null)
                        _storeServiceBuilder = new Storage.DicomNullStoreServiceBuilder(new Dictionary<string, string>());
                    return _storeServiceBuilder;
            }
            set{_storeServiceBuilder = value;}
        }
        [Obsolete]
        public IDicomMessageProcessorBuilder QueryServiceBuilder
        {
            get
            {
                if (_queryServiceBuilder == null)
                    _queryServiceBuilder = new NullServers.DicomNullQueryServerBuilder();
                return _queryServiceBuilder;
            }
            set { _queryServiceBuilder = value; }
        }
        [Obsolete]
        public IDicomMessageProcessorBuilder WorklistServiceBuilder
        {
            get
            {
                if (_worklistServiceBuilder == null)
                    _worklistServiceBuilder = new NullServers.DicomNullWorkListServerBuilder();
                return _worklistServiceBuilder;
            }
            set { _worklistServiceBuilder = value; }
        }
        /// <summary>
        /// The listener loop and Dispose add to and clear this list while holding a lock on the
        /// engine. Code that reads or replaces it while sessions are running should take the same
        /// lock.
        /// </summary>
        public List<DicomServerSession> Sessions
        {
            get { return _sessions; }
            set { _sessions = value; }
        }
        #endregion

        public bool CheckCalledAETitle { get { return _checkCalledAETitle; } }

        public void Start()
        {
            // Passes this engine as the work object that TcpListenerLoop reads, and uses ToString
            // as the worker's name.
            _tcpListener = new WorkThread<DicomServerEngine>(ToString(), TcpListenerLoop, this);
        }
        public void Stop()
        {
            _tcpListener.Stop();
        }
        private void TcpListenerLoop(WorkThread<DicomServerEngine> workThread)
        {
            DicomServerEngine engine = workThread.WorkObject;
            TcpListener tcpListener;
            // If the listener cannot be created or started, for example because the port is taken,
            // the exception is logged and the loop returns without ever accepting a connection.
            try
            {
                tcpListener = new TcpListener(engine.IpAddress, engine.Port);
                tcpListener.Start();
            }
            catch (Exception exception)
            {
                Log.Write(exception);
                return;
            }
            var endPoint = tcpListener.LocalEndpoint;
            Log.Write(string.Format("Start dicom server listener on local '{0}'.", endPoint.ToString()));
            try
            {
                while (!workThread.StopRequest)
                {
                    IAsyncResult result = tcpListener.BeginAcceptTcpClient(null, null);
                    // Waits on the pending accept for at most 1000 ms at a time, so a stop request
                    // is noticed within about a second even when no client connects.
                    while (!workThread.StopRequest)
                    {
                        if (result.AsyncWaitHandle.WaitOne(1000, false))
                        {
                            var newTcpClient = tcpListener.EndAcceptTcpClient(result);
                            // Turns off Nagle's algorithm so small PDUs are sent at once instead
                            // of being held for batching.
                            newTcpClient.NoDelay = true;
                            DicomServerSession session = new DicomServerSession(this, newTcpClient);
                            lock (engine)
                            {
                                engine.Sessions.Add(session);
                            }
                            session.Start();
                            // Leaves the wait loop so the outer loop starts a fresh accept for the
                            // next client.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Log.Write(string.Format("Close dicom server listener on local '{0}'.", endPoint.ToString()));
                tcpListener.Stop();
                // Runs however the loop ends. Each session is disposed with its exceptions
                // swallowed so that one failure does not keep the others open, and then the list
                // is cleared.
                lock (engine)
                {
                    foreach (DicomServerSession session in engine.Sessions)
                    {
                        try{
                            session.Dispose();
                        }catch{}
                    }
                    engine.Sessions.Clear();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the worker thread first, then every remaining session under the engine lock,
        /// and sets _disposed so that later calls do nothing.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (_tcpListener != null)
                {
                    _tcpListener.Dispose(disposing);
                    _tcpListener = null;
                }
                lock(this)
                {
                    foreach (var session in Sessions)
                    {
                        session.Dispose();
                    }
                    Sessions.Clear();
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns the first builder that reports support for the abstract syntax, or null if none
        /// does. Because ConcurrentBag enumerates in no defined order, which one wins is
        /// unspecified when several bag builders support the same syntax. The fixed fallback order
        /// is verification, store, query, then worklist.
        /// </summary>
        internal IDicomMessageProcessorBuilder GetMessageProcessorBuilder(string abstractSyntaxName)
        {
            if (_buldersList != null)
            {
                var result = _buldersList.Where(b => b.IsSupportAbstractSyntax(abstractSyntaxName)).FirstOrDefault();
                if (result != null) return result;
            }
            if (VerificationServiceBuilder != null)
                if (VerificationServiceBuilder.IsSupportAbstractSyntax(abstractSyntaxName))
                    return VerificationServiceBuilder;
            if (StoreServiceBuilder != null)
                if (StoreServiceBuilder.IsSupportAbstractSyntax(abstractSyntaxName))
                    return StoreServiceBuilder;
            if (QueryServiceBuilder != null)
                if (QueryServiceBuilder.IsSupportAbstractSyntax(abstractSyntaxName))
                    return QueryServiceBuilder;
            if (WorklistServiceBuilder != null)
                if (WorklistServiceBuilder.IsSupportAbstractSyntax(abstractSyntaxName))
                    return WorklistServiceBuilder;
            return null;
        }

    }
}
