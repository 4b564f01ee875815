/*
 * Converts a DicomDataSet to and from an XML fragment. The fragment is a root element with one
 * DicomAttribute per data element, carrying tag, vr and an optional keyword, plus numbered Value
 * children. Serialize walks the data set in enumeration order and formats each value through
 * ConvertDicomElementValueToXmlString. Deserialize reads the same shape back, resolving each tag
 * through DicomTagCodeResolver. It then converts the value strings with DicomElementValueReader,
 * bounded by the dictionary's VM limits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Dictionary;
using DicomWebServer.Services.Converters;

namespace Welsario.Dicom.Lib.Serializers.Xml
{
    public class DicomDataSetXmlSerializer
    {
        private DicomDataSetXmlSerializerSettings _settings;
        private XmlWriterSettings _xmlWriterSettings;

        /// <summary>
        /// Both settings objects are kept by reference. Changes made to them later, including to
        /// the shared static defaults, affect this serializer's next call.
        /// </summary>
        public DicomDataSetXmlSerializer(DicomDataSetXmlSerializerSettings settings, XmlWriterSettings xmlWriterSettings)
        {
            _settings = settings;
            _xmlWriterSettings = xmlWriterSettings;
        }

        public DicomDataSetXmlSerializer()
            : this(DefaultSerializerSettings, DefaultXmlWriterSettings)
        {
        }

        public DicomDataSetXmlSerializer(DicomDataSetXmlSerializerSettings settings)
            : this(DefaultSerializerSettings, DefaultXmlWriterSettings)
        {
        }

        /// <summary>
        /// Fragment conformance together with OmitXmlDeclaration lets the writer start directly
        /// with the root element. This is one static instance shared by every default serializer,
        /// so changing its properties affects all of them.
        /// </summary>
        public static XmlWriterSettings DefaultXmlWriterSettings { get; } = new XmlWriterSettings()
        {
            CheckCharacters = true,
            ConformanceLevel = ConformanceLevel.Fragment,
            Encoding = Encoding.UTF8,
            OmitXmlDeclaration = true,
            NewLineHandling = NewLineHandling.Replace,
            NewLineChars = "\r\n",
            NewLineOnAttributes = false,
            Indent = true,
            IndentChars = "  "
        };

        public static DicomDataSetXmlSerializerSettings DefaultSerializerSettings { get; } = new DicomDataSetXmlSerializerSettings()
        {
            CanOmitTagAttribute = true
        };

        public static DicomDataSetXmlSerializerSettings StrongSerializerSettings { get; } = new DicomDataSetXmlSerializerSettings()
        {
            CanOmitTagAttribute = false
        };

        #region Serialize

        public string Serialize(DicomDataSet dataset)
        {
            return Serialize(dataset, "DicomAttributes");
        }

        public string Serialize(DicomDataSet dataset, string rootElementName)
        {
            var dTable = new DicomTagsDictionary();

            StringBuilder strBuilder = new StringBuilder();
            using (var xw = XmlWriter.Create(strBuilder, _xmlWriterSettings))
            {
                xw.WriteStartElement(rootElementName);
                foreach (var de in dataset)
                {
                    xw.WriteStartElement("DicomAttribute");
                    xw.WriteAttributeString("tag", de.Tag.ToString("X8"));
                    xw.WriteAttributeString("vr", de.VR.ToString());
                    DicomTableItem dItem = null;
                    if ((dTable.TryGetValue(de.Tag, out dItem)) && (dItem.Keyword != null))
                    {
                        xw.WriteAttributeString("keyword", dItem.Keyword);
                    }

                    // An element with null data gets no Value children, and Deserialize reads that
                    // back as an element with no data.
                    if (de.Data != null)
                    {
                        // Arrays and other enumerable data give one Value per item, numbered 1, 2,
                        // and so on. Any other object is written as the single Value 1.
                        if (de.Data is IEnumerable)
                        {
                            int nValue = 1;
                            var elemEnum = (IEnumerable)de.Data;
                            foreach (var val in elemEnum)
                            {
                                xw.WriteStartElement("Value");
                                xw.WriteAttributeString("number", nValue.ToString());
                                xw.WriteString(ConvertDicomElementValueToXmlString(de.VR, val));
                                xw.WriteEndElement();
                                nValue++;
                            }
                        }
                        else
                        {
                            xw.WriteStartElement("Value");
                            xw.WriteAttributeString("number", "1");
                            xw.WriteString(ConvertDicomElementValueToXmlString(de.VR, de.Data));
                            xw.WriteEndElement();
                        }
                    }

                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Only DS is handled, and the data must unbox as double. Serialize therefore throws at the
        /// first non-null element whose VR is not DS.
        /// </summary>
        private string ConvertDicomElementValueToXmlString(DicomLib.VR vr, object data)
        {
            if (vr == DicomLib.VR.DS)
            {
                return DoubleToDecimalString((double)data);
            }
            throw new Exception($"DicomDataSetXmlSerializer >> Неподдерживаемый тип представления '{vr}'");
        }

        /// <summary>
        /// DS strings are limited to 16 characters, so longer invariant-culture text is cut, not
        /// rounded. For example, 0.12345678901234568 (19 chars) becomes 0.12345678901234, and
        /// 123456789012345.6 becomes 123456789012345. with the trailing dot then dropped. In
        /// exponent form, 1.2345678901234567E+20 (22 chars) loses 6 mantissa chars and becomes
        /// 1.2345678901E+20.
        /// </summary>
        private static string DoubleToDecimalString(double val)
        {
            string s = string.Format(NumberFormatInfo.InvariantInfo, "{0}", val);
            var l = s.Length;
            if (l > 16)
            {
                var ss = s.Split('E', 'e');
                if (ss.Length == 1)
                {
                    s = s.Substring(0, 16);
                    if (s.EndsWith("."))
                    {
                        s = s.Substring(0, 15);
                    }
                }
                else
                {
                    s = $"{ss[0].Substring(0, ss[0].Length - (l - 16))}E{ss[1]}";
                }
            }
            return s;
        }

        #endregion Serialize

        #region Deserialize

        public DicomDataSet Deserialize(string xml)
        {
            return Deserialize(xml, "DicomAttributes");
        }

        /// <summary>
        /// The loop reads DicomAttribute elements right after the root start tag and stops at the
        /// first node with another name.
        /// </summary>
        public DicomDataSet Deserialize(string xml, string rootElementName)
        {
            var converter = new DicomElementValueReader();
            DicomDataSet resDataSet = new DicomDataSet();
            using (StringReader textReader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true }))
            {
                xmlReader.ReadStartElement(rootElementName);
                while (xmlReader.Name == "DicomAttribute")
                {
                    DicomLib.VR vr = DicomLib.ParseVR(xmlReader.GetAttribute("vr"));
                    var resItem = ResolveDicomTableItem(xmlReader.GetAttribute("tag"), xmlReader.GetAttribute("keyword"));
                    // This must be read before ReadStartElement, because afterwards IsEmptyElement
                    // describes the next node. A self-closing DicomAttribute has no end tag, so
                    // ReadEndElement runs only for the non-empty form.
                    bool isEmptyAttribute = xmlReader.IsEmptyElement;
                    xmlReader.ReadStartElement("DicomAttribute");
                    var attrVals = new List<string>();
                    while (xmlReader.Name == "Value")
                    {
                        Convert.ToInt32(xmlReader.GetAttribute("number"));
                        // ReadElementContentAsString consumes the whole Value element and moves to
                        // the next sibling, which the loop condition then tests. Values are kept
                        // in document order.
                        var val = xmlReader.ReadElementContentAsString();
                        attrVals.Add(val);
                    }
                    if (!isEmptyAttribute)
                    {
                        xmlReader.ReadEndElement();
                    }
                    // An attribute without values stands for an element with no data.
                    var objVals = attrVals.Count == 0 ? null : converter.GetValues(vr, attrVals, resItem.VMmin, resItem.VMmax, false);
                    var resElement = objVals == null ? new DicomElement(resItem.Tag, vr) : DicomElement.CreateInstance(resItem.Tag, vr, objVals);
                    resDataSet.Add(resElement);
                }
            }
            return resDataSet;
        }

        /// <summary>
        /// The tag attribute wins, and the keyword is tried only when tag is absent. An
        /// unresolvable string throws with the text that was tried.
        /// </summary>
        private DicomTableItem ResolveDicomTableItem(string tagString, string keyword)
        {
            var tag = tagString ?? keyword;
            var resolver = new DicomTagCodeResolver();
            var item = resolver.TryResolveTagCode(tag);
            if (item == null)
            {
                throw new Exception($"Неожиданное значение тега '{tag}'");
            }
            return item;
        }

        #endregion Deserialize
    }

    /// <summary>
    /// The constructor default of true matches DefaultSerializerSettings, while
    /// StrongSerializerSettings sets it to false.
    /// </summary>
    public class DicomDataSetXmlSerializerSettings
    {
        public DicomDataSetXmlSerializerSettings()
        {
            CanOmitTagAttribute = true;
        }

        public bool CanOmitTagAttribute { get; set; }
    }
}
