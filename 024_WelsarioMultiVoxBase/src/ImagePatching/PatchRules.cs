/*
 * Holds a pair of scale factors, 1.0 by default, that can be cloned and stored as attributes of a
 * PatchRules XML element, plus a Guid that is neither saved nor loaded.
 */
using System;
using System.Xml;

using Welsario.Framework;

namespace Welsario.MultiVox.Base.ImagePatching
{
    public class PatchRules :
        ICloneable,
        IStorable,
        IGuidObject
    {
        private Guid guid = Guid.NewGuid();

        public float RescaleX = 1.0f;
        public float RescaleY = 1.0f;

        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone copies the Guid too, so a clone reports the same Guid as its source.
            return MemberwiseClone();
        }

        #endregion

        #region IStorable Members

        public void Load(XmlElement e, StoreCollection collection)
        {
            // Invariant culture fixes the decimal point, so "1.5" written by Save parses the same
            // under any locale; a missing or malformed attribute makes float.Parse throw.
            RescaleX = float.Parse(e.GetAttribute("RescaleX"), System.Globalization.CultureInfo.InvariantCulture);
            RescaleY = float.Parse(e.GetAttribute("RescaleY"), System.Globalization.CultureInfo.InvariantCulture);
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement e = document.CreateElement("PatchRules");
            e.SetAttribute("RescaleX", RescaleX.ToString(System.Globalization.CultureInfo.InvariantCulture));
            e.SetAttribute("RescaleY", RescaleY.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return e;
        }

        #endregion

        #region IGuidObject Members

        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        #endregion
    }
}
