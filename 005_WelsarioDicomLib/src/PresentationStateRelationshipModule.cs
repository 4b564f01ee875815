/*
 * Carries the Referenced Series Sequence of a presentation state. The value 103 is repeated in the
 * attribute and in both base calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("PresentationStateRelationship", 103)]
    public class PresentationStateRelationshipModule : DicomModule
    {
        /// <summary>
        /// The tag 0x81115 reads as (0008,1115). Type1 means the sequence is required and must not
        /// be empty.
        /// </summary>
        [DicomElement(0x81115u, VR.SQ, ReqType.Type1)]
        public ReferencedSeriesSequence ReferencedSeriesSequence;

        public PresentationStateRelationshipModule()
            : base(103)
        {
            SetDefaults(null);
        }

        public PresentationStateRelationshipModule(DicomDataSet dataset)
            : base(dataset, 103)
        { }

    }
}
