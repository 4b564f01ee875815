/*
 * Defines a sequence type under the name AlternateRepresentationSequence; with no element fields,
 * it has no content beyond the DicomSequence base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0074 1124) Alternate Representation Sequence IGNORED

    [DicomSequence("AlternateRepresentationSequence")]
    public class AlternateRepresentationSequence: DicomSequence
    {
        #region Constructors
        public AlternateRepresentationSequence() { }

        public AlternateRepresentationSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
