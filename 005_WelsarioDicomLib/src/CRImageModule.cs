using System;
using System.Linq;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// The CR Image Module specifies Attributes that describe CR images, which are Images produced by
    /// digitization or acquisition of the medical image from Photostimulable Phosphors or other CR imaging sensors.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.8.1.2 - CR Image Module (Page 116)</a>
    [DicomModule("CRImage", 210)]
    public class CRImageModule : DicomModule
    {
        /// <summary>
        /// Builds an empty CR Image module and fills its defaults. The 210 passed to the base
        /// matches the value in the DicomModule attribute.
        /// </summary>
        public CRImageModule() : base(210)
        {
            // Fills defaults with no dataset. Every field here is Type3, so each one may stay
            // unset.
            this.SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by the tag in each DicomElement attribute, without
        /// calling SetDefaults.
        /// </summary>
        public CRImageModule(DicomDataSet dataset) : base(dataset, 210)
        {
        }

        /// CodeString that specifies the intended interpretation of the pixel data.
        /// @remarks DICOM Tag: (0028,0004) VR: CS VM: 1
        [DicomElement(0x280004, VR.CS, ReqType.Type3)]
        public string PhotometricInterpretation;

        /// Decimal string that specifies the read-out sensitivity.
        /// @remarks DICOM Tag: (0018,6000) VR: DS VM: 1
        [DicomElement(0x186000, VR.DS, ReqType.Type3)]
        public double? Sensitivity;

        /// Integer string that specifies the relative X-ray exposure on the plate.
        /// @remarks DICOM Tag: (0018,1405) VR: IS VM: 1
        [DicomElement(0x181405, VR.IS, ReqType.Type3)]
        public int? RelativeXrayExposure;

        /// UnsignedShort that specifies the total number of X-ray exposures that have been made on the plate.
        /// @remarks DICOM Tag: (0018,1404) VR: US VM: 1
        [DicomElement(0x181404, VR.US, ReqType.Type3)]
        public int? ExposuresonPlate;

        /// CodeString specifies the nominal cassette size value.
        /// @remarks DICOM Tag: (0018,1403) VR: CS VM: 1
        [DicomElement(0x181403, VR.CS, ReqType.Type3)]
        public string CassetteSize;

        /// CodeString specifies the orientation of the cassette (and hence, the Image) in the imager.
        /// @remarks DICOM Tag: (0018,1402) VR: CS VM: 1
        [DicomElement(0x181402, VR.CS, ReqType.Type3)]
        public string CassetteOrientation;

        /// LongString is an Image Processing code applied by the acquisition device.
        /// @remarks DICOM Tag: (0018,1401) VR: LO VM: 1
        [DicomElement(0x181401, VR.LO, ReqType.Type3)]
        public string AcquisitionDeviceProcessingCode;

        /// LongString is text assigned by the manufacturer that is used to annotate the AcquisitionDeviceProcessingCode (0018,1401) Attribute.
        /// @remarks DICOM Tag: (0018,1400) VR: LO VM: 1
        [DicomElement(0x181400, VR.LO, ReqType.Type3)]
        public string AcquisitionDeviceProcessingDescription;

        /// Integer string specifies the nominal generator power in kW.
        /// @remarks DICOM Tag: (0018,1170) VR: IS VM: 1
        [DicomElement(0x181170, VR.IS, ReqType.Type3)]
        public int? GeneratorPower;

        /// Decimal string that specifies the physical distance between the centers of adjacent pixels, measured at the front plane of the image receptor
        /// housing, as a row spacing and column spacing pair in mm.
        /// @remarks DICOM Tag: (0018,1164) VR: DS VM: 2
        [DicomElement(0x181164, VR.DS, ReqType.Type3)]
        public double[] ImagerPixelSpacing;

        /// Integer string specifies the X-ray exposure in microampere-seconds.
        /// @remarks DICOM Tag: (0018,1153) VR: IS VM: 1
        [DicomElement(0x181153, VR.IS, ReqType.Type3)]
        public int? ExposureinuAs;

        /// Integer string specifies the actual exposure achieved in millampere-seconds.
        /// @remarks DICOM Tag: (0018,1152) VR: IS VM: 1
        [DicomElement(0x181152, VR.IS, ReqType.Type3)]
        public int? Exposure;

        /// Integer string specifies the X-ray tube current in mA.
        /// @remarks DICOM Tag: (0018,1151) VR: IS VM: 1
        [DicomElement(0x181151, VR.IS, ReqType.Type3)]
        public int? XrayTubeCurrent;

        /// Integer string specifies the actual X-ray exposure time achieved in ms.
        /// @remarks DICOM Tag: (0018,1150) VR: IS VM: 1
        [DicomElement(0x181150, VR.IS, ReqType.Type3)]
        public int? ExposureTime;

        /// Decimal string that specifies the distance in mm from the X-ray source to the patient.
        /// @remarks DICOM Tag: (0018,1111) VR: DS VM: 1
        [DicomElement(0x181111, VR.DS, ReqType.Type3)]
        public double? DistanceSourcetoPatient;

        /// Decimal string that specifies the distance in mm from the X-ray source to the detector.
        /// @remarks DICOM Tag: (0018,1110) VR: DS VM: 1
        [DicomElement(0x181110, VR.DS, ReqType.Type3)]
        public double? DistanceSourcetoDetector;

        /// LongString that identifies the plate used to acquire the image.
        /// @remarks DICOM Tag: (0018,1004) VR: LO VM: 1
        [DicomElement(0x181004, VR.LO, ReqType.Type3)]
        public string PlateID;

        /// Decimal String that specifies the peak potential x-ray tube voltage, measured in kV, used for generation of the image.
        /// @remarks DICOM Tag: (0018,0060) VR: DS VM: 1
        [DicomElement(0x180060, VR.DS, ReqType.Type3)]
        public double? KVP;
    }
}
