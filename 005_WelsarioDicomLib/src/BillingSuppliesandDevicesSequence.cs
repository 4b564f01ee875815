/*
 * Defines a DICOM sequence class registered as BillingSuppliesandDevicesSequence with no element
 * fields; both constructors only reach the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("BillingSuppliesandDevicesSequence")]
    public class BillingSuppliesandDevicesSequence: DicomSequence
    {
        #region Constructors
        public BillingSuppliesandDevicesSequence() { }

        public BillingSuppliesandDevicesSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
