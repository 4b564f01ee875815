using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// Attributes that identify and relate the Frame of Reference Module to aid the spatial registration of Images, Surfaces, Waveforms, etc. This spatial registration is
    /// either within the same Frame of Reference or through a Registration performed between Frames of Reference.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.7.4.1 - Frame of Reference Module (Page 91)</a>
    [DicomModule("FrameofReference", 85)]
    public class FrameofReferenceModule : DicomModule
    {
        /// <summary>
        /// Builds an empty Frame of Reference module and fills its defaults. The 85 matches the
        /// DicomModule attribute.
        /// </summary>
        public FrameofReferenceModule() : base(85)
        {
            this.SetDefaults(null);
        }

        /// <summary>
        /// Reads the UID and the position reference from the dataset. Both are Type3 here, so
        /// either may be absent.
        /// </summary>
        public FrameofReferenceModule(DicomDataSet dataset) : base(dataset, 85)
        {
        }

        /// UniqueIdentifier Unique identifier for the Frame of Reference for this Series.
        /// @remarks DICOM Tag: 0x0020,0052 VR: UI VM: 1
        [DicomElement(0x200052, VR.UI, ReqType.Type3)]
        public string FrameOfReferenceUID;

        /// LongString that describes the part of the patient's anatomy which was used as an anatomical reference point associated with a specific Frame of Reference.
        /// @remarks DICOM Tag: 0x0020,1040 VR: LO VM: 1
        [DicomElement(0x201040, VR.LO, ReqType.Type3)]
        public string PositionReferenceIndicator;
    }
}
