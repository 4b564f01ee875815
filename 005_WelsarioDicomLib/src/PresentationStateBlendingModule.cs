/*
 * Holds the blending sequence, relative opacity and referenced spatial registrations of a
 * presentation state. The value 102 is shared by the attribute and both base calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PresentationStateBlending", 102)]
    public class PresentationStateBlendingModule : DicomModule
    {
        [DicomElement(0x700402u, VR.SQ, ReqType.Type1)]
        public BlendingSequence BlendingSequence;

        /// <summary>
        /// This is a single float (VR FL). Type1 means it must be present and must have a value.
        /// </summary>
        [DicomElement(0x700403u, VR.FL, ReqType.Type1)]
        public float RelativeOpacity;

        /// <summary>
        /// This element is Type3, so it may be absent.
        /// </summary>
        [DicomElement(0x700404u, VR.SQ, ReqType.Type3)]
        public ReferencedSpatialRegistrationSequence ReferencedSpatialRegistrationSequence;

        public PresentationStateBlendingModule()
            : base(102)
        {
            SetDefaults(null);
        }

        public PresentationStateBlendingModule(DicomDataSet dataset)
            : base(dataset, 102)
        { }


    }
}
