/*
 * Exam record holding time, modality and department names, study identifiers, accession numbers, a
 * patient link and card data. Identity is the Guid: Equals and GetHashCode look only at Guid, so
 * two Exam objects with different fields but the same Guid count as equal in sets and
 * dictionaries. Copy builds a new Exam from a subset of fields, and ToString shows the modality
 * and a short date.
 */
using System;
using Welsario.Framework;
using System.Linq;


namespace Welsario.MultiVox.Info
{
	[Serializable]
	public class Exam
	{
		DateTime m_Time = new DateTime();
		public DateTime Time
		{
			get { return m_Time; }
			set { m_Time = value; }
		}

		string m_Modality;
		public string Modality
		{
			get { return m_Modality; }
			set { m_Modality = value; }
		}

		string m_Department;
		public string Department
		{
			get { return m_Department; }
			set { m_Department = value; }
		}

        string m_StudyName;
        public string StudyName
        {
            get { return m_StudyName; }
            set { m_StudyName = value; }
        }

		Guid guid;
		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

        string studyUID;
        public string StudyUID
        {
            get { return studyUID; }
            set { studyUID = value; }
        }

        string externalID;
        public string ExternalID
        {
            get { return externalID; }
            set { externalID = value; }
        }

        /// <summary>
        /// Initialized to an empty array, but it can still be set to null, which
        /// AccessionNumbersDisplay treats like empty.
        /// </summary>
        public string[] AccessionNumbers { get; set; } = new string[0];

        public string AccessionNumbersDisplay
        {
            get
            {
                if (AccessionNumbers == null || AccessionNumbers.Length == 0)
                    return "";
                // Aggregate joins pairwise, so {"A1","B2"} yields "A1, B2" and a single element
                // comes back unchanged; the guard above is needed because Aggregate throws on an
                // empty sequence.
                return AccessionNumbers.Aggregate((a, b) => a + ", " + b);
            }
        }

        int id;
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        string generatedDicomUID;
        public string GeneratedDicomUID
        {
            get { return generatedDicomUID; }
            set { generatedDicomUID = value; }
        }

        string reqDepartment;
        public string ReqDepartment
        {
            get { return reqDepartment; }
            set { reqDepartment = value; }
        }

        Guid patientGuid;
        public Guid PatientGuid
        {
            get { return patientGuid; }
            set { patientGuid = value; }
        }

        CardInfo currentCardInfo;
        public CardInfo CurrentCardInfo
        {
            get { return currentCardInfo; }
            set { currentCardInfo = value; }
        }

        string currentCard;
        public string CurrentCard
        {
            get { return currentCard; }
            set { currentCard = value; }
        }

        /// <summary>
        /// Copies Guid, Department, Modality, Time, card info, patient Guid and requesting
        /// department; every other field keeps its default, and CurrentCardInfo refers to the same
        /// CardInfo object as the source.
        /// </summary>
        public static Exam Copy(Exam exam)
        {
            return new Exam
            {
                Guid = exam.Guid,
                Department = exam.Department,
                Modality = exam.Modality,
                Time = exam.Time,
                currentCardInfo = exam.currentCardInfo,
                patientGuid = exam.patientGuid,
                reqDepartment = exam.reqDepartment,
            };
        }

        public override string ToString()
        {
            // ToShortDateString uses the current culture, so the same exam prints differently on
            // differently configured machines.
            return string.Format("{0} ({1})", this.Modality, this.Time.ToShortDateString());
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Exam value = (Exam)obj;
            return value.Guid == Guid;
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing only the Guid.
            return Guid.GetHashCode();
        }
    }
}
