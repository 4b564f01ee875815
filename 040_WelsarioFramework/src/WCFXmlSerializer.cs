/*
 * Converts objects to and from XML strings with DataContractSerializer, forcing the root's default
 * namespace before reading.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Welsario.Framework {
    public class WCFXmlSerializer : ISerializableSettingsSerializer {
        public string Serialize(Type type, object instance) {
            StringBuilder builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder))
            using (XmlDictionaryWriter dict_writer = XmlDictionaryWriter.CreateDictionaryWriter(writer)) {
                var ser = new DataContractSerializer(type);
                ser.WriteObject(dict_writer, instance);
            }

            return builder.ToString();
        }

        public object DeSerialize(Type type, string serialized) {
            var doc = new  XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(serialized);
            doc.DocumentElement.SetAttribute("xmlns", "http://schemas.datacontract.org/2004/07/" + type.Namespace);
            serialized = doc.OuterXml;
            using (XmlReader reader = XmlReader.Create(new StringReader(serialized)))
            using (XmlDictionaryReader dict = XmlDictionaryReader.CreateDictionaryReader(reader)) {
                return new DataContractSerializer(type).ReadObject(dict);
            }
        }
    }
}
