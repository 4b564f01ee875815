/*
 * Maps synchronization elements onto fields of the DICOM module with the value 80. These are the
 * frame-of-reference UID, the trigger and its source, the channel, and the acquisition-time and
 * time-source details.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("Synchronization", 80)]
    public class SynchronizationModule : DicomModule
    {
        [DicomElement(0x200200u, VR.UI, ReqType.Type1)]
        public string SynchronizationFrameOfReferenceUID;

        [DicomElement(0x18106Au, VR.CS, ReqType.Type1)]
        public string SynchronizationTrigger;

        /// <summary>
        /// The Type3 fields in this module may be left out entirely.
        /// </summary>
        [DicomElement(0x181061u, VR.LO, ReqType.Type3)]
        public string TriggerSourceorType;

        /// <summary>
        /// Type1C makes the element required only when its condition holds. US values are unsigned
        /// 16-bit numbers, held here in an int array.
        /// </summary>
        [DicomElement(0x18106Cu, VR.US, ReqType.Type1C)]
        public int[] SynchronizationChannel;

        /// <summary>
        /// Like the UID and trigger fields, this is Type1, so it must be present with a value.
        /// </summary>
        [DicomElement(0x181800u, VR.CS, ReqType.Type1)]
        public string AcquisitionTimeSynchronized;

        [DicomElement(0x181801u, VR.SH, ReqType.Type3)]
        public string TimeSource;

        [DicomElement(0x181802u, VR.CS, ReqType.Type3)]
        public string TimeDistributionProtocol;

        [DicomElement(0x181803u, VR.LO, ReqType.Type3)]
        public string NTPSourceAddress;

        public SynchronizationModule()
            : base(80)
        {
            SetDefaults(null);
        }

        public SynchronizationModule(DicomDataSet dataset)
            : base(dataset, 80)
        { }
    }
}
