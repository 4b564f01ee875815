/*
 * Disposable RIS session. It finds patients, walks from a patient to exams and from an exam to
 * images and studies, issues new series IDs, deletes images and checks the link with Ping.
 * PatientFindType chooses which field the patient search matches.
 */
using System;
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	public enum PatientFindType
	{
		/// <summary>
		/// LastName is value 0, so it is the enum's default.
		/// </summary>
		LastName,
		CardCode,
		// Either field.
		Any
	}

	public interface IRisConnection:IDisposable
	{
		Modality Modality { get; }

		Patient[] PatientList(string lastNameLike, PatientFindType findType);
		Exam[] GetExamsForPatient(Welsario.MultiVox.Info.Patient patient);
		Welsario.MultiVox.Info.Image[] GetImagesForExam(Welsario.MultiVox.Info.Exam exam);
		Study[] GetStudiesForExam(Welsario.MultiVox.Info.Exam exam);
		string GetNewSeriesID(Guid examGuid);
		void DeleteImage(Guid imageGuid);
		void CloseConnection();
		void Ping();
	}
}
