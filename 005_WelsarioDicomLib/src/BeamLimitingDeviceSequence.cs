/*
 * Defines a sequence class registered as BeamLimitingDeviceSequence that declares no elements and
 * only offers empty or data set construction.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,00B6) Beam limiting Device Sequence
    [DicomSequence("BeamLimitingDeviceSequence")]
    public class BeamLimitingDeviceSequence: DicomSequence
    {
        #region Constructors
        public BeamLimitingDeviceSequence() { }

        public BeamLimitingDeviceSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
