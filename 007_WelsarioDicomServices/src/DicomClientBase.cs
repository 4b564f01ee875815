/*
 * Provides the shared base for DICOM network clients. Configuration arrives through the IConfig
 * constructor, either as the mutable Config class or as the struct that
 * DicomClientBaseConfigBuilder produces. ExecuteSession opens a fresh DimseClientConnector and
 * sends it an association request built from that configuration plus the caller's presentation
 * contexts. The connector then runs the derived class's session function wrapped in
 * SessionDelegate. SessionDelegate stores the returned response parameters in Status and turns a
 * failure status into a DimseApplicationException, so callers see either a normal return or that
 * exception. Connector throws until the first ExecuteSession call has created a connector.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Welsario.EntLib.Logging;
using Welsario.Dicom.Lib;
using System.Threading;

namespace Welsario.Dicom.Services
{
    #region Exceptions

    /// <summary>
    /// Application layer exception. For example N-ACTION or C-STORE with failure status code
    /// </summary>
    public class DimseApplicationException : Exception
    {
        /// <summary>
        /// Response parameters carrying the failure status; assigned once in the constructor and
        /// exposed read-only.
        /// </summary>
        DicomServRspParams _status;

        /// <summary>
        /// The null check only runs when message is null, because ?? evaluates its right side only
        /// then. In that case the default text shows the code in hex, e.g. status 255 gives
        /// "...with code 'FFH'.".
        /// </summary>
        public DimseApplicationException(DicomServRspParams status, string message)
            : base(message ?? String.Format("Dimse application layer error with code '{0:X}H'.", ArgumentNullExceptionCheck(status).Status))
        {
            _status = status;
        }

        // Care on 'state' of base class when this 'checks' will be executed
        private static DicomServRspParams ArgumentNullExceptionCheck(DicomServRspParams status)
        {
            // Static, so it can run inside the base-constructor argument before the instance
            // exists. It returns its argument so the call can be chained straight into .Status.
            if (status == null)
                throw new ArgumentNullException("status");
            return status;
        }

        /// <summary>
        /// Response params with failure status code
        /// </summary>
        public DicomServRspParams Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Raw numeric status code read from the stored response parameters.
        /// </summary>
        public int StatusCode
        {
            get { return _status.Status; }
        }

    }
    #endregion

    /// <summary>
    /// Mutable builder. Build copies each property into a DicomClientBaseConfig, and later changes
    /// to the builder do not affect configs already built. Unlike DicomClientBase.Config, nothing
    /// is validated or truncated here.
    /// </summary>
    public class DicomClientBaseConfigBuilder
    {
        public CancellationToken CancellationToken { get; set; }
        public string CalledAETitle { get; set; }
        public string CallingAETitle { get; set; }
        public IPEndPoint EndPoint { get; set; }
        public int MaxPDataLen { get; set; }
        public DicomLib.CharacterSets CharacterSet { get; set; }
        public DicomClientBase.IConfig2 Build()
        {
            return new DicomClientBaseConfigBuilder.DicomClientBaseConfig()
                {
                    CancellationToken = this.CancellationToken,
                    CalledAETitle = this.CalledAETitle,
                    CallingAETitle = this.CallingAETitle,
                    EndPoint = this.EndPoint,
                    MaxPDataLen = this.MaxPDataLen,
                    CharacterSet = this.CharacterSet,
                };
        }
        /// <summary>
        /// Value-type IConfig2. Its setters are internal, so code outside this assembly can only
        /// read it, mostly through the interface.
        /// </summary>
        public struct DicomClientBaseConfig : DicomClientBase.IConfig2
        {
            public System.Threading.CancellationToken CancellationToken { get; internal set; }
            public string CalledAETitle { get; internal set; }
            public string CallingAETitle { get; internal set; }
            public System.Net.IPEndPoint EndPoint { get; internal set; }
            public int MaxPDataLen { get; internal set; }
            public Welsario.Dicom.Lib.DicomLib.CharacterSets CharacterSet { get; internal set; }
        }
    }

    public abstract class DicomClientBase
    {
        #region Constructors

        /// <summary>
        /// Placeholder default; each constructor that can be called replaces it with the caller's
        /// config.
        /// </summary>
        protected IConfig _config = new Config();
        /// <summary>
        /// Replaced by a new connector on every ExecuteSession call and disposed when that call
        /// ends.
        /// </summary>
        DimseClientConnector _connector;

        internal DimseClientConnector Connector
        {
            get {
                if (_connector == null)
                    throw new InvalidOperationException("DimseClientConnector not initialized yet.");
                return _connector;
            }
        }

        /// <summary>
        /// Only configs that implement IConfig2, such as the builder's struct, expose the
        /// cancellation token; a plain Config makes this getter throw.
        /// </summary>
        public IConfig2 Config2
        {
            get
            {
                IConfig2 conf2 = _config as IConfig2;
                if (conf2 == null)
                    throw new Exception("Свойство доступно если клиент проинициализирован параметрами типа DicomClientBase.IConfig2");
                return conf2;
            }
        }

        /// <summary>
        /// Polimorphysm DicomClientBase.Config. Not using virtual and override methods because of default params exists
        /// </summary>
        [Obsolete("Должен использоваться DicomClientBase(IConfig config)", true)]
        public DicomClientBase(Config config)
        {
            _config = config;
        }

        /// <summary>
        /// Valid polimorphysm
        /// Not using virtual and override methods because of default params exists
        /// </summary>
        /// <param name="config"></param>
        public DicomClientBase(IConfig config)
        {
            // Stored as given, with no null check; all the configuration getters below read
            // through this reference.
            _config = config;
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any call to this constructor fails to
        /// compile; the Config overload above is blocked the same way.
        /// </summary>
        [Obsolete("Надо передать конфигурацию", true)]
        public DicomClientBase()
        { }
        #endregion

        #region Properties

        /// <summary>
        /// Last response parameters seen by SessionDelegate, kept even when a failure status made
        /// it throw.
        /// </summary>
        DicomServRspParams _status;

        public DicomServRspParams Status
        {
            get { return _status; }
        }

        [Obsolete("Просто обращаться к свойству Config", false)]
        public IPEndPoint EndPoint
        {
            get { return _config.EndPoint; }
        }

        [Obsolete("Надо сразу определять в конфиге конструктора", false)]
        public void SetEndPoint(string host, int port)
        {
            // Only the concrete Config can resolve a host name. Any other IConfig, including the
            // builder's struct, gets InvalidOperationException.
            if (_config is Config)
                (_config as Config).SetEndPoint(host, port);
            else
                throw new InvalidOperationException();
        }

        [Obsolete("Просто обращаться к свойству Config", false)]
        public string CalledAETitle
        {
            get { return _config.CalledAETitle; }
        }

        

        [Obsolete("Просто обращаться к свойству Config", false)]
        public string CallingAETitle
        {
            get { return _config.CallingAETitle; }
        }

        [Obsolete("Просто обращаться к свойству Config", false)]
        public int MaxPDataLen
        {
            get { return _config.MaxPDataLen; }
        }

        #endregion

        /// <summary>
        /// Raised with the connector just before the session function runs, so handlers can inspect
        /// it first.
        /// </summary>
        public event Action<IDimseConnector2> BeforeExecuteSession;

        /// <summary>
        /// Wraps the derived session function so that every session gets the same status handling
        /// and the same Status update.
        /// </summary>
        protected void SessionDelegate(Func<DicomServRspParams> onExecuteSessionFunc)
        {
            try
            {
                if (BeforeExecuteSession != null)
                    BeforeExecuteSession(Connector);
                // A null result means success with nothing to check, and Status becomes null.
                _status = onExecuteSessionFunc(); // Out: DimseService status
                if (_status == null)
                    return;
                // A failure is logged and thrown. The catch below stores the exception's status
                // again, logs it and rethrows, so the exception leaves through the connector to
                // the caller of ExecuteSession.
                if (_status.HasFailureStatus) // Status checking
                {
                    Log.WriteVerbose(String.Format("Dimse application layer warning with code '{0:X}H'.", _status.Status));
                    throw new DimseApplicationException(_status, null);
                }
                // Warnings are only logged and do not stop the session.
                if (_status.HasWarningStatus)
                    Log.WriteVerbose(_status);
            }
            catch (DimseApplicationException ex)
            {
                _status = ex.Status;
                Log.WriteVerbose(_status);
                throw ex; // Trasmit from father delegate to ExecuteService
            }
        }

        /// <summary>
        /// Each call creates its own connector and sets its PDU length and character set from the
        /// config. The using block disposes the connector even when the session throws.
        /// </summary>
        protected void ExecuteSession(Func<DicomServRspParams> sessionFunc, params AssociateRQPdu.PresentationContextRQItem[] presentationContexts)
        {
            using (_connector = new DimseClientConnector())
            {
                _connector.MaxPDataLen = MaxPDataLen;
                _connector.CharacterSet = _config.CharacterSet;
                // The session function is passed wrapped in SessionDelegate, so the status checks
                // run inside the connector's ExecuteSession call.
                _connector.ExecuteSession(EndPoint, CreateAssociateRQPdu(presentationContexts),
                                                    () => SessionDelegate(sessionFunc));
            }
        }

        /// <summary>
        /// Limits: NameItem = 16chars.max
        /// </summary>
        private AssociateRQPdu CreateAssociateRQPdu(AssociateRQPdu.PresentationContextRQItem[] presentationContexts)
        {
            // User-information sub-items: the maximum PDU length from the config, followed by
            // fixed implementation UID and name strings.
            AssociateRQPdu.DimsePduItem[] pduItems = new AssociateRQPdu.DimsePduItem[]
            {
                new AssociateRQPdu.UserInfoMaxLenSubItem(MaxPDataLen),      // DefaultPDataLen by default in base
                new AssociateRQPdu.UserInfoImplUIDSubItem("1.2.643.18619941.3"), // Std implUID for ALDADICOM 03.01 DICOM Lib and Services
                new AssociateRQPdu.UserInfoImplNameSubItem("ALDADICOM 03.01"),   // Std implName for ALDADICOM 03.01 DICOM Lib and Services
            };
            // AE titles come from the config. Config truncates them to 16 characters, but the
            // builder's struct passes them through unchanged.
            var associateRqPdu = new AssociateRQPdu(CalledAETitle, CallingAETitle, presentationContexts, pduItems);
            return associateRqPdu;
        }

        #region Config DicomClientBase
        /// <summary>
        /// Default settings: ISO_IR_6 character set, an empty called title, a fixed calling title,
        /// the DicomSessionBase default PDATA length and a loopback endpoint on port 104.
        /// </summary>
        public class Config : IConfig
        {
            public Config()
            {
                CharacterSet = DicomLib.CharacterSets.ISO_IR_6;
            }

            string _calledAETitle = "";
            string _callingAETitle = "DRATANIX";
            int _maxPDataLen = DicomSessionBase.DefaultPDATALen;
            IPEndPoint _endPoint = new IPEndPoint(IPAddress.Loopback, 104);

            public IPEndPoint EndPoint
            {
                get { return _endPoint; }
                set { _endPoint = value; }
            }

            public void SetEndPoint(string host, int port) 
            { 
                // Resolves the host through DNS and walks every address. Each IPv4 address
                // overwrites EndPoint, so the last IPv4 address in the list wins. With no IPv4
                // address, EndPoint keeps its previous value. DNS exceptions are passed on to the
                // caller.
                foreach (IPAddress ip in Dns.GetHostEntry(host).AddressList)
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    EndPoint = new IPEndPoint(ip, port);
            }

            public string CalledAETitle
            {
                get { return _calledAETitle; }
                set 
                {
                    // Null is rejected. Longer titles are cut, e.g. a 20-character title keeps its
                    // first 16 characters.
                    if (value == null)
                        throw new ArgumentNullException("CalledAETitle");
                    if (value.Length > 16)
                        _calledAETitle = value.Substring(0, 16);
                    else
                        _calledAETitle = value;
                }
            }

            public string CallingAETitle
            {
                get { return _callingAETitle; }
                set
                {
                    // Same rule as CalledAETitle: null throws, and only the first 16 characters
                    // are kept.
                    if (value == null)
                        throw new ArgumentNullException("CallingAETitle");
                    if (value.Length > 16)
                        _callingAETitle = value.Substring(0, 16);
                    else
                        _callingAETitle = value;
                }
            }

            public int MaxPDataLen
            {
                get { return _maxPDataLen; }
                set 
                {
                    // Zero is accepted; only negative values are rejected.
                    if (value < 0)
                        throw new ArgumentException("Negative value for MaxPDataLen");
                    _maxPDataLen = value; 
                }
            }

            public DicomLib.CharacterSets CharacterSet
            {
                get;
                set;
            }
        }
               
        /// <summary>
        /// Read-only view of the settings that ExecuteSession and CreateAssociateRQPdu consume.
        /// </summary>
        public interface IConfig
        {
            string CalledAETitle { get; }
            string CallingAETitle { get; }
            IPEndPoint EndPoint { get; }
            int MaxPDataLen { get; }
            DicomLib.CharacterSets CharacterSet { get; }
        }

        /// <summary>
        /// Adds the cancellation token; required by the Config2 getter.
        /// </summary>
        public interface IConfig2
            : DicomClientBase.IConfig
        {
            CancellationToken CancellationToken { get; }
        }
        #endregion

    }
}
