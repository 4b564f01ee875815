/*
 * Defines a sequence class registered as ConceptCodeSequence with no element fields of its own.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ConceptCodeSequence")]
    public class ConceptCodeSequence: DicomSequence
    {
        #region Constructors
        public ConceptCodeSequence() { }

        public ConceptCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
