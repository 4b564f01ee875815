/*
 * Defines a sequence class registered as BrachyControlPointDeliveredSequence; no element fields
 * are declared, so it is built either empty or from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,0255) Brachy Control Point Delivered Sequence
    [DicomSequence("BrachyControlPointDeliveredSequence")]
    public class BrachyControlPointDeliveredSequence: DicomSequence
    {
        #region Constructors
        public BrachyControlPointDeliveredSequence() { }

        public BrachyControlPointDeliveredSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
