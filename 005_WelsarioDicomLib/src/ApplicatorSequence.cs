/*
 * Defines a sequence type registered as ApplicatorSequence; it declares no element fields and
 * offers empty or data set construction.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,0107) Applicator Sequence
    [DicomSequence("ApplicatorSequence")]
    public class ApplicatorSequence: DicomSequence
    {
        #region Constructors
        public ApplicatorSequence() { }

        public ApplicatorSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
