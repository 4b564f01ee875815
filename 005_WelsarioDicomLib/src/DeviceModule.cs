using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// The Device Module Table contains information that identifies a device used to create an SOP Instance.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.7.6.12 - Device Module (Page 104)</a>
    [DicomModule("Device", 180)]
    public class DeviceModule : DicomModule
    {
        /// <summary>
        /// This module declares no fields, so construction only records the 180 passed to the base
        /// and applies defaults.
        /// </summary>
        public DeviceModule() : base(180)
        {
            this.SetDefaults(null);
        }

        /// <summary>
        /// Reads nothing into this class, because the module maps no tags.
        /// </summary>
        public DeviceModule(DicomDataSet dataset) : base(dataset, 180)
        {
        }
    }
}
