/*
 * Defines a DICOM sequence class tagged ApplicationSetupSequence that declares no elements and
 * adds nothing to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ApplicationSetupSequence")]
    public class ApplicationSetupSequence: DicomSequence
    {
        #region Constructors
        public ApplicationSetupSequence() { }

        public ApplicationSetupSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
