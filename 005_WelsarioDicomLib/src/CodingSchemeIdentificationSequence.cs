/*
 * Defines a DICOM sequence type under the attribute name CodingSchemeIdentificationSequence; it
 * declares no element fields and offers only empty or data set construction.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0008 0110) Coding Scheme Identification Sequence
    [DicomSequence("CodingSchemeIdentificationSequence")]
    public class CodingSchemeIdentificationSequence: DicomSequence
    {
        #region Constructors
        public CodingSchemeIdentificationSequence() { }

        public CodingSchemeIdentificationSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
