/*
 * Defines a DICOM sequence type under the name BrachyAccessoryDeviceSequence; it declares no
 * element fields and leaves all content to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,0400) Brachy Accessory Device Sequence
    [DicomSequence("BrachyAccessoryDeviceSequence")]
    public class BrachyAccessoryDeviceSequence: DicomSequence
    {
        #region Constructors
        public BrachyAccessoryDeviceSequence() { }

        public BrachyAccessoryDeviceSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
