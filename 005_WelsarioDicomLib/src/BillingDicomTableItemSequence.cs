/*
 * Defines a sequence class under the name BillingDicomTableItemSequence; it declares no element
 * fields and only forwards an optional data set to the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0038 0562) Billing Dicom Table Item Sequence IGNORED

    [DicomSequence("BillingDicomTableItemSequence")]
    public class BillingDicomTableItemSequence: DicomSequence
    {
        #region Constructors
        public BillingDicomTableItemSequence() { }

        public BillingDicomTableItemSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
