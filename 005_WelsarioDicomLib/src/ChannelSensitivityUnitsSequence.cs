/*
 * Defines a sequence type registered as ChannelSensitivityUnitsSequence with no element fields; it
 * builds empty or from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChannelSensitivityUnitsSequence")]
    public class ChannelSensitivityUnitsSequence: DicomSequence
    {
        #region Constructors
        public ChannelSensitivityUnitsSequence() { }

        public ChannelSensitivityUnitsSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
