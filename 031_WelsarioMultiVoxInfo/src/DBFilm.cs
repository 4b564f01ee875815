/*
 * Film record in which four setters notify listeners: IsLandscape, Gap, DicomPrinter and
 * PrinterMode store the new value and then raise ParametersChanged, while the other setters only
 * store. A new instance starts with a fresh Guid, Gap 1, empty Owners and Exams arrays and a
 * default PrinterMode, but DicomPrinter, Name and Comment start null.
 */
using System;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Info
{
	[Serializable]
	public class DBFilm
	{
		/// <summary>
		/// Each instance gets its own Guid at construction; the setter lets deserialization or
		/// callers overwrite it.
		/// </summary>
		Guid guid = Guid.NewGuid();
		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		DateTime time;
		public DateTime Time
		{
			get { return time; }
			set { time = value; }
		}

		bool isLandscape;
		public bool IsLandscape
		{
			get { return isLandscape; }
			set 
			{ 
                isLandscape = value;
                // The null check skips raising when nobody has subscribed; the event fires even
                // when the new value equals the old one.
                if (ParametersChanged != null)
                {
                    ParametersChanged(this, EventArgs.Empty);
                }
			}
		}

        int gap = 1;
        public int Gap
        {
            get { return gap; }
            set 
            { 
                gap = value;
                if (ParametersChanged != null)
                {
                    ParametersChanged(this, EventArgs.Empty);
                }
            }
        }

        int copiesNumber;
		public int CopiesNumber
		{
			get { return copiesNumber; }
			set { copiesNumber = value; }
		}

        /// <summary>
        /// Starts as an empty array, so Owners can be iterated without a null check until someone
        /// assigns null.
        /// </summary>
        User[] owners = new User[0];
		public User[] Owners
		{
			get { return owners; }
			set { owners = value; }
		}

		Guid[] exams = new Guid[0];
		public Guid[] Exams
		{
			get { return exams; }
			set { exams = value; }
		}

        string comment;
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public override string ToString()
        {
            return this.Name;
        }


        DicomPrinter dicomPrinter;
        public DicomPrinter DicomPrinter
        {
            get { return dicomPrinter; }
            set
            {
                dicomPrinter = value;
                if (ParametersChanged != null)
                {
                    ParametersChanged(this, EventArgs.Empty);
                }
            }
        }

        PrinterMode printerMode = new PrinterMode();
        public PrinterMode PrinterMode
        {
            get { return printerMode; }
            set
            {
                printerMode = value;
                if (ParametersChanged != null)
                {
                    ParametersChanged(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// The sender is this and the args are EventArgs.Empty, so subscribers must re-read the
        /// properties to learn what changed.
        /// </summary>
        public event EventHandler ParametersChanged;
    }
}
