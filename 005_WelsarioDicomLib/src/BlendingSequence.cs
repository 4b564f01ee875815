/*
 * Defines a sequence type tagged BlendingSequence that adds no element fields to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("BlendingSequence")]
    public class BlendingSequence: DicomSequence
    {
        #region Constructors
        public BlendingSequence() { }

        public BlendingSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
