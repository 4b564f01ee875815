/*
 * Defines a sequence class registered as BlockSequence with no element fields; it builds empty or
 * from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,00F2) Block Sequence
    [DicomSequence("BlockSequence")]
    public class BlockSequence: DicomSequence
    {
        #region Constructors
        public BlockSequence() { }

        public BlockSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
