/*
 * Defines a sequence class tagged ChannelSequence that adds no element fields to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChannelSequence")]
    public class ChannelSequence: DicomSequence
    {
        #region Constructors
        public ChannelSequence() { }

        public ChannelSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
