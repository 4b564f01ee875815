/*
 * Defines a sequence class under the name AuthorObserverSequence; it adds no element fields, so
 * its content is whatever DicomSequence holds.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0040 A078) Author Observer Sequence  IGNORED

    [DicomSequence("AuthorObserverSequence")]
    public class AuthorObserverSequence: DicomSequence
    {
        #region Constructors
        public AuthorObserverSequence() { }

        public AuthorObserverSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
