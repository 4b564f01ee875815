/*
 * Holds an overlay script's text and saves it as the inner text of one StorageOverlay element,
 * reading it back from the inner text of the element it is given. A GUID is made at construction.
 */
using System;
using System.Xml;
using Welsario.Framework;

namespace Welsario.MultiVox
{
    /// <summary>
    /// An overlay script kept as a preset: the script text is the whole preset.
    /// </summary>
    public class StorageOverlay : ICloneable, IStorable, IGuidObject
    {
        private Guid guid = Guid.NewGuid();

        public string OverlaySource;

        public StorageOverlay()
        {
        }

        public StorageOverlay(string overlaySource)
        {
            OverlaySource = overlaySource;
        }

        public object Clone()
        {
            // The copy keeps the same Guid; the script string is shared, which is harmless because
            // strings are immutable.
            return MemberwiseClone();
        }

        public void Load(XmlElement e, StoreCollection collection)
        {
            OverlaySource = e.InnerText;
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement e = document.CreateElement("StorageOverlay");
            // A null script is saved as an empty element and loads back as an empty string.
            e.InnerText = OverlaySource ?? string.Empty;
            return e;
        }

        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
    }
}
