/*
 * Measurement record with a name, thumbnail bytes, XML result and header documents, and linked
 * image Guids. Like Image and Overlay, it serializes by writing itself as one XML string under
 * "object", and it rebuilds by parsing that string and copying the fields.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Welsario.Framework;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Welsario.MultiVox.Info
{
	[Serializable]
    public class Measurement : ISerializable
	{
		Guid guid;
		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		byte[] thumbnail;
		public byte[] Thumbnail
		{
			get { return thumbnail; }
			set { thumbnail = value; }
		}

		/// <summary>
		/// Because the class implements ISerializable, the binary formatter calls GetObjectData
		/// instead of reading fields, so NonSerialized has no effect on what gets stored.
		/// </summary>
		[NonSerialized]
		XmlDocument result;
		public XmlDocument Result
		{
			get { return result; }
			set { result = value; }
		}

		[NonSerialized]
		XmlDocument header;
		public XmlDocument Header
		{
			get { return header; }
			set { header = value; }
		}

		Guid[] images;
		public Guid[] Images
		{
			get { return images; }
			set { images = value; }
		}

		public Measurement()
		{
		}

        public Measurement(SerializationInfo info, StreamingContext context)
        {
            // Rebuilds a temporary instance from the XML string and copies its six fields into
            // this one.
            Measurement data = (Measurement)XmlSerializerCache.GetSerializer(typeof(Measurement)).Deserialize(new StringReader(info.GetString("object")));

            this.guid = data.Guid;
            this.header = data.Header;
            this.images = data.images;
            this.name = data.name;
            this.result = data.result;
            this.thumbnail = data.thumbnail;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            XmlSerializer ser = XmlSerializerCache.GetSerializer(typeof(Measurement));
            StringWriter sw = new StringWriter();
            ser.Serialize(sw, this);

            info.AddValue("object", sw.ToString());
        }
	}
}
