/*
 * Defines a sequence class tagged AnnotationContentSequence that declares no element fields of its
 * own on top of DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AnnotationContentSequence")]
    public class AnnotationContentSequence: DicomSequence
    {
        #region Constructors
        public AnnotationContentSequence() { }

        public AnnotationContentSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
