/*
 * Network target made of a display name, AE title, server and port; EndPoint turns the server text
 * into an IPEndPoint on every read.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Net;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class DICOMDestination
    {
        Guid guid = Guid.NewGuid();
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        string aetitle;
        public string AETitle
        {
            get { return aetitle; }
            set { aetitle = value; }
        }

        string server;
        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// Defaults to 104, the well-known DICOM port, until set.
        /// </summary>
        int port = 104;
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public IPEndPoint EndPoint
        {
            get
            {
                IPAddress ipAddress;
                // A literal IP address is used directly; any other text is resolved by a
                // synchronous DNS lookup, and the first returned address is taken.
                if (!IPAddress.TryParse(server, out ipAddress))
                {
                    IPHostEntry entry = Dns.GetHostEntry(server);
                    if (entry == null)
                        throw new InvalidDataException("server host failed + " + server);
                    ipAddress = entry.AddressList[0];
                }
                return new IPEndPoint(ipAddress, port);
            }
        }

        public override string ToString()
        {
            // Uses DisplayName when it is non-null; otherwise builds the text from Server and
            // Port.
            return displayName ?? string.Format("{0} ({1}:{2})", server, server, port);
        }
    }
}
