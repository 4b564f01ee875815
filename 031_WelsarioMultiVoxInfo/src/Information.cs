/*
 * Holds one record's patient, exam and image with a Guid identity and a from-database flag, each
 * setter but Guid raising PropertyChanged. ExamPatientAgeString derives a display age from the
 * patient's birth date and the exam time. Load and Save persist only the Guid and a reference to
 * the patient's Guid. Copy rebuilds a record with copied exam and patient, while Clone makes a
 * shallow copy under a new Guid.
 */
using System;
using System.Xml;
using System.ComponentModel;
using Welsario.Framework;

namespace Welsario.MultiVox.Info
{
	/// <summary>
	/// Описывает полное состояние записей врача-оператора. Опознавание записей осуществляется по присвоенным им идентификаторам.
	/// </summary>
	[Serializable]
	public class Information : Welsario.Imaging.SeriesInfoBase, IStorable, IGuidObject, INotifyPropertyChanged, ICloneable
	{
		private Guid guid = Guid.NewGuid();
		private Patient patient;
		private Exam exam;
		private bool isFromDB;

		public bool IsFromDB
		{
			get { return isFromDB; }
			set
			{
				isFromDB = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("IsFromDB"));
			}
		}

		/// <summary>
		/// Описывает информацию о пациенте.
		/// </summary>
		public Patient Patient
		{
			get { return patient; }
			set { 
				patient = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Patient"));
			}
		}

		private Image image;

		public Image Image
		{
			get { return image; }
			set
			{ 
				image = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Image"));
			}
		}

		/// <summary>
		/// Описывает информацию об обследовании.
		/// </summary>
		public Exam Exam
		{
			get { return exam; }
			set {
				exam = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Exam"));
			}
		}

		/// <summary>
		/// Возвращает или устанавливает возраст пациента на момент обследования в простом текстовом представлении.
		/// </summary>
		/// <remarks>Не требует сохранения в базу данных.</remarks>
		public string ExamPatientAgeString
		{
 			// The result has three forms: days when both the year and month counts are zero,
 			// "Ny/Mm" up to two years, and the bare year count above that. It is null when exam,
 			// patient or birth date is missing, or when the exam predates the birth.
 			get 
			{
				if ((exam == null) || (patient == null) || (!patient.BirthDate.HasValue))
					return null;

				if (exam.Time < patient.BirthDate.Value)
					return null;

				DateTime birthDate = patient.BirthDate.Value;
				DateTime examDate = exam.Time;

				int days = examDate.Subtract(birthDate).Days;

				int ageYears = Welsario.Framework.TypeExtensions.DateTimeHelper.DateDiff(Welsario.Framework.TypeExtensions.DateTimeHelper.DatePart.Year, birthDate, examDate);
				// Counts calendar months, drops one if the exam's day of month is before the birth
				// day, then removes the full years; e.g. ageYears 1, birth on the 20th of month 3
				// and exam on the 5th of month 6 a year later give 12 + 6 - 3 - 1 - 12 = 2, so
				// "1y/2m".
				int ageMonths = (examDate.Year - birthDate.Year) * 12 + examDate.Month - birthDate.Month - (examDate.Day < birthDate.Day ? 1 : 0) - ageYears * 12;

				if (ageYears == 0 && ageMonths == 0)
					return String.Format("{0}d", days);

				if (ageYears <= 2)
					return String.Format("{0}y/{1}m",ageYears, ageMonths);
				
				return String.Format("{0}",ageYears);
			}
		}

		#region IStorable Members

		public void Load(System.Xml.XmlElement e, StoreCollection collection)
		{
			// Restores only the Guid and, when PatientGUID is present, a new patient holding just
			// that Guid with its other fields at their defaults; without the attribute the current
			// patient is kept.
			guid = new Guid(e.GetAttribute("Guid"));
			string patientGuid = e.GetAttribute("PatientGUID");
			if (!string.IsNullOrEmpty(patientGuid))
			{
				patient = new Patient();
				patient.Guid = new Guid(patientGuid);
			}
		}

		public XmlElement Save(XmlDocument document, StoreCollection collection)
		{
			// GetType returns the runtime type even when called through base, so the element is
			// named by the instance's full type name.
			XmlElement node = document.CreateElement(base.GetType().ToString());
			node.SetAttribute("Guid", guid.ToString());

			if (patient != null)
			{
				node.SetAttribute("PatientGUID", patient.Guid.ToString());
				// The patient object itself is handed to the collection; exam, image and IsFromDB
				// are not written.
				collection.StorableObjects.Add(patient);
			}
			return node;
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		public static Information Copy(Information info)
		{
			if (info == null)
				return null;

			// The copy gets a new Guid from the field initializer and leaves Image unset, while
			// Patient.Copy keeps the patient's Guid.
			return new Information()
			{
				Exam = info.Exam == null ? null : Welsario.MultiVox.Info.Exam.Copy(info.Exam),
				Patient = Welsario.MultiVox.Info.Patient.Copy(info.Patient),
				IsFromDB = info.IsFromDB
			};
		}

        #region ICloneable Members

        public override object Clone()
        {
			// MemberwiseClone is shallow, so patient, exam and image are shared with the original;
			// only the Guid is replaced.
			Information copy = (Information)this.MemberwiseClone();
			copy.Guid = Guid.NewGuid();
			return copy;
        }

        #endregion
    }
}
