/*
 * Shared base for the export contexts. It holds the Patient, Exam and Progress supplied by Ninject
 * property injection and fills three DICOM module types from them. XMARUCommonModulesFill returns
 * true when it filled a module and false to leave that module to the caller.
 */
using Ninject;
using System;
using Welsario.Codecs.Imaging;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.Framework;
using Welsario.Framework.TypeExtensions;
using Welsario.MultiVox.Base.DicomDataSetBuilder;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.XMARO.DicomContexts
{
	public class XMARUContextBase
	{
		[Inject]
		public Patient Patient { get; set; }
		[Inject]
		public Exam Exam { get; set; }
		[Inject]
		public Framework.IProgress Progress { get; set; }

		protected bool XMARUCommonModulesFill(DicomModule dicomModule, Image image)
		{
			// A VOI LUT module is filled only when the image has LUT parameters. Otherwise it
			// matches none of the checks below and the method returns false.
			if (dicomModule is VOILUTModule && image.Lut.Params != null)
			{
				new VOILutBuilder(image.Lut.Params).UpdateModule(dicomModule);
				return true;
			}
			if (dicomModule is StudyModule)
			{
				var studyModule = (StudyModule)dicomModule;
				// The study UID comes from Exam.GeneratedDicomUID, while StudyID comes from
				// Exam.StudyUID.
				studyModule.StudyInstanceUID = Exam.GeneratedDicomUID;
				studyModule.AccessionNumber = Exam.ExternalID;
				studyModule.StudyID = Exam.StudyUID;
				if (Exam.StudyName != null)
					studyModule.StudyDescription = Exam.StudyName;
				else
					studyModule.StudyDescription = "Unnamed study";
				studyModule.StudyDate = Exam.Time.Date;
				// This subtraction leaves only the time of day. For example, an exam time of 14:30
				// gives a StudyTime of 14:30:00.
				studyModule.StudyTime = Exam.Time - Exam.Time.Date;
				return true;
			}
			if (dicomModule is PatientModule)
			{
				var patientModule = (PatientModule)dicomModule;
				patientModule.BirthDate = Patient.BirthDate;
				// BirthDate is copied even when it is null, and BirthTime is set only when a value
				// exists.
				if (Patient.BirthDate.HasValue)
					patientModule.BirthTime = Patient.BirthDate.Value.TimeOfDay;
				patientModule.ID = Patient.PatientID;
				// Spaces become '^', the DICOM person-name component separator, before the name is
				// passed through ToEng.
				patientModule.Name = Patient.FullName.Replace(' ', '^').ToEng();
				switch (Patient.Sex)
				{
				case Sex.Male:
					patientModule.Sex = "M";
					break;
				case Sex.Female:
					patientModule.Sex = "F";
					break;
				// Any value other than Male or Female is written as "O".
				default:
					patientModule.Sex = "O";
					break;
				}
				return true;
			}
			return false;
		}
	}
}
