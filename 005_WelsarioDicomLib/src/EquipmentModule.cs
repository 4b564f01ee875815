using System;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// Attributes that identify the manufacturer, manufacturer's model number, device serial number, software versions, and physical locations of the equipment that
    /// generated an image. 
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.7.5.1 - General Equipment Module (Page 94)</a>
    [DicomModule("Equipment", 90)]
    public class EquipmentModule : DicomModule
    {
        /// <summary>
        /// Builds an empty General Equipment module and fills its defaults. Manufacturer is the
        /// only Type2 field here.
        /// </summary>
        public EquipmentModule() : base(90)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by tag. The calibration dates and times are separate
        /// arrays, and nothing here checks that their lengths match.
        /// </summary>
        public EquipmentModule(DicomDataSet dataset) : base(dataset, 90)
        {
        }

        /// LongString that names the institution where the equipment that produced the image is located.
        /// @remarks DICOM Tag: 0x0008,0080 VR: LO VM: 1
        [DicomElement(0x80080, VR.LO, ReqType.Type3)]
        public string InstitutionName;

        /// LongString that names the department in the institution where the equipment that produced the image is located.
        /// @remarks DICOM Tag: 0x0008,1040 VR: LO VM: 1
        [DicomElement(0x81040, VR.LO, ReqType.Type3)]
        public string InstitutionalDepartmentName;

        /// LongString that is the manufacturer's model name of the equipment that produced the image.
        /// @remarks DICOM Tag: 0x0008,1090 VR: LO VM: 1
        [DicomElement(0x81090, VR.LO, ReqType.Type3)]
        public string ManufacturersModelName;

        /// ShortText that is the mailing address of the institution where the equipment is located.
        /// @remarks DICOM Tag: 0x0008,0081 VR: ST VM: 1
        [DicomElement(0x80081, VR.ST, ReqType.Type3)]
        public string InstitutionAddress;

        /// ShortString that the network name of the equipment generating the image.
        /// @remarks DICOM Tag: 0x0008,1010 VR: SH VM: 1
        [DicomElement(0x81010, VR.SH, ReqType.Type3)]
        public string StationName;

        /// LongString that names the manufacturer of the equipment that produced the image.
        /// @remarks DICOM Tag: 0x0008,0070 VR: LO VM: 1
        [DicomElement(0x80070, VR.LO, ReqType.Type2)]
        public string Manufacturer;

        /// Time of the last calibration. If more than one calibration, all of the calibration times will be listed separated by a backslash.
        /// @remarks DICOM Tag: 0x0018,1201 VR: TM VM: 1-n
        [DicomElement(0x181201, VR.TM, ReqType.Type3)]
        public TimeSpan[] TimeOfLastCalibration;

        /// Date of the last calibration. If more than one calibration, all of the calibration dates will be listed separated by a backslash.
        /// @remarks DICOM Tag: 0x0018,1200 VR: DA VM: 1-n
        [DicomElement(0x181200, VR.DA, ReqType.Type3)]
        public DateTime[] DateOfLastCalibration;

        /// Manufacturer's designation of software version.
        /// @remarks DICOM Tag: 0x0018,1020 VR: LO VM: 1-n
        [DicomElement(0x181020, VR.LO, ReqType.Type3)]
        public string[] SoftwareVersions;

        /// Manufacturer's device serial number.
        /// @remarks DICOM Tag: 0x0018,1000 VR: LO VM: 1
        [DicomElement(0x181000, VR.LO, ReqType.Type3)]
        public string DeviceSerialNumber;

        /// UnsignedShort. Pixel value used to pad irregularly shaped images stored into rectangular pixel matrix.
        /// <remarks>DICOM Tag: 0x0028,0120 VR: US or SS VM: 1</remarks>
        [DicomElement(0x280120, VR.USorSS, ReqType.Type3)]
        public int? PixelPaddingValue;
    }
}
