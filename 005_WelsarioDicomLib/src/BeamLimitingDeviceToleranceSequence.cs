/*
 * Defines a sequence type under the attribute name BeamLimitingDeviceToleranceSequence; with no
 * element fields, it carries nothing beyond the DicomSequence base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,00B8) Beam Limiting Device Tolerance Sequence
    [DicomSequence("BeamLimitingDeviceToleranceSequence")]
    public class BeamLimitingDeviceToleranceSequence: DicomSequence
    {
        #region Constructors
        public BeamLimitingDeviceToleranceSequence() { }

        public BeamLimitingDeviceToleranceSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
