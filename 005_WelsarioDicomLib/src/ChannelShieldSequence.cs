/*
 * Defines a DICOM sequence type registered as ChannelShieldSequence with no element fields of its
 * own.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChannelShieldSequence")]
    public class ChannelShieldSequence: DicomSequence
    {
        #region Constructors
        public ChannelShieldSequence() { }

        public ChannelShieldSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
