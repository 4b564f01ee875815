/*
 * Defines a sequence type registered as AnnotationSequence with no element fields; both
 * constructors only reach the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AnnotationSequence")]
    public class AnnotationSequence: DicomSequence
    {
        #region Constructors
        public AnnotationSequence() { }

        public AnnotationSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
