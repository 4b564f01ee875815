/*
 * Defines a sequence class registered as BrachyReferencedDoseReferenceSequence; with no element
 * fields of its own, its constructors only reach the DicomSequence base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,0030) Brachy Referenced Dose Reference Sequence IGNORED

    [DicomSequence("BrachyReferencedDoseReferenceSequence")]
    public class BrachyReferencedDoseReferenceSequence: DicomSequence
    {
        #region Constructors
        public BrachyReferencedDoseReferenceSequence() { }

        public BrachyReferencedDoseReferenceSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
