using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// One image chosen from a DICOMDIR, with the records above it and the folder of the DICOMDIR,
    /// against which the image's ReferencedFileID is resolved.
    /// </summary>
    public class DicomDialogResult
    {
        internal string dicomDirPath;
        internal DicomDirPatientRecord patientRecord;
        internal DicomDirStudyRecord studyRecord;
        internal DicomDirSeriesRecord seriesRecord;
        internal DicomDirImageRecord imageRecord;

        public DicomDialogResult()
        {
        }

        public DicomDialogResult(DicomDirPatientRecord patient, DicomDirStudyRecord study, DicomDirSeriesRecord series, DicomDirImageRecord image, string dicomDirPath)
        {
            this.patientRecord = patient;
            this.studyRecord = study;
            this.seriesRecord = series;
            this.imageRecord = image;
            this.dicomDirPath = dicomDirPath;
        }

        public string DicomDirPath { get { return dicomDirPath; } }
        public DicomDirSeriesRecord SeriesRecord { get { return seriesRecord; } }
        public DicomDirImageRecord ImageRecord { get { return imageRecord; } }
    }
}
