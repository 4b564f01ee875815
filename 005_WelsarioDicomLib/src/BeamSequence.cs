/*
 * Defines a sequence class tagged BeamSequence with no element fields; construction is empty or
 * from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(300A ,B0)	Beam Sequence
    [DicomSequence("BeamSequence")]
    public class BeamSequence: DicomSequence
    {
        #region Constructors
        public BeamSequence() { }

        public BeamSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
