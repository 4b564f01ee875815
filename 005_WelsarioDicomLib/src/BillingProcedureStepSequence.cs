/*
 * Defines a sequence type tagged BillingProcedureStepSequence that declares no elements of its own
 * beyond DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("BillingProcedureStepSequence")]
    public class BillingProcedureStepSequence: DicomSequence
    {
        #region Constructors
        public BillingProcedureStepSequence() { }

        public BillingProcedureStepSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
