/*
 * Defines a sequence class under the name CardiacTriggerSequence with no element fields; both
 * constructors only reach the base.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    [DicomSequence("CardiacTriggerSequence")]
    public class CardiacTriggerSequence: DicomSequence
    {
        #region Constructors
        public CardiacTriggerSequence() { }

        public CardiacTriggerSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
