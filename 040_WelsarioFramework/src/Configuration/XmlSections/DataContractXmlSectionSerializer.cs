using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Welsario.Framework.Reflection;
using System.Xml;

namespace Welsario.Framework.Configuration.XmlSections
{
    public class DataContractXmlSectionSerializer<T>
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="rootName">Имя корневого элемента W3C XML</param>
        public DataContractXmlSectionSerializer(string rootName)
        {
            if (string.IsNullOrEmpty(rootName)) throw new ArgumentException("rootName", "IsNullOrEmpty");
            string contractNamespace = null;
            Type type = typeof(T);
            // Namespace precedence: the type's DataContract namespace, then a single matching
            // assembly ContractNamespace, then the default schemas.datacontract.org/2004/07/ form.
            var dcAttrs = (DataContractAttribute)type.GetCustomAttributes(
                typeof(DataContractAttribute), true).FirstOrDefault();
            if ((dcAttrs != null) && (!string.IsNullOrEmpty(dcAttrs.Namespace)))
            {
                contractNamespace = dcAttrs.Namespace;
            }
            if (contractNamespace is null)
            {
                var contractNamespaceAttributes =
                    from attr in AssemblyAttributeGetter.GetAssemblyAttributes<ContractNamespaceAttribute>(type.Assembly)
                    where attr.ClrNamespace == type.Namespace
                    select attr;
                var contractNamespaceAttributesArray = contractNamespaceAttributes.ToArray();
                // With zero matches, or with two or more conflicting ones, no attribute is picked
                // and the default namespace is used.
                switch (contractNamespaceAttributesArray.Length)
                {
                    case 1:
                        contractNamespace = contractNamespaceAttributesArray[0].ContractNamespace;
                        break;
                }
            }

            if (contractNamespace is null)
            {
                contractNamespace = $"http://schemas.datacontract.org/2004/07/{type.Namespace}";
            }
            _serializer = new DataContractSerializer(type, rootName, contractNamespace);
        }

        /// <summary>
        /// Сериализует объект в строку
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns>Строка, содержащая сериализованный объект</returns>
        internal string Serialize(T obj, bool wellFormed)
        {
            string text;
            // The non-well-formed path drops the XML declaration and wraps text containing "<"
            // (but not "]]>") in CDATA.
            if (!wellFormed)
            {
                using (DataContractXmlSectionWriter writer = new DataContractXmlSectionWriter(new StringWriter()))
                {
                    _serializer.WriteObject(writer, obj);
                    text = writer.ToString();
                }
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Indent = true;
                xmlWriterSettings.NewLineOnAttributes = true;
                // A StringBuilder target takes no encoding, so the declaration reports UTF-16
                // whatever this setting says.
                xmlWriterSettings.Encoding = Encoding.UTF8;
                xmlWriterSettings.ConformanceLevel = ConformanceLevel.Auto;
                using (XmlWriter xmlWriter = XmlWriter.Create(sb, xmlWriterSettings))
                {
                    _serializer.WriteObject(xmlWriter, obj);
                }
                return sb.ToString();
            }
            return text;
        }

        /// <summary>
        /// Сериализует объект в строку
        /// </summary>
        /// <param name="obj">Объект</param>
        /// <returns>Строка, содержащая сериализованный объект</returns>
        public string Serialize(T obj)
        {
            return Serialize(obj, true);
        }

        /// <summary>
        /// Читает объект из XML с помощью DataContractSerializer.
        /// </summary>
        public T ReadObject(XmlReader reader)
        {
            return (T)_serializer.ReadObject(reader);
        }

        public T ReadObject(string str)
        {
            // Fails if str is not a single root element in the contract namespace used by the
            // constructor.
            using (StringReader stringReader = new StringReader(str))
            {
                using (XmlReader reader = XmlReader.Create(stringReader))
                {
                    return ReadObject(reader);
                }
            }
        }

        private DataContractSerializer _serializer;
    }

    /// <summary>
    /// Класс, пишущий XML документ в строку без заголовка xml версии и начала xml документа: "<?xml version="1.0" encoding="utf-8"?>";
    /// </summary>
    class DataContractXmlSectionWriter : XmlTextWriter
    {
        public DataContractXmlSectionWriter(StringWriter w) : base(w)
        {
            stringWriter = w;
        }

        public override String ToString()
        {
            return stringWriter.ToString();
        }

        public override void WriteDocType(string name, string pubid, string sysid, string subset)
        {
            // Basically, don't write the doc type.
        }

        public override void WriteStartDocument() { /* no op */ }

        public override void WriteStartDocument(bool standalone) { /* no op */ }

        public override void WriteString(string text)
        {
            // CDATA keeps markup-like text readable. Text containing "]]>" cannot sit in CDATA,
            // so it is written escaped.
            if (text.Contains(@"<") && !text.Contains("]]>"))
            {
                WriteCData(text);
                return;
            }
            base.WriteString(text);
        }

        public override void WriteWhitespace(string ws)
        {
            base.WriteWhitespace(ws);
        }

        private StringWriter stringWriter;
    }
}
