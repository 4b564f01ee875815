/*
 * Defines a DICOM sequence type registered as ChannelDefinitionSequence; it declares no element
 * fields and only forwards an optional data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0040 8020) Channel Definition Sequence	IGNORED
    [DicomSequence("ChannelDefinitionSequence")]
    public class ChannelDefinitionSequence: DicomSequence
    {
        #region Constructors
        public ChannelDefinitionSequence() { }

        public ChannelDefinitionSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
