using System;
using System.Linq;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// The CT Image Module defines the Attributes that are specific to the CT Image IOD.
    /// @remarks Definition for <a href="http://medical.nema.org/dicom/2004/04_03PU3.PDF">DICOM PS 3.3 2004, Section C.8.2.1 - CT Image Module (Page 141)</a>
    [DicomModule("CTImage", 210)]
    public class CTImageModule : DicomModule
    {
        /// <summary>
        /// Builds an empty CT Image module and fills its defaults. The 210 matches the DicomModule
        /// attribute.
        /// </summary>
        public CTImageModule() : base(210)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Fills the fields from the dataset by tag. KVP is the only Type2 field in this module;
        /// all the others are Type3.
        /// </summary>
        public CTImageModule(DicomDataSet dataset) : base(dataset, 210)
        {
        }

        /// <summary>
        /// Image Type (0008,0008), a multi-valued CodeString, so it maps to an array. Any number of
        /// values is accepted.
        /// </summary>
        [DicomElement(0x80008, VR.CS, ReqType.Type3)]
        public string[] ImageType;

        /// Decimal String that specifies the peak potential x-ray tube voltage, measured in kV, used for generation of transaxial image.
        /// <remarks>DICOM Tag: 0x0018,0060 VR: DS VM: 1</remarks>
        [DicomElement(0x180060, VR.DS, ReqType.Type2)]
        public double? KVP;

        /// Integer String that identifies the unique acquisition that resulted in this image.
        /// @remarks DICOM Tag: 0x0020,0012 VR: IS VM: 1
        [DicomElement(0x200012, VR.IS, ReqType.Type3)]
        public int? AcquisitionNumber;

        /// CodeString with the parameters of the scanning sequence.
        /// @remarks DICOM Tag: 0x0018,0022 VR: CS VM: 1-n
        [DicomElement(0x180022, VR.CS, ReqType.Type3)]
        public string[] ScanOptions;

        /// DecimalString that physical diameter, in mm, of the full data collection field of the scanner. The data collection field is the physical extent of the scan
        /// field recorded by the system. This represents the maximum possible reconstruction diameter for the family of images that span this measure. This is not the
        /// same as the reconstructed field of view, which may be smaller.
        /// @remarks DICOM Tag: 0x0018,0090 VR: DS VM: 1
        [DicomElement(0x180090, VR.DS, ReqType.Type3)]
        public double? DataCollectionDiameter;

        /// DecimalString that physical diameter, in mm, of the image in the Reconstruction plane. Limited to the maximum data collection field of the scanner.
        /// @remarks DICOM Tag: 0x0018,1100 VR: DS VM: 1
        [DicomElement(0x181100, VR.DS, ReqType.Type3)]
        public double? ReconstructionDiameter;

        /// DecimalString that distance in mm from the source to the patient isocenter.
        /// @remarks DICOM Tag: 0x0018,1111 VR: DS VM: 1
        [DicomElement(0x181111, VR.DS, ReqType.Type3)]
        public double? DistanceSourcetoPatient;

        /// DecimalString that nominal angle of tilt in degrees of the scanning gantry. Zero degrees is the vertical plane.
        /// @remarks DICOM Tag: 0x0018,1120 VR: DS VM: 1
        [DicomElement(0x181120, VR.DS, ReqType.Type3)]
        public double? GantryDetectorTilt;

        /// DecimalString that distance in mm of the top of the patient table to the center of rotation.
        /// @remarks DICOM Tag: 0x0018,1130 VR: DS VM: 1
        [DicomElement(0x181130, VR.DS, ReqType.Type3)]
        public double? TableHeight;

        /// CodeString describing rotation direction of the gantry.
        /// @remarks DICOM Tag: 0x0018,1140 VR: CS VM: 1
        /// enumerated values: CW CC
        [DicomElement(0x181140, VR.CS, ReqType.Type3)]
        public string RotationDirection;

        /// IntegerString that time of x-ray exposure in msec.
        /// @remarks DICOM Tag: 0x0018,1150 VR: IS VM: 1
        [DicomElement(0x181150, VR.IS, ReqType.Type3)]
        public int? ExposureTime;

        /// IntegerString that x-ray tube current in mA.
        /// @remarks DICOM Tag: 0x0018,1151 VR: IS VM: 1
        [DicomElement(0x181151, VR.IS, ReqType.Type3)]
        public int? XrayTubeCurrent;

        /// IntegerString that the product of the X-ray tube current in mA and exposure time in msec for the image.
        /// @remarks DICOM Tag: 0x0018,1152 VR: IS VM: 1
        [DicomElement(0x181152, VR.IS, ReqType.Type3)]
        public int? Exposure;

        /// ShortString that the Type of Filter(s) inserted into the Xray beam.
        /// @remarks DICOM Tag: 0x0018,1160 VR: SH VM: 1
        [DicomElement(0x181160, VR.SH, ReqType.Type3)]
        public string FilterType;

        /// IntegerString that nominal generator power in kW.
        /// @remarks DICOM Tag: 0x0018,1170 VR: IS VM: 1
        [DicomElement(0x181170, VR.IS, ReqType.Type3)]
        public int? GeneratorPower;

        /// DecimalString that specifies the used nominal focal spot size in mm.
        /// @remarks DICOM Tag: 0x0018,1190 VR: DS VM: 1-n
        [DicomElement(0x181190, VR.DS, ReqType.Type3)]
        public double[] FocalSpots;

        /// Sequence that describes the acquisition type of the CT system.
        /// @remarks DICOM Tag: 0x0018,9301 VR: SQ VM: 1
        [DicomElement(0x189301, VR.SQ, ReqType.Type3)]
        public CTAcquisitionTypeSequence CTAcquisitionTypeSequence;

        /// Seconds per gantry revolution.
        /// @remarks DICOM Tag: 0x0018,9305 VR: FD VM: 1
        [DicomElement(0x189305, VR.FD, ReqType.Type3)]
        public double? RevolutionTime;

        /// Width in mm of a single row of acquired data.
        /// @remarks DICOM Tag: 0x0018,9306 VR: FD VM: 1
        [DicomElement(0x189306, VR.FD, ReqType.Type3)]
        public double? SingleCollimationWidth;

        /// Distance in mm of the total Z extent of the X-ray beam at the rotational axis. This is a geometric property that relates to the anatomic coverage of a rotation. The
        /// Single Collimation Width (0018,9306) times the number of physical detector arrays. This approximates the geometric beam width at the isocenter. It does not include
        /// penumbra or other blurring factors.
        /// @remarks DICOM Tag: 0x0018,9307 VR: FD VM: 1
        [DicomElement(0x189307, VR.FD, ReqType.Type3)]
        public double? TotalCollimationWidth;

        /// Table speed in mm/sec.
        /// @remarks DICOM Tag: 0x0018,9309 VR: FD VM: 1
        [DicomElement(0x189309, VR.FD, ReqType.Type3)]
        public double? TableSpeed;

        /// The distance in mm that the patient support has advanced during a complete 360 Degree of rotation of the gantry.
        /// @remarks DICOM Tag: 0x0018,9310 VR: FD VM: 1
        [DicomElement(0x189310, VR.FD, ReqType.Type3)]
        public double? TableFeedPerRotation;

        /// A unitless ratio that describes the Table Feed per Rotation (0018,9310) relative to the Total Collimation Width (0018,9307).
        /// @remarks DICOM Tag: 0x0018,9311 VR: FD VM: 1
        [DicomElement(0x189311, VR.FD, ReqType.Type3)]
        public double? SpiralPitchFactor;

        /// CodeString that describes the type of exposure (mA) modulation used during the acquisition.
        /// @remarks DICOM Tag: 0x0018,9323 VR: CS VM: 1
        [DicomElement(0x189323, VR.CS, ReqType.Type3)]
        public string ExposureModulationType;

        /// Estimated dose saving as a percentage achieved by exposure reduction techniques.
        /// @remarks DICOM Tag: 0x0018,9324 VR: FD VM: 1
        [DicomElement(0x189324, VR.FD, ReqType.Type3)]
        public double? EstimatedDoseSaving;

        /// Volume Computed Tomography Dose Index in mGy.
        /// @remarks DICOM Tag: 0x0018,9345 VR: FD VM: 1
        [DicomElement(0x189345, VR.FD, ReqType.Type3)]
        public double? CTDIvol;
    }
}
