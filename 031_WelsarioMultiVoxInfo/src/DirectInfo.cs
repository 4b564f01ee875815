/*
 * Raw address, port and AE title for reaching a device, with IpEndPoint building the endpoint on
 * demand.
 */
using System;
using System.Xml.Serialization;
using System.Net;

namespace Welsario.MultiVox.Info
{
	[Serializable]
	public class DirectInfo
	{
		
		uint port = 104;
		public uint Port
		{
			get { return port; }
			set { port = value; }
		}


        string address;
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        string aetitle;
        public string AEtitle
        {
            get { return aetitle; }
            set { aetitle = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the computed endpoint out of XML output; IPAddress.Parse accepts only
        /// literal addresses and throws on host names.
        /// </summary>
        [XmlIgnore]
        public IPEndPoint IpEndPoint
        {
            get
            {
                return new IPEndPoint(IPAddress.Parse(address), (int)port);
            }
        }
    }
}
