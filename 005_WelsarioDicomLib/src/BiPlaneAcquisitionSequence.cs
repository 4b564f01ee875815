/*
 * Defines a DICOM sequence type registered as BiPlaneAcquisitionSequence that adds no element
 * fields to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("BiPlaneAcquisitionSequence")]
    public class BiPlaneAcquisitionSequence: DicomSequence
    {
        #region Constructors
        public BiPlaneAcquisitionSequence() { }

        public BiPlaneAcquisitionSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
