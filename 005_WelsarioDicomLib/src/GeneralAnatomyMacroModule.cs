/*
 * Declares a DICOM module that carries only the Anatomic Region Sequence; the value 1000 is
 * repeated in the attribute and both base calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("GeneralAnatomyMacro", 1000)]
    public class GeneralAnatomyMacroModule : DicomModule
    {
        /// <summary>
        /// The tag 0x82218 reads as (0008,2218). Type3 allows the sequence to be absent.
        /// </summary>
        [DicomElement(0x82218u, VR.SQ, ReqType.Type3)]
        public AnatomicRegionSequence AnatomicRegionSequence;

        public GeneralAnatomyMacroModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public GeneralAnatomyMacroModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
