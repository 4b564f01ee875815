/*
 * Defines a DICOM sequence tagged AdditionalDrugSequence with no element fields; construction is
 * empty or from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AdditionalDrugSequence")]
    public class AdditionalDrugSequence: DicomSequence
    {
        #region Constructors
        public AdditionalDrugSequence() { }

        public AdditionalDrugSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
