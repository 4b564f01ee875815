using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// Defines Attributes that point to the key frames that are of interest in a Multi-frame image.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Multi-frame Pointers Module</a>
    [DicomModule("FramePointers", 150)]
    public class FramePointersModule : DicomModule
    {
        /// <summary>
        /// Builds an empty Multi-frame Pointers module and fills its defaults.
        /// </summary>
        public FramePointersModule() : base(150)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Reads the frame pointers by tag. The description and type arrays are meant to line up
        /// index by index with FrameNumbersOfInterestFOI, but nothing here enforces equal lengths.
        /// </summary>
        public FramePointersModule(DicomDataSet dataset) : base(dataset, 150)
        {
        }

        /// UnsignedShort that specifies the recommended representative frame for presentation or evaluation purposes. Frame numbers start at 1 for the initial Frame.
        /// <remarks>DICOM Tag: 0x0028,6010 VR: US VM: 1</remarks>
        [DicomElement(0x286010, VR.US, ReqType.Type3)]
        public int? RepresentativeFrameNumber;

        /// UnsignedShort that specifies the frame numbers which are of interest for presentation or evaluation purposes. Frame numbers start at 1 for the initial Frame.
        /// <remarks>DICOM Tag: 0x0028,6020 VR: US VM: 1-n</remarks>
        [DicomElement(0x286020, VR.US, ReqType.Type3)]
        public int[] FrameNumbersOfInterestFOI;

        /// LongString that is a label, used to identify each element of the Frame Numbers of Interest (0028,6020).
        /// <remarks>DICOM Tag: 0x0028,6022 VR: LO VM: 1-n</remarks>
        [DicomElement(0x286022, VR.LO, ReqType.Type3)]
        public string[] FramesOfInterestDescription;

        /// CodeString that indicates the nature of each element of the Frame Numbers of Interest (0028,6020).
        /// <remarks>DICOM Tag: 0x0028,6023 VR: CS VM: 1-n</remarks>
        [DicomElement(0x286023, VR.CS, ReqType.Type3)]
        public string[] FrameOfInterestType;
    }
}
