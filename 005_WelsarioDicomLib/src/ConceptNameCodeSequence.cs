/*
 * Defines a DICOM sequence type tagged ConceptNameCodeSequence; it declares no element fields and
 * builds either empty or from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0040 0080) Concept Name Code Sequence

    [DicomSequence("ConceptNameCodeSequence")]
    public class ConceptNameCodeSequence: DicomSequence
    {
        #region Constructors
        public ConceptNameCodeSequence() { }

        public ConceptNameCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
