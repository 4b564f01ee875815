/*
 * Defines a sequence type tagged CompensatorSequence that declares no elements and only forwards
 * an optional data set to the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,00E0) Compensator Sequence
    [DicomSequence("CompensatorSequence")]
    public class CompensatorSequence: DicomSequence
    {
        #region Constructors
        public CompensatorSequence() { }

        public CompensatorSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
