/*
 * Holds the patient and study values that replace those of the images on export. The second
 * constructor copies them from a Patient and an Exam, either of which may be null.
 * UpdateInfoFromSeries then fills only the values still null from the Patient and Study modules of
 * the first image in the series that has a data set. Values set earlier, by the constructor, by a
 * setter or by an earlier call, therefore win over series values.
 */
namespace Welsario.MultiVox.Base.DicomExport
{
    using System;
    using System.Linq;
    using Dicom.Lib;
    using Imaging;
    using MultiVox.Info;
    using Image = Imaging.Image;

    /// <summary>
    /// Patient and study values written over those of the images on export. A value still null
    /// after construction is taken from the first series added with UpdateInfoFromSeries.
    /// </summary>
    public class OverridePatientExamInfo
    {
        public string PatientName { get; set; }
        public string PatientID { get; set; }
        public DateTime? BirthDate { get; set; }
        public string StudyID { get; set; }
        public string AccesionNumber { get; set; }
        public DateTime? StudyDate { get; set; }
        public string Description { get; set; }

        public OverridePatientExamInfo()
        {
        }

        public OverridePatientExamInfo(Patient patient, Exam exam)
        {
            if (patient != null)
            {
                PatientName = patient.FullName;
                PatientID = patient.PatientID;
                BirthDate = patient.BirthDate;
            }
            if (exam != null)
            {
                StudyID = exam.ExternalID;
                AccesionNumber = exam.AccessionNumbersDisplay;
                StudyDate = exam.Time;
                Description = exam.StudyName;
            }
        }

        public void UpdateInfoFromSeries(ImageSeries series)
        {
            // A null series, or one with no Image that carries a data set, leaves every value
            // unchanged.
            var image = series == null ? null : series.OfType<Image>().FirstOrDefault(w => w.DataSet != null);
            if (image == null)
                return;
            var patient = new PatientModule(image.DataSet);
            var study = new StudyModule(image.DataSet);
            // The ?? replaces only null, so a value already set is kept even when it is an empty
            // string.
            PatientName = PatientName ?? patient.Name;
            PatientID = PatientID ?? patient.ID;
            BirthDate = BirthDate ?? patient.BirthDate;
            StudyID = StudyID ?? study.StudyID;
            AccesionNumber = AccesionNumber ?? study.AccessionNumber;
            StudyDate = StudyDate ?? study.StudyDate;
            Description = Description ?? study.StudyDescription;
        }
    }
}
