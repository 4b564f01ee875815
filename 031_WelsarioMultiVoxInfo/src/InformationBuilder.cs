using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Info
{
	/// <summary>
	/// Builds patient and exam information from the patient and study tags of a DICOM data set.
	/// Patient and exam Guids are derived from the patient ID and name and from the study UID, so
	/// series of one patient and one study get equal patients and exams.
	/// </summary>
	public static class InformationBuilder
	{
		public static Information MakeInformation(DicomDataSet dataSet)
		{
			if (dataSet == null)
				throw new ArgumentNullException("dataSet");

			var patient = new Patient();
			var name = (GetString(dataSet, DicomLib.Tags.PatientName) ?? "").Split('^');
			patient.LastName = Part(name, 0);
			patient.FirstName = Part(name, 1);
			patient.MiddleName = Part(name, 2);
			patient.PatientID = GetString(dataSet, DicomLib.Tags.PatientID);
			patient.Guid = NameGuid(patient.PatientID + "^" + GetString(dataSet, DicomLib.Tags.PatientName));
			patient.BirthDate = GetDate(dataSet, DicomLib.Tags.PatientBirthDate);
			switch ((GetString(dataSet, DicomLib.Tags.PatientSex) ?? "").Trim().ToUpperInvariant())
			{
				case "M":
					patient.Sex = Sex.Male;
					break;
				case "F":
					patient.Sex = Sex.Female;
					break;
				default:
					patient.Sex = -1;
					break;
			}

			var exam = new Exam();
			var date = GetDate(dataSet, DicomLib.Tags.StudyDate);
			var time = GetDate(dataSet, DicomLib.Tags.StudyTime);
			if (date.HasValue)
				exam.Time = time.HasValue ? date.Value.Date + time.Value.TimeOfDay : date.Value;
			exam.Modality = GetString(dataSet, DicomLib.Tags.Modality);
			exam.StudyName = GetString(dataSet, DicomLib.Tags.StudyDescription);
			exam.StudyUID = GetString(dataSet, DicomLib.Tags.StudyInstanceUID);
			exam.Guid = NameGuid(string.IsNullOrEmpty(exam.StudyUID) ? patient.Guid + "^" + exam.Time.Ticks : exam.StudyUID);
			exam.PatientGuid = patient.Guid;
			exam.CurrentCard = patient.PatientID;
			var accession = GetString(dataSet, DicomLib.Tags.AccessionNumber);
			if (!string.IsNullOrEmpty(accession))
				exam.AccessionNumbers = new[] { accession };

			return new Information { Patient = patient, Exam = exam, Modality = exam.Modality };
		}

		static Guid NameGuid(string name)
		{
			using (var md5 = MD5.Create())
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
		}

		static string Part(string[] parts, int index)
		{
			return index < parts.Length ? parts[index].Trim() : "";
		}

		static string GetString(DicomDataSet dataSet, DicomLib.Tags tag)
		{
			var value = dataSet.GetData((uint)tag);
			var values = value as string[];
			if (values != null)
				return values.Length > 0 ? values[0] : null;
			return value == null ? null : value.ToString().Trim();
		}

		/// <summary>
		/// DA and TM values come either parsed (a TM as a TimeSpan) or as their DICOM text (yyyyMMdd,
		/// HHmmss.ffffff).
		/// </summary>
		static DateTime? GetDate(DicomDataSet dataSet, DicomLib.Tags tag)
		{
			var value = dataSet.GetData((uint)tag);
			if (value is DateTime)
				return (DateTime)value;
			if (value is TimeSpan)
				return DateTime.MinValue + (TimeSpan)value;
			var dates = value as DateTime[];
			if (dates != null)
				return dates.Length > 0 ? dates[0] : (DateTime?)null;
			var text = value as string;
			if (string.IsNullOrWhiteSpace(text))
				return null;
			text = text.Trim();
			DateTime result;
			if (DateTime.TryParseExact(text, new[] { "yyyyMMdd", "yyyy.MM.dd", "HHmmss.FFFFFF", "HHmmss", "HHmm", "HH", "HH:mm:ss" },
				CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				return result;
			return null;
		}
	}
}
