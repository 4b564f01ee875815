/*
 * Defines a sequence type registered as BeamLimitingDeviceLeafPairsSequence; it declares no
 * element fields and only forwards a data set to the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("BeamLimitingDeviceLeafPairsSequence")]
    public class BeamLimitingDeviceLeafPairsSequence: DicomSequence
    {
        #region Constructors
        public BeamLimitingDeviceLeafPairsSequence() { }

        public BeamLimitingDeviceLeafPairsSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
