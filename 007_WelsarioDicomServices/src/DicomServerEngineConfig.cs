
/*
 * Holds the listening settings for a DICOM server engine: the application entity title, whether
 * the called title is checked, the endpoint and the maximum P-DATA length. The class carries only
 * these basics. The immutable struct adds alternate titles, a rule for unknown clients and a
 * client list. The second struct exposes that data plus processor builders through settable
 * properties. The shorter constructors listen on every local address at port 104 with a
 * 262144-byte P-DATA limit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Welsario.Dicom.Services
{
    public class DicomServerEngineBaseConfig : IDicomServerEngineBaseConfig
    {
        public string AETitle { get; private set; }
        public bool CheckCalledAETitle { get; private set; }
        public IPEndPoint EndPoint { get; private set; }
        public int MaxPDataLen { get; private set; }

        public DicomServerEngineBaseConfig(string aeTitle, bool checkCalledAETitle, IPEndPoint endPoint, int maxPDataLen)
        {
            this.AETitle = aeTitle;
            this.CheckCalledAETitle = checkCalledAETitle;
            this.EndPoint = endPoint;
            this.MaxPDataLen = maxPDataLen;
        }

        /// <summary>
        /// Keeps the caller's endpoint and title check and fixes only the P-DATA limit at 262144.
        /// </summary>
        public DicomServerEngineBaseConfig(string aeTitle, bool checkCalledAETitle, IPEndPoint endPoint) :
            this(aeTitle, checkCalledAETitle, endPoint, 262144) { }

        /// <summary>
        /// Listens on all interfaces at port 104 and leaves the called title unchecked.
        /// </summary>
        public DicomServerEngineBaseConfig(string aeTitle) :
            this(aeTitle, false, new IPEndPoint(IPAddress.Any, 104), 262144) { }
    }

    public struct DicomServerEngineConfig : IDicomServerEngineConfig
    {
        public string AETitle { get; private set; }
        public bool CheckCalledAETitle { get; private set; }
        public IPEndPoint EndPoint { get; private set; }
        public int MaxPDataLen { get; private set; }
        public IEnumerable<string> AlternateAETitles { get; private set; }
        public bool ForbidUnknownClients { get; private set; }
        public IEnumerable<IDicomServerClientConfig> Clients { get; private set; }

        /// <summary>
        /// Chaining to this() zero-initialises the struct, so every auto-property backing field is
        /// assigned before the body runs, as a struct constructor requires. The collections are
        /// stored as given.
        /// </summary>
        public DicomServerEngineConfig(string aeTitle, bool checkCalledAETitle, IPEndPoint endPoint,
            int maxPDataLen,
            IEnumerable<string> alternateAETitles, bool forbidUnknownClients, IEnumerable<IDicomServerClientConfig> clients)
            : this()
        {
            this.AETitle = aeTitle;
            this.CheckCalledAETitle = checkCalledAETitle;
            this.EndPoint = endPoint;
            this.MaxPDataLen = maxPDataLen;
            this.AlternateAETitles = alternateAETitles;
            this.ForbidUnknownClients = forbidUnknownClients;
            this.Clients = clients;
        }

        /// <summary>
        /// Supplies empty arrays rather than null for alternate titles and clients, so enumerating
        /// them works. Unknown clients are allowed.
        /// </summary>
        public DicomServerEngineConfig(string aeTitle, bool checkCalledAETitle, IPEndPoint endPoint) :
            this(aeTitle, checkCalledAETitle, endPoint, 262144,
                    new string[0], false, new IDicomServerClientConfig[0]
            )
        { }

        public DicomServerEngineConfig(string aeTitle) :
            this(aeTitle, false, new IPEndPoint(IPAddress.Any, 104), 262144,
                    new string[0], false, new IDicomServerClientConfig[0]
            )
        { }
    }

    /// <summary>
    /// Unlike the other two types, every property is publicly settable, so a default instance has a
    /// null endpoint, title and collections until they are assigned.
    /// </summary>
    public struct DicomServerEngineConfig2 : IDicomServerEngineConfig2
    {
        public IPEndPoint EndPoint { get; set; }
        public string AETitle { get; set; }
        public bool CheckCalledAETitle { get; set; }
        public int MaxPDataLen { get; set; }

        public IEnumerable<Services.IDicomMessageProcessorBuilder> BuildersList { get; set; }

        public IEnumerable<string> AlternateAETitles { get; set; }
        public bool ForbidUnknownClients { get; set; }
        public IEnumerable<IDicomServerClientConfig> Clients { get; set; }
    }
}
