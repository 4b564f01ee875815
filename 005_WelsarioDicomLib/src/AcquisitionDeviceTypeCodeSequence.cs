/*
 * Defines a sequence type registered as AcquisitionDeviceTypeCodeSequence with no fields of its
 * own beyond what DicomSequence provides.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AcquisitionDeviceTypeCodeSequence")]
    public class AcquisitionDeviceTypeCodeSequence: DicomSequence
    {
        #region Constructors
        public AcquisitionDeviceTypeCodeSequence() { }

        public AcquisitionDeviceTypeCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
