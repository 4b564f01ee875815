/*
 * Converts a film printing layout to XML and back. ToXmlString writes a FilmPrinting root with the
 * grid size and a shared-files flag, then one child per entry produced by FilmElement.Save.
 * FromXmlString parses the same shape and rebuilds each entry with FilmElement.Load. Numbers are
 * written and read with the invariant culture, so the string round-trips whatever the machine's
 * locale.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using Welsario.Dicom.Lib;


namespace Welsario.Dicom.Services
{

    /// <summary>
    /// Represents one cell of the film grid, located by row and column and pointing at a file by
    /// GUID.
    /// </summary>
    public struct FilmElement
    {
        public int RowIndex;
        public int ColumnIndex;
        public Guid FileReference;
        public XmlElement Save(XmlDocument document)
        {
            XmlElement el = document.CreateElement("FilmElement");
            el.SetAttribute("RowIndex", RowIndex.ToString(CultureInfo.InvariantCulture));
            el.SetAttribute("ColumnIndex", ColumnIndex.ToString(CultureInfo.InvariantCulture));
            el.SetAttribute("FileReference", FileReference.ToString());
            return el;
        }
        /// <summary>
        /// A missing or malformed attribute makes int.Parse or the Guid constructor throw; no
        /// default value is substituted.
        /// </summary>
        public static FilmElement Load(XmlElement e)
        {
            return new FilmElement()
            {
                ColumnIndex = int.Parse(e.GetAttribute("ColumnIndex"), CultureInfo.InvariantCulture),
                RowIndex = int.Parse(e.GetAttribute("RowIndex"), CultureInfo.InvariantCulture),
                FileReference = new Guid(e.GetAttribute("FileReference"))
            };
        }
    }
    public struct FilmPrinting{
        public bool SharedFiles;
        public int RowsCount;
        public int ColumnsCount;
        public FilmElement[] Elements;
        public string ToXmlString()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("FilmPrinting");
            // bool.ToString writes "True" or "False", which bool.Parse reads back.
            root.SetAttribute("SharedFiles", SharedFiles.ToString());
            root.SetAttribute("RowsCount", RowsCount.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("ColumnsCount", ColumnsCount.ToString(CultureInfo.InvariantCulture));
            doc.AppendChild(root);
            foreach (FilmElement e in Elements)
            {
                root.AppendChild(e.Save(doc));
            }

            return doc.OuterXml;
           
        }
        public static FilmPrinting FromXmlString(string printing)
        {
            //вернем объект
            FilmPrinting result = new FilmPrinting();
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops LoadXml from fetching external DTDs or entities that the
            // input refers to.
            doc.XmlResolver = null;
            doc.LoadXml(printing);
            XmlElement root = doc.DocumentElement;
            result.ColumnsCount = int.Parse(root.GetAttribute("ColumnsCount"), CultureInfo.InvariantCulture);
            result.RowsCount = int.Parse(root.GetAttribute("RowsCount"), CultureInfo.InvariantCulture);
            result.SharedFiles = bool.Parse(root.GetAttribute("SharedFiles"));
            List<FilmElement> fl = new List<FilmElement>();
            // Picks up only direct FilmElement children of the root, in document order, so element
            // order survives the round trip.
            foreach(XmlElement e in root.SelectNodes("FilmElement")){
                fl.Add(FilmElement.Load(e));
            }
            result.Elements = fl.ToArray();
            return result;
        }
    }
}
