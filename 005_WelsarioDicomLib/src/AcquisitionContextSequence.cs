/*
 * Defines a sequence class tagged AcquisitionContextSequence; it declares no elements and only
 * forwards an optional data set to DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("AcquisitionContextSequence")]
    public class AcquisitionContextSequence: DicomSequence
    {
        #region Constructors
        public AcquisitionContextSequence() { }

        public AcquisitionContextSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion // Constructors
    }
}
