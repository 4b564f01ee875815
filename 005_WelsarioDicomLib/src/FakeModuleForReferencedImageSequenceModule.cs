/*
 * Declares a DICOM module whose only field is the Referenced Image Sequence; the value 1000 is
 * shared by the attribute and both base calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("FakeModuleForReferencedImageSequence", 1000)]
    public class FakeModuleForReferencedImageSequenceModule : DicomModule
    {
        /// <summary>
        /// The tag 0x81140 packs group 0x0008 and element 0x1140, giving (0008,1140). Type3 marks
        /// the element as optional.
        /// </summary>
        [DicomElement(0x81140u, VR.SQ, ReqType.Type3)]
        public ReferencedImageSequence ReferencedImageSequence;

        public FakeModuleForReferencedImageSequenceModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public FakeModuleForReferencedImageSequenceModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
