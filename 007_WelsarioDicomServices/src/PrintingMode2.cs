/*
 * Reads and writes printing parameters as XML through DataContractSerializer. FromXmlString
 * delegates to an internal parser that deserializes the string and turns any failure into
 * InvalidDataException, carrying the input text and a fixed event UID. SerializeObject and
 * DeserializeObject are generic helpers that register string as a known type. The writer indents
 * its output and puts each attribute on its own line.
 */
using Welsario.Dicom.Lib;
using Welsario.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Welsario.Dicom.Services
{
    [DataContract]
    public class PrintingMode2 : PrintingMode, IPrintingMode2
    {
        #region internal
        /// <summary>
        /// Для внутреннего тестирования: разделить работу со строками, и работу с объектом IPrintingMode2,
        /// для повышения возможности тестирования. Много работать с объектами - это неудобно, но в других
        /// сборках все точно знают, что нужно полчучать объект
        /// </summary>
        internal static PrintingMode2 FromXmlStringInternal(string xmlString)
        {
            try
            {
                var res = DeserializeObject<PrintingMode2>(xmlString);
                return res;
            }
            catch (Exception exc)
            {
                // Wraps every exception here, whether it comes from malformed XML, a contract
                // mismatch or the final cast, and keeps the original as the inner exception.
                throw new System.IO.InvalidDataException(
                     string.Format("Ошибка при попытке чтения параметров печати '{0}'.", xmlString), exc)
                     .SetEventUID("{698D5857-FBAF-4128-B628-EA502B5F373E}");
            }
        }
        #endregion

        /// <summary>
        /// The class is a data contract and this property has no DataMember attribute, so
        /// DataContractSerializer neither writes nor reads it.
        /// </summary>
        public IEnumerable<DicomElement> OtherAttributes { get; set; }

        /// <summary>
        /// Восстановление параметров печати
        /// </summary>
        public static IPrintingMode2 FromXmlString(string xmlString)
        {
            return FromXmlStringInternal(xmlString);
        }
        /// <summary>
        /// Сериализация в строку
        /// </summary>
        internal static string SerializeObject<T>(T value)
        {
            StringBuilder result = new StringBuilder();
            
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            settings.Encoding = Encoding.Unicode;
            settings.ConformanceLevel = ConformanceLevel.Auto;
            // Using the runtime type lets a derived instance be written with its own contract; a
            // null value falls back to T.
            var valueType = value != null ? value.GetType() : typeof(T);
            using (var writer = XmlWriter.Create(result, settings))
            {
                var ser = new DataContractSerializer(valueType, new[] { typeof(String) });
                ser.WriteObject(writer, value);
                writer.Close();
            }
            return result.ToString();
        }

        /// <summary>
        /// Десериализация из строки
        /// </summary>
        internal static T DeserializeObject<T>(string stringValue)
        {
            Object result = null;

            using (var reader = XmlReader.Create(new StringReader(stringValue)))
            {
                var ser = new DataContractSerializer(typeof(T), new[] { typeof(string) });
                // Passing false skips the check that the root element matches the contract's name
                // and namespace.
                result = ser.ReadObject(reader, false);
                reader.Close();
            }
            // If the XML describes a different type, this cast throws InvalidCastException.
            return (T)result;
        }
    }
}
