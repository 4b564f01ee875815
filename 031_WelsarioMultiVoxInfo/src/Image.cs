/*
 * Image metadata record that carries binary .NET serialization over XML. GetObjectData writes the
 * whole object as one XML string under the key "object", and the serialization constructor parses
 * that string back with a cached XmlSerializer and copies each field into the new instance. A
 * field that is not copied in that constructor is lost across a round trip, even though the XML
 * holds it.
 */
using System;
using System.Xml;
using Welsario.Framework;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class Image : ISerializable
    {
        Guid guid;
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        public DateTime Time { get; set; }

        public DateTime? ConstructionTime { get; set; }

        int framesCount;
        public int FramesCount
        {
            get { return framesCount; }
            set { framesCount = value; }
        }

        string imageType;
        public string ImageType
        {
            get { return imageType; }
            set { imageType = value; }
        }

        string comment;
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        Modality modality;
        public Modality Modality
        {
            get { return modality; }
            set { modality = value; }
        }

        string generatedDicomUID;
        public string GeneratedDicomUID
        {
            get { return generatedDicomUID; }
            set { generatedDicomUID = value; }
        }

        /// <summary>
        /// Raw XML element read by ImageHelper.IsKeyImageSeries; it travels inside the XML string,
        /// not as a separate serialized value.
        /// </summary>
        public XmlElement ShortInfoHeader { get; set; }

        public Image()
        {
        }

        /// <summary>
        /// Called by the runtime formatter; it deserializes a temporary Image and copies its
        /// values, since a constructor cannot replace this.
        /// </summary>
        public Image(SerializationInfo info, StreamingContext context)
        {
            Image data = (Image)XmlSerializerCache.GetSerializer(typeof(Image)).Deserialize(new StringReader(info.GetString("object")));

            this.guid = data.guid;
            this.comment = data.comment;
            this.FramesCount = data.FramesCount;
            this.ImageType = data.ImageType;
            this.modality = data.modality;
            this.Time = data.Time;
            this.generatedDicomUID = data.generatedDicomUID;
            this.ShortInfoHeader = data.ShortInfoHeader;
            this.ConstructionTime = data.ConstructionTime;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", this.imageType, this.framesCount);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            XmlSerializer ser = XmlSerializerCache.GetSerializer(typeof(Image));
            StringWriter sw = new StringWriter();
            // The StringWriter holds the XML text in memory, and that text is added as a single
            // string value.
            ser.Serialize(sw, this);

            info.AddValue("object", sw.ToString());
        }
    }
}
