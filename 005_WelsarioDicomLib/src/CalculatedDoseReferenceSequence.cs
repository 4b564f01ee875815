/*
 * Defines a DICOM sequence type tagged CalculatedDoseReferenceSequence that declares no element
 * fields beyond DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("CalculatedDoseReferenceSequence")]
    public class CalculatedDoseReferenceSequence: DicomSequence
    {
        #region Constructors
        public CalculatedDoseReferenceSequence() { }

        public CalculatedDoseReferenceSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
