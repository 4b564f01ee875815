/*
 * Defines a sequence type tagged BrachyControlPointSequence that declares no elements and only
 * forwards a data set to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,0251) Brachy Control Point Sequence
    [DicomSequence("BrachyControlPointSequence")]
    public class BrachyControlPointSequence: DicomSequence
    {
        #region Constructors
        public BrachyControlPointSequence() { }

        public BrachyControlPointSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
