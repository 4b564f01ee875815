/*
 * Defines a sequence class registered as CollimatorShapeSequence; it declares no element fields,
 * so all content lives in DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(3002 ,0044)	Collimator Shape Sequence

    [DicomSequence("CollimatorShapeSequence")]
    public class CollimatorShapeSequence: DicomSequence
    {
        #region Constructors
        public CollimatorShapeSequence() { }

        public CollimatorShapeSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
