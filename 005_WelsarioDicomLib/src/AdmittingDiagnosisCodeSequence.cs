/*
 * Defines a sequence class tagged AdmittingDiagnosisCodeSequence that declares no elements and
 * adds nothing to the DicomSequence base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AdmittingDiagnosisCodeSequence")]
    public class AdmittingDiagnosisCodeSequence: DicomSequence
    {
        #region Constructors
        public AdmittingDiagnosisCodeSequence() { }

        public AdmittingDiagnosisCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
