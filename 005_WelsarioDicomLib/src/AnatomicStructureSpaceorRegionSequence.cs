/*
 * Defines a DICOM sequence class registered as AnatomicStructureSpaceorRegionSequence; it declares
 * no fields and builds either empty or from a data set.
 */
namespace Welsario.Dicom.Lib
{
    using static Welsario.Dicom.Lib.DicomLib;

    //(0008 2228) Anatomic Structure Space or Region Sequence IGNORED

    [DicomSequence("AnatomicStructureSpaceorRegionSequence")]
    public class AnatomicStructureSpaceorRegionSequence: DicomSequence
    {
        #region Constructors
        public AnatomicStructureSpaceorRegionSequence() { }

        /// <summary>
        /// Hands the data set to the base constructor unchanged.
        /// </summary>
        public AnatomicStructureSpaceorRegionSequence(DicomDataSet dataset) : base(dataset) { }
        #endregion
    }
}
