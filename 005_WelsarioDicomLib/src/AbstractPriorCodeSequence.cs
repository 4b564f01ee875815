/*
 * Defines a DICOM sequence type registered under the name AbstractPriorCodeSequence that adds no
 * element fields to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AbstractPriorCodeSequence")]
    public class AbstractPriorCodeSequence: DicomSequence
    {
        #region Constructors
        public AbstractPriorCodeSequence() { }

        public AbstractPriorCodeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion // Constructors
    }
}
