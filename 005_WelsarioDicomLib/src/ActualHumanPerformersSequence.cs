/*
 * Defines a sequence class under the attribute name ActualHumanPerformersSequence; it declares no
 * element fields, so it adds no content to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0040 A07C) Actual Human Performers Sequence IGNORED

    [DicomSequence("ActualHumanPerformersSequence")]
    public class ActualHumanPerformersSequence: DicomSequence
    {
        #region Constructors
        public ActualHumanPerformersSequence() { }

        public ActualHumanPerformersSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion // Constructors
    }
}
