/*
 * Defines a sequence class registered as CalibrationDataSequence with no element fields;
 * construction is empty or from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("CalibrationDataSequence")]
    public class CalibrationDataSequence: DicomSequence
    {
        #region Constructors
        public CalibrationDataSequence() { }

        public CalibrationDataSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
