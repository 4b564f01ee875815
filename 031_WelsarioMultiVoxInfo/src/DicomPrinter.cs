/*
 * Printer description combining a direct network address, identifiers of the printer and its
 * model, the list of modes it offers, and a display name returned by ToString.
 */
using System;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class DicomPrinter
    {
        DirectInfo directInfo;
        public DirectInfo DirectInfo
        {
            get { return directInfo; }
            set { directInfo = value; }
        }

        Guid guid;
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        Guid modelGuid;
        public Guid ModelGuid
        {
            get { return modelGuid; }
            set { modelGuid = value; }
        }

        /// <summary>
        /// Null until assigned; nothing here checks that a DBFilm's chosen PrinterMode is one of
        /// these entries.
        /// </summary>
        PrinterMode[] modes;
        public PrinterMode[] Modes
        {
            get { return modes; }
            set { modes = value; }
        }

        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
