/*
 * Defines a sequence class registered as ChemicalShiftSequence that adds no element fields to
 * DicomSequence.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("ChemicalShiftSequence")]
    public class ChemicalShiftSequence: DicomSequence
    {
        #region Constructors
        public ChemicalShiftSequence() { }

        public ChemicalShiftSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
