/*
 * Holds a patient's names, ID, birth date, sex, card codes and exams, and identifies patients by
 * Guid alone in Equals and GetHashCode. Most setters raise PropertyChanged; Sex, Exams and Age do
 * not. Setting BirthDate, like Load, also recomputes Age from the current clock. Save and Load map
 * names, ID, birth date, Guid and sex to XML attributes in the invariant culture, leaving out card
 * codes, exams and age. FullName and ShortName build display names from the surname plus the
 * non-empty given and middle names.
 */
using System;
using System.Text;
using System.Xml;
using System.Globalization;
using System.ComponentModel;
using Welsario.Framework;

namespace Welsario.MultiVox.Info
{
	/// <summary>
	/// Описывает информацию о пациенте. ВНИМАНИЕ: После изменения структуры потребуется удалить базу данных и все XML файлы (за исключением рабочих данных - ROI и баз программы) из папки сборки.
	/// </summary>
	[Serializable]
	public class Patient : IStorable, IGuidObject, INotifyPropertyChanged
	{
		private Guid guid = Guid.NewGuid();
		private string lastName = "";
		private string firstName = "";
		private string middleName = "";
		/// <summary>
		/// A new patient starts with today's birth date rather than null, yet Age stays null until
		/// BirthDate is set or Load runs.
		/// </summary>
		private DateTime? birthDate = DateTime.Today;

		/// <summary>
		/// Возвращает или устанавливает фамилию пациента.
		/// </summary>
		public string LastName
		{
			get { return lastName; }
			set
			{
				lastName = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("LastName"));
			}
		}

		/// <summary>
		/// Возвращает или устанавливает имя пациента.
		/// </summary>
		public string FirstName
		{
			get { return firstName; }
			set
			{
				firstName = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("FirstName"));
			}
		}

		/// <summary>
		/// Возвращает или устанавливает отчество пациента.
		/// </summary>
		public string MiddleName
		{
			get { return middleName; }
			set
			{
				middleName = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("MiddleName"));
			}
		}

		private string patientID = "";

		public string PatientID
		{
			get { return patientID; }
			set 
			{
				patientID = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("PatientID"));
			}
		}
		

		/// <summary>
		/// Возвращает или устанавливает дату рождения пациента.
		/// </summary>
		public DateTime? BirthDate
		{
			get { return birthDate; }
			set 
			{
				birthDate = value;
				if (birthDate != null)
				{
					DateTime now = DateTime.Now;
					// Age is whole 365-day periods since birth measured at this moment, not
					// calendar years; e.g. 3652 days gives 10. It is not updated later as time
					// passes.
					age = (int)(now.Subtract(birthDate.Value).TotalDays / 365);
				}
				else
					age = null;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("BirthDate"));
			}
		}

		private string[] cardCodes = new string[0];

		public string[] CardCodes
		{
			get { return cardCodes; }
			set
			{
				cardCodes = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("CardCodes"));
			}
		}

		private Exam[] exams;

		public Exam[] Exams
		{
			get { return exams; }
			set { exams = value; }
		}

		private int sex;

		public int Sex
		{
			get { return sex; }
			set { sex = value; }
		}

		public string SexString
		{
			get
			{
				// Codes other than 0 and 1 display as an empty string.
				if (sex == 0)
					return Welsario.MultiVox.Info.Properties.Resources.String_Male;
				else if (sex == 1)
					return Welsario.MultiVox.Info.Properties.Resources.String_Female;
				else
					return "";
			}
		}


		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Identity is the Guid only, so a Patient.Copy equals its source even after its names
			// are edited.
			return ((Patient)obj).Guid == Guid;
		}

		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}

		#region IStorable Members

		public void Load(System.Xml.XmlElement e, StoreCollection collection)
		{
			// The fields are set directly, so no PropertyChanged is raised; Age is recomputed
			// from the loaded birth date.
			guid = new Guid(e.GetAttribute("Guid"));
			lastName = e.GetAttribute("LastName");
			middleName = e.GetAttribute("MiddleName");
			firstName = e.GetAttribute("FirstName");
			string birthDateString = e.GetAttribute("BirthDate");
			// A missing BirthDate attribute loads as null, matching Save, which omits the
			// attribute when the date is null.
			if (birthDateString.Length > 0)
				birthDate = DateTime.Parse(birthDateString, CultureInfo.InvariantCulture);
			else
				birthDate = null;
			age = birthDate != null ? (int?)(int)(DateTime.Now.Subtract(birthDate.Value).TotalDays / 365) : null;
			patientID = e.GetAttribute("PatientID");
			// A file saved without Sex leaves it unchanged (0 on a new patient).
			string sexString = e.GetAttribute("Sex");
			if (sexString.Length > 0)
				sex = int.Parse(sexString, CultureInfo.InvariantCulture);
		}

		public XmlElement Save(XmlDocument document, StoreCollection collection)
		{
			XmlElement node = document.CreateElement("Patient");
			node.SetAttribute("Guid", guid.ToString());
			node.SetAttribute("LastName", lastName);
			node.SetAttribute("FirstName", firstName);
			node.SetAttribute("MiddleName", middleName);
			if (birthDate != null)
				node.SetAttribute("BirthDate", birthDate.Value.ToString(CultureInfo.InvariantCulture));
			node.SetAttribute("PatientID", patientID);
			node.SetAttribute("Sex", sex.ToString(CultureInfo.InvariantCulture));
			return node;
		}

		public Guid Guid
		{
			get { return guid; }
			set 
			{ 
				guid = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("Guid"));
			}
		}

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		public string FullName
		{
			get 
			{
				// The builder starts from the surname; the given and middle names are appended
				// after a space only when non-empty.
				StringBuilder sb = new StringBuilder(lastName);
				if (firstName != null && firstName.Length > 0)
					sb.Append(" " + firstName);
				if (middleName != null && middleName.Length > 0)
					sb.Append(" " + middleName);
				
				return sb.ToString();
			}
		}

		public string ShortName
		{
			get
			{
				// Initials take the first character of each non-empty name; e.g. surname A, first
				// name Bb and middle name Cc give "A B. C.".
				StringBuilder sb = new StringBuilder(lastName);
				if (firstName != null && firstName.Length > 0)
					sb.Append(" " + firstName.Substring(0, 1) + ".");
				if (middleName != null && middleName.Length > 0)
					sb.Append(" " + middleName.Substring(0, 1) + ".");
				
				return sb.ToString();
			}
		}

		private int? age;
		/// <summary>
		/// Age is recomputed by the BirthDate setter and by Load, so a value set here is
		/// overwritten by the next of those.
		/// </summary>
		public int? Age
		{
			get { return age; }
			set { age = value; }
		}

		public static Patient Copy(Patient pat)
		{
			if (pat == null)
				return null;

			// BirthDate goes through its setter, which also recomputes Age; Sex, CardCodes and
			// Exams are not carried over, and the Guid is kept so the copy equals the original.
			return new Patient()
			{
				BirthDate = pat.BirthDate,
				Guid = pat.Guid,
				PatientID = pat.PatientID,
				FirstName = pat.FirstName,
				MiddleName = pat.MiddleName,
				LastName = pat.LastName
			};
		}

		public override string ToString()
		{
			return ShortName;
		}

	}
}
