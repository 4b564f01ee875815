/*
 * Defines a sequence type tagged ChannelSourceSequence with no element fields beyond
 * DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChannelSourceSequence")]
    public class ChannelSourceSequence: DicomSequence
    {
        #region Constructors
        public ChannelSourceSequence() { }

        public ChannelSourceSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
