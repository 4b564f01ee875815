/*
 * Defines a sequence class under the name ChannelSourceModifiersSequence that declares no elements
 * and only forwards a data set to the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChannelSourceModifiersSequence")]
    public class ChannelSourceModifiersSequence: DicomSequence
    {
        #region Constructors
        public ChannelSourceModifiersSequence() { }

        public ChannelSourceModifiersSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
