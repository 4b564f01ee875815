/*
 * Print job entry with a target DicomPrinter, a status with optional time and text, the requesting
 * physician's last name, the time it was queued and a number of copies. Every member is a plain
 * property with no checks or events.
 */
using System;
using Welsario.Framework;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Info
{
    [Serializable]
    public class PrintQueue
    {
        Guid guid;
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        DicomPrinter printer;
        public DicomPrinter Printer
        {
            get { return printer; }
            set { printer = value; }
        }

        PrintStatus status;
        public PrintStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        string physicianLastName;
        public string PhysicianLastName
        {
            get { return physicianLastName; }
            set { physicianLastName = value; }
        }

        DateTime queueDateTime;
        public DateTime QueueDateTime
        {
            get { return queueDateTime; }
            set { queueDateTime = value; }
        }

        /// <summary>
        /// Defaults to zero; nothing here ties it to DBFilm.CopiesNumber.
        /// </summary>
        int copies;
        public int Copies
        {
            get { return copies; }
            set { copies = value; }
        }

        /// <summary>
        /// Nullable, so an entry can carry no status time, unlike QueueDateTime, which always holds
        /// a value and is at least DateTime.MinValue.
        /// </summary>
        DateTime? statusTime;
        public DateTime? StatusTime
        {
            get { return statusTime; }
            set { statusTime = value; }
        }

        string statusText;
        public string StatusText
        {
            get { return statusText; }
            set { statusText = value; }
        }
    }
}
