/*
 * Defines a sequence class tagged ChannelDescriptionCodeSequence that declares no elements of its
 * own beyond DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChannelDescriptionCodeSequence")]
    public class ChannelDescriptionCodeSequence: DicomSequence
    {
        #region Constructors
        public ChannelDescriptionCodeSequence() { }

        public ChannelDescriptionCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
