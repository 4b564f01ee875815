/*
 * User record with name parts, a shortened display name and XML persistence. Save writes the
 * identifier and the three name parts as attributes of a new element, and Load reads the same
 * attribute names back, so the two must stay in step. ShortName builds its text from the current
 * name fields on every read.
 */
using System;
using System.Text;
using System.Xml;
using Welsario.Framework;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class User : IStorable, IGuidObject
    {
        #region GUID
        /// <summary>
        /// Each new user gets a fresh identifier, which Load or the setter replaces.
        /// </summary>
        private Guid guid = Guid.NewGuid();
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
        #endregion

        #region Firstname
        private string firstName;
        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                firstName = value;
            }
        }
        #endregion

        #region Middlename
        private string middleName;
        public string MiddleName
        {
            get
            {
                return middleName;
            }
            set
            {
                middleName = value;
            }
        }
        #endregion

        #region Lastname
        private string lastName;
        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                lastName = value;
            }
        }
        #endregion

        #region Short name
        public string ShortName
        {
            get
            {
                // A null last name leaves the builder empty, so the result then starts with a
                // space, such as " J.".
                StringBuilder fio = new StringBuilder(lastName);
                // Empty names, which Load yields for missing attributes, are skipped like null
                // ones: last name "Smith", first "John" and middle "" give "Smith J.".
                if (firstName!=null && firstName.Length>0)
                {
                    fio.Append(" " + firstName.Substring(0, 1) + ".");
                }
                if (middleName != null && middleName.Length > 0)
                {
                    fio.Append(" "+middleName.Substring(0, 1)+".");
                }
                return fio.ToString();
            }
        }
        #endregion

        #region IStorable Members
        public void Load(System.Xml.XmlElement e, StoreCollection collection)
        {
            // A missing Guid attribute yields an empty string, which the Guid constructor rejects
            // with a FormatException.
            guid = new Guid(e.GetAttribute("Guid"));
            firstName = e.GetAttribute("FirstName");
            middleName = e.GetAttribute("MiddleName");
            lastName = e.GetAttribute("LastName");
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement e = document.CreateElement("Modality");
            e.SetAttribute("Guid", guid.ToString());
            e.SetAttribute("FirstName", firstName);
            e.SetAttribute("MiddleName",middleName);
            e.SetAttribute("LastName",lastName);
            return e;
        }

        #endregion
    }
}
