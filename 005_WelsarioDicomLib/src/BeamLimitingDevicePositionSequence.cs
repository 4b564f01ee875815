/*
 * Defines a DICOM sequence tagged BeamLimitingDevicePositionSequence; no element fields are
 * declared, so both constructors leave all content to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,011C) Beam Limiting Device Position Sequence
    [DicomSequence("BeamLimitingDevicePositionSequence")]
    public class BeamLimitingDevicePositionSequence: DicomSequence
    {
        #region Constructors
        public BeamLimitingDevicePositionSequence() { }

        public BeamLimitingDevicePositionSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
