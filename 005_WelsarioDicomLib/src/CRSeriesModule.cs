using System.Linq;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// The CR Series Module specifies Attributes that describe CR images, which are Images produced by
    /// digitization or acquisition of the medical image from Photostimulable Phosphors or other CR imaging sensors.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.8.1.1 - CR Series Module (Page 115)</a>
    [DicomModule("CRSeries", 75)]
    public class CRSeriesModule : DicomModule
    {
        /// <summary>
        /// Builds an empty CR Series module and fills its defaults. The 75 passed to the base
        /// matches the DicomModule attribute.
        /// </summary>
        public CRSeriesModule() : base(75)
        {
            this.SetDefaults(null);
        }

        /// <summary>
        /// Reads both Type2 fields from the dataset. Type2 means the element must be present but
        /// may be empty.
        /// </summary>
        public CRSeriesModule(DicomDataSet dataset) : base(dataset, 75)
        {
        }

        /// CodeString that specifies the anatomic structure being examined.
        /// @remarks DICOM Tag: (0018,0015) VR: CS VM: 1
        [DicomElement(0x180015, VR.CS, ReqType.Type2)]
        public string BodyPartExamined;

        /// CodeString that represents the radiographic view of the image relative to the imaging subject's orientation.
        /// @remarks DICOM Tag: (0018,5101) VR: CS VM: 1
        [DicomElement(0x185101, VR.CS, ReqType.Type2)]
        public string ViewPosition;
    }
}
