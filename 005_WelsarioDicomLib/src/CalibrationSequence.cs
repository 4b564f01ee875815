/*
 * Defines a sequence type tagged CalibrationSequence that adds no element fields to the
 * DicomSequence base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("CalibrationSequence")]
    public class CalibrationSequence: DicomSequence
    {
        #region Constructors
        public CalibrationSequence() { }

        public CalibrationSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
