/*
 * Defines a sequence class registered as ContentCreatorsIdentificationSequence that declares no
 * elements and adds nothing to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ContentCreatorsIdentificationSequence")]
    public class ContentCreatorsIdentificationSequence: DicomSequence
    {
        #region Constructors
        public ContentCreatorsIdentificationSequence() { }

        public ContentCreatorsIdentificationSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
