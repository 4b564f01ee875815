/*
 * Room record that can be written to and read from XML. Save puts the identifier, name, code name
 * and modality into attributes of a new element, and Load reads the same attribute names back, so
 * the two must change together.
 */
using System;
using System.Xml;
using Welsario.Framework;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class Room : IStorable, IGuidObject
    {
        #region GUID
        /// <summary>
        /// Each new room gets a fresh identifier, which Load or the setter replaces.
        /// </summary>
        private Guid guid = Guid.NewGuid();
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
        #endregion

        #region Name
        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        #endregion

        #region CodeName
        private string codeName;
        public string CodeName
        {
            get
            {
                return codeName;
            }
            set
            {
                codeName = value;
            }
        }
        #endregion

        #region Modality
        public string Modality { get; set; }
        #endregion

        #region IStorable Members
        public void Load(System.Xml.XmlElement e, StoreCollection collection)
        {
            // A missing Guid attribute comes back as an empty string, which the Guid constructor
            // rejects with a FormatException.
            guid = new Guid(e.GetAttribute("Guid"));
            codeName = e.GetAttribute("CodeName");
            name = e.GetAttribute("Name");
            Modality = e.GetAttribute("Modality");
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement e = document.CreateElement("Modality");
            e.SetAttribute("Guid", guid.ToString());
            e.SetAttribute("Name", name);
            e.SetAttribute("CodeName", codeName);
            e.SetAttribute("Modality", Modality);
            return e;
        }

        #endregion

    }
}
