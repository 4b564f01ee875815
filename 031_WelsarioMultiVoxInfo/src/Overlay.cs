/*
 * Overlay text with a string-to-string attribute map, serialized like Image and Measurement by
 * embedding its XML form as one string.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Welsario.Framework;
using System.Xml.Serialization;
using System.IO;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class Overlay : ISerializable
    {
        string content;
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// Starts as an empty map; the serialization constructor replaces it with the deserialized
        /// one rather than merging into it.
        /// </summary>
        SerializableDictionary<string, string> attributes = new SerializableDictionary<string,string>();
        public SerializableDictionary<string, string> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public Overlay()
        {
        }

        public Overlay(SerializationInfo info, StreamingContext context)
        {
            // The XML text stored under "object" by GetObjectData is parsed with the cached
            // serializer for Overlay, and both fields are taken from the result.
            Overlay data = (Overlay)XmlSerializerCache.GetSerializer(typeof(Overlay)).Deserialize(new StringReader(info.GetString("object")));
            this.content = data.content;
            this.attributes = data.attributes;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            XmlSerializer ser = XmlSerializerCache.GetSerializer(typeof(Overlay));
            StringWriter sw = new StringWriter();
            ser.Serialize(sw, this);

            info.AddValue("object", sw.ToString());
        }
    }
}
