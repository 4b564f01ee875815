/*
 * Supplies one shared DicomTableItem for each DICOM attribute with a tag from 0x00209453 to
 * 0x00221121. Each item is reached through a static property inside the nested ItemByKeyword
 * class, and each property is named after the attribute's keyword. A getter reads its own static
 * backing field. While that field is null, the getter builds the item from the tag number, display
 * name, keyword, value representation, two integer bounds and a tag mask, stores it and returns
 * it. No getter reads another entry, so they can be called in any order, and an item is built only
 * when its property is first read. Properties run in ascending tag order and cross from group
 * 0x0020 into group 0x0022.
 */
using System;
using Welsario.Dicom.Lib;
using System.Collections;
using System.Collections.Concurrent;

namespace Welsario.Dicom.Lib.Utils
{
    partial class DicomLibGenerated
    {
            public static partial class ItemByKeyword
            {
				/// <summary>
				/// Every entry uses the same pattern. The ?? operator returns the cached field when
				/// it is not null. Otherwise the assignment in parentheses creates the item, stores
				/// it in the field and gives back that same reference. The tag 0x00209453 holds the
				/// DICOM group in its upper 16 bits and the element in its lower 16, so here the
				/// group is 0x0020 and the element is 0x9453. VR.LO is the DICOM Long String
				/// representation.
				/// </summary>
				public static DicomTableItem FrameLabel
				{ 
					// The field tested on the left of ?? and the field assigned on the right must
					// be the same field, and it must belong to this property alone. If either side
					// named another entry's field, this getter could return that entry's item, or
					// rebuild its own item on every read.
					get { return _FrameLabel ?? (_FrameLabel = new DicomTableItem(0x00209453, "Frame Label", "FrameLabel", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The bounds 1, -1 differ from the 1, 1 used by most entries. This attribute's
				/// DICOM value multiplicity is 1-n. In this range a negative second number appears
				/// only on the two attributes whose multiplicity has no fixed upper count.
				/// </summary>
				public static DicomTableItem AcquisitionIndex
				{ 
					// VR.US is an unsigned 16-bit binary integer. That makes this an index stored
					// as a number, not as text.
					get { return _AcquisitionIndex ?? (_AcquisitionIndex = new DicomTableItem(0x00209518, "Acquisition Index", "AcquisitionIndex", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// VR.SQ marks a sequence attribute. Its value is a list of nested item datasets
				/// rather than a scalar. Every SQ entry in this range passes the bounds 1, 1,
				/// because a sequence element has multiplicity 1 however many items it holds.
				/// </summary>
				public static DicomTableItem ContributingSOPInstancesReferenceSequence
				{ 
					get { return _ContributingSOPInstancesReferenceSequence ?? (_ContributingSOPInstancesReferenceSequence = new DicomTableItem(0x00209529, "Contributing SOP Instances Reference Sequence", "ContributingSOPInstancesReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// Element 0x9536 is the last one from group 0x0020 in this range. The entries
				/// after it belong to group 0x0022.
				/// </summary>
				public static DicomTableItem ReconstructionIndex
				{ 
					get { return _ReconstructionIndex ?? (_ReconstructionIndex = new DicomTableItem(0x00209536, "Reconstruction Index", "ReconstructionIndex", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The group changes here: 0x00220001 splits into group 0x0022 and element 0x0001.
				/// The hyphen in Pass-Through is dropped from the keyword string. In every entry
				/// here, the keyword string is spelled exactly like the property name.
				/// </summary>
				public static DicomTableItem LightPathFilterPassThroughWavelength
				{ 
					get { return _LightPathFilterPassThroughWavelength ?? (_LightPathFilterPassThroughWavelength = new DicomTableItem(0x00220001, "Light Path Filter Pass-Through Wavelength", "LightPathFilterPassThroughWavelength", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The bounds 2, 2 fix the count at exactly two values. This matches the DICOM
				/// multiplicity of 2 for a filter pass band, which is given as a lower and an upper
				/// wavelength.
				/// </summary>
				public static DicomTableItem LightPathFilterPassBand
				{ 
					get { return _LightPathFilterPassBand ?? (_LightPathFilterPassBand = new DicomTableItem(0x00220002, "Light Path Filter Pass Band", "LightPathFilterPassBand", DicomLib.VR.US, 2, 2, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The image path pair repeats the light path layout above it. Element 0x0003 holds
				/// a single US wavelength and element 0x0004 holds a two-value US band with bounds
				/// 2, 2.
				/// </summary>
				public static DicomTableItem ImagePathFilterPassThroughWavelength
				{ 
					get { return _ImagePathFilterPassThroughWavelength ?? (_ImagePathFilterPassThroughWavelength = new DicomTableItem(0x00220003, "Image Path Filter Pass-Through Wavelength", "ImagePathFilterPassThroughWavelength", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem ImagePathFilterPassBand
				{ 
					get { return _ImagePathFilterPassBand ?? (_ImagePathFilterPassBand = new DicomTableItem(0x00220004, "Image Path Filter Pass Band", "ImagePathFilterPassBand", DicomLib.VR.US, 2, 2, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// VR.CS is a Code String: a short coded value of at most 16 characters, made of
				/// uppercase letters, digits, space and underscore. It is not free text.
				/// </summary>
				public static DicomTableItem PatientEyeMovementCommanded
				{ 
					get { return _PatientEyeMovementCommanded ?? (_PatientEyeMovementCommanded = new DicomTableItem(0x00220005, "Patient Eye Movement Commanded", "PatientEyeMovementCommanded", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is a coded-concept sequence. It passes the same 1, 1 bounds as the other SQ
				/// entries.
				/// </summary>
				public static DicomTableItem PatientEyeMovementCommandCodeSequence
				{ 
					get { return _PatientEyeMovementCommandCodeSequence ?? (_PatientEyeMovementCommandCodeSequence = new DicomTableItem(0x00220006, "Patient Eye Movement Command Code Sequence", "PatientEyeMovementCommandCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// VR.FL is a 4-byte IEEE single-precision binary value. It is the most common
				/// representation among the optical measurements of group 0x0022 in this range.
				/// </summary>
				public static DicomTableItem SphericalLensPower
				{ 
					get { return _SphericalLensPower ?? (_SphericalLensPower = new DicomTableItem(0x00220007, "Spherical Lens Power", "SphericalLensPower", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem CylinderLensPower
				{ 
					get { return _CylinderLensPower ?? (_CylinderLensPower = new DicomTableItem(0x00220008, "Cylinder Lens Power", "CylinderLensPower", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The cylinder entries at 0x0008 and 0x0009 sit beside the spherical power at
				/// 0x0007. All three are single FL values.
				/// </summary>
				public static DicomTableItem CylinderAxis
				{ 
					get { return _CylinderAxis ?? (_CylinderAxis = new DicomTableItem(0x00220009, "Cylinder Axis", "CylinderAxis", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// Element numbers are hexadecimal. 0x0022000A is element 10 of group 0x0022, and
				/// it follows 0x00220009 (element 9) directly.
				/// </summary>
				public static DicomTableItem EmmetropicMagnification
				{ 
					get { return _EmmetropicMagnification ?? (_EmmetropicMagnification = new DicomTableItem(0x0022000A, "Emmetropic Magnification", "EmmetropicMagnification", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem IntraOcularPressure
				{ 
					get { return _IntraOcularPressure ?? (_IntraOcularPressure = new DicomTableItem(0x0022000B, "Intra Ocular Pressure", "IntraOcularPressure", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The display name keeps a lowercase "of", but the keyword capitalises it as
				/// OfView. The two strings therefore differ by more than their spaces. Removing the
				/// spaces from "Horizontal Field of View" gives HorizontalFieldofView, not the
				/// keyword used here.
				/// </summary>
				public static DicomTableItem HorizontalFieldOfView
				{ 
					get { return _HorizontalFieldOfView ?? (_HorizontalFieldOfView = new DicomTableItem(0x0022000C, "Horizontal Field of View", "HorizontalFieldOfView", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is a CS value. Like the other CS entries here, it passes the bounds 1, 1
				/// for a single code.
				/// </summary>
				public static DicomTableItem PupilDilated
				{ 
					get { return _PupilDilated ?? (_PupilDilated = new DicomTableItem(0x0022000D, "Pupil Dilated", "PupilDilated", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem DegreeOfDilation
				{ 
					get { return _DegreeOfDilation ?? (_DegreeOfDilation = new DicomTableItem(0x0022000E, "Degree of Dilation", "DegreeOfDilation", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// Tags need not be contiguous. 0x0022000E is followed by 0x00220010, so element
				/// 0x000F has no entry in this range.
				/// </summary>
				public static DicomTableItem StereoBaselineAngle
				{ 
					get { return _StereoBaselineAngle ?? (_StereoBaselineAngle = new DicomTableItem(0x00220010, "Stereo Baseline Angle", "StereoBaselineAngle", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem StereoBaselineDisplacement
				{ 
					get { return _StereoBaselineDisplacement ?? (_StereoBaselineDisplacement = new DicomTableItem(0x00220011, "Stereo Baseline Displacement", "StereoBaselineDisplacement", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The horizontal and vertical pixel offsets at 0x0012 and 0x0013 are each a single
				/// FL value. They are separate entries, not a two-value pair.
				/// </summary>
				public static DicomTableItem StereoHorizontalPixelOffset
				{ 
					get { return _StereoHorizontalPixelOffset ?? (_StereoHorizontalPixelOffset = new DicomTableItem(0x00220012, "Stereo Horizontal Pixel Offset", "StereoHorizontalPixelOffset", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem StereoVerticalPixelOffset
				{ 
					get { return _StereoVerticalPixelOffset ?? (_StereoVerticalPixelOffset = new DicomTableItem(0x00220013, "Stereo Vertical Pixel Offset", "StereoVerticalPixelOffset", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem StereoRotation
				{ 
					get { return _StereoRotation ?? (_StereoRotation = new DicomTableItem(0x00220014, "Stereo Rotation", "StereoRotation", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The sequences from 0x00220015 through 0x0022001D are all SQ entries with the
				/// bounds 1, 1, and each is built only on first access.
				/// </summary>
				public static DicomTableItem AcquisitionDeviceTypeCodeSequence
				{ 
					get { return _AcquisitionDeviceTypeCodeSequence ?? (_AcquisitionDeviceTypeCodeSequence = new DicomTableItem(0x00220015, "Acquisition Device Type Code Sequence", "AcquisitionDeviceTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem IlluminationTypeCodeSequence
				{ 
					get { return _IlluminationTypeCodeSequence ?? (_IlluminationTypeCodeSequence = new DicomTableItem(0x00220016, "Illumination Type Code Sequence", "IlluminationTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem LightPathFilterTypeStackCodeSequence
				{ 
					get { return _LightPathFilterTypeStackCodeSequence ?? (_LightPathFilterTypeStackCodeSequence = new DicomTableItem(0x00220017, "Light Path Filter Type Stack Code Sequence", "LightPathFilterTypeStackCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem ImagePathFilterTypeStackCodeSequence
				{ 
					get { return _ImagePathFilterTypeStackCodeSequence ?? (_ImagePathFilterTypeStackCodeSequence = new DicomTableItem(0x00220018, "Image Path Filter Type Stack Code Sequence", "ImagePathFilterTypeStackCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem LensesCodeSequence
				{ 
					get { return _LensesCodeSequence ?? (_LensesCodeSequence = new DicomTableItem(0x00220019, "Lenses Code Sequence", "LensesCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// Elements 0x1A through 0x1D continue in hexadecimal: A to D, or 26 to 29 in
				/// decimal.
				/// </summary>
				public static DicomTableItem ChannelDescriptionCodeSequence
				{ 
					get { return _ChannelDescriptionCodeSequence ?? (_ChannelDescriptionCodeSequence = new DicomTableItem(0x0022001A, "Channel Description Code Sequence", "ChannelDescriptionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem RefractiveStateSequence
				{ 
					get { return _RefractiveStateSequence ?? (_RefractiveStateSequence = new DicomTableItem(0x0022001B, "Refractive State Sequence", "RefractiveStateSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem MydriaticAgentCodeSequence
				{ 
					get { return _MydriaticAgentCodeSequence ?? (_MydriaticAgentCodeSequence = new DicomTableItem(0x0022001C, "Mydriatic Agent Code Sequence", "MydriaticAgentCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem RelativeImagePositionCodeSequence
				{ 
					get { return _RelativeImagePositionCodeSequence ?? (_RelativeImagePositionCodeSequence = new DicomTableItem(0x0022001D, "Relative Image Position Code Sequence", "RelativeImagePositionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is a single FL value at element 0x001E (30 in decimal), the last entry
				/// before the stereo pair sequences starting at 0x0020.
				/// </summary>
				public static DicomTableItem CameraAngleOfView
				{ 
					get { return _CameraAngleOfView ?? (_CameraAngleOfView = new DicomTableItem(0x0022001E, "Camera Angle of View", "CameraAngleOfView", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The stereo pair sequence at 0x0020 is followed by separate left and right image
				/// sequences at 0x0021 and 0x0022. All three use the SQ bounds 1, 1.
				/// </summary>
				public static DicomTableItem StereoPairsSequence
				{ 
					get { return _StereoPairsSequence ?? (_StereoPairsSequence = new DicomTableItem(0x00220020, "Stereo Pairs Sequence", "StereoPairsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem LeftImageSequence
				{ 
					get { return _LeftImageSequence ?? (_LeftImageSequence = new DicomTableItem(0x00220021, "Left Image Sequence", "LeftImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem RightImageSequence
				{ 
					get { return _RightImageSequence ?? (_RightImageSequence = new DicomTableItem(0x00220022, "Right Image Sequence", "RightImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The tag jumps from 0x00220022 to 0x00220030, so elements 0x23 through 0x2F have
				/// no entries in this range.
				/// </summary>
				public static DicomTableItem AxialLengthOfTheEye
				{ 
					get { return _AxialLengthOfTheEye ?? (_AxialLengthOfTheEye = new DicomTableItem(0x00220030, "Axial Length of the Eye", "AxialLengthOfTheEye", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicFrameLocationSequence
				{ 
					get { return _OphthalmicFrameLocationSequence ?? (_OphthalmicFrameLocationSequence = new DicomTableItem(0x00220031, "Ophthalmic Frame Location Sequence", "OphthalmicFrameLocationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is the only entry in the range with the bounds 2, -2. The DICOM
				/// multiplicity for this attribute is 2-2n, meaning values come in pairs and the
				/// number of pairs is open-ended. It is also the second of the two entries here
				/// that use a negative second number.
				/// </summary>
				public static DicomTableItem ReferenceCoordinates
				{ 
					get { return _ReferenceCoordinates ?? (_ReferenceCoordinates = new DicomTableItem(0x00220032, "Reference Coordinates", "ReferenceCoordinates", DicomLib.VR.FL, 2, -2, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem DepthSpatialResolution
				{ 
					get { return _DepthSpatialResolution ?? (_DepthSpatialResolution = new DicomTableItem(0x00220035, "Depth Spatial Resolution", "DepthSpatialResolution", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem MaximumDepthDistortion
				{ 
					get { return _MaximumDepthDistortion ?? (_MaximumDepthDistortion = new DicomTableItem(0x00220036, "Maximum Depth Distortion", "MaximumDepthDistortion", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// Along-scan becomes AlongScan in the keyword: the hyphen is dropped and the next
				/// word is capitalised. The same rule produces AcrossScan in the across-scan
				/// entries further down.
				/// </summary>
				public static DicomTableItem AlongScanSpatialResolution
				{ 
					get { return _AlongScanSpatialResolution ?? (_AlongScanSpatialResolution = new DicomTableItem(0x00220037, "Along-scan Spatial Resolution", "AlongScanSpatialResolution", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem MaximumAlongScanDistortion
				{ 
					get { return _MaximumAlongScanDistortion ?? (_MaximumAlongScanDistortion = new DicomTableItem(0x00220038, "Maximum Along-scan Distortion", "MaximumAlongScanDistortion", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is a CS entry. The orientation is stored as a coded string rather than as
				/// numeric direction values.
				/// </summary>
				public static DicomTableItem OphthalmicImageOrientation
				{ 
					get { return _OphthalmicImageOrientation ?? (_OphthalmicImageOrientation = new DicomTableItem(0x00220039, "Ophthalmic Image Orientation", "OphthalmicImageOrientation", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem DepthOfTransverseImage
				{ 
					get { return _DepthOfTransverseImage ?? (_DepthOfTransverseImage = new DicomTableItem(0x00220041, "Depth of Transverse Image", "DepthOfTransverseImage", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem MydriaticAgentConcentrationUnitsSequence
				{ 
					get { return _MydriaticAgentConcentrationUnitsSequence ?? (_MydriaticAgentConcentrationUnitsSequence = new DicomTableItem(0x00220042, "Mydriatic Agent Concentration Units Sequence", "MydriaticAgentConcentrationUnitsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The across-scan resolution and distortion entries at 0x0048 and 0x0049 mirror
				/// the along-scan pair at 0x0037 and 0x0038. All four are single FL values.
				/// </summary>
				public static DicomTableItem AcrossScanSpatialResolution
				{ 
					get { return _AcrossScanSpatialResolution ?? (_AcrossScanSpatialResolution = new DicomTableItem(0x00220048, "Across-scan Spatial Resolution", "AcrossScanSpatialResolution", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem MaximumAcrossScanDistortion
				{ 
					get { return _MaximumAcrossScanDistortion ?? (_MaximumAcrossScanDistortion = new DicomTableItem(0x00220049, "Maximum Across-scan Distortion", "MaximumAcrossScanDistortion", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// VR.DS is a Decimal String, and this is the only DS entry in the range. The
				/// number is carried as text, unlike the binary FL values around it, so its parsing
				/// and precision differ from the float entries.
				/// </summary>
				public static DicomTableItem MydriaticAgentConcentration
				{ 
					get { return _MydriaticAgentConcentration ?? (_MydriaticAgentConcentration = new DicomTableItem(0x0022004E, "Mydriatic Agent Concentration", "MydriaticAgentConcentration", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The keyword spells WaveLength with a capital L, following the two words of the
				/// display name. The light path entries above spell it Wavelength instead, so the
				/// exact casing matters when matching keywords.
				/// </summary>
				public static DicomTableItem IlluminationWaveLength
				{ 
					get { return _IlluminationWaveLength ?? (_IlluminationWaveLength = new DicomTableItem(0x00220055, "Illumination Wave Length", "IlluminationWaveLength", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem IlluminationPower
				{ 
					get { return _IlluminationPower ?? (_IlluminationPower = new DicomTableItem(0x00220056, "Illumination Power", "IlluminationPower", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem IlluminationBandwidth
				{ 
					get { return _IlluminationBandwidth ?? (_IlluminationBandwidth = new DicomTableItem(0x00220057, "Illumination Bandwidth", "IlluminationBandwidth", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem MydriaticAgentSequence
				{ 
					get { return _MydriaticAgentSequence ?? (_MydriaticAgentSequence = new DicomTableItem(0x00220058, "Mydriatic Agent Sequence", "MydriaticAgentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The tag jumps from 0x00220058 to 0x00221007. In decimal that is element 88 to
				/// element 4103, as the range moves into the 0x10xx elements of group 0x0022.
				/// </summary>
				public static DicomTableItem OphthalmicAxialMeasurementsRightEyeSequence
				{ 
					get { return _OphthalmicAxialMeasurementsRightEyeSequence ?? (_OphthalmicAxialMeasurementsRightEyeSequence = new DicomTableItem(0x00221007, "Ophthalmic Axial Measurements Right Eye Sequence", "OphthalmicAxialMeasurementsRightEyeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialMeasurementsLeftEyeSequence
				{ 
					get { return _OphthalmicAxialMeasurementsLeftEyeSequence ?? (_OphthalmicAxialMeasurementsLeftEyeSequence = new DicomTableItem(0x00221008, "Ophthalmic Axial Measurements Left Eye Sequence", "OphthalmicAxialMeasurementsLeftEyeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This entry and the next are CS codes. 0x00221009 is followed by 0x00221010,
				/// which is element 4105 then 4112 in decimal, so the six elements 0x100A to 0x100F
				/// have no entries.
				/// </summary>
				public static DicomTableItem OphthalmicAxialMeasurementsDeviceType
				{ 
					get { return _OphthalmicAxialMeasurementsDeviceType ?? (_OphthalmicAxialMeasurementsDeviceType = new DicomTableItem(0x00221009, "Ophthalmic Axial Measurements Device Type", "OphthalmicAxialMeasurementsDeviceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialLengthMeasurementsType
				{ 
					get { return _OphthalmicAxialLengthMeasurementsType ?? (_OphthalmicAxialLengthMeasurementsType = new DicomTableItem(0x00221010, "Ophthalmic Axial Length Measurements Type", "OphthalmicAxialLengthMeasurementsType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialLengthSequence
				{ 
					get { return _OphthalmicAxialLengthSequence ?? (_OphthalmicAxialLengthSequence = new DicomTableItem(0x00221012, "Ophthalmic Axial Length Sequence", "OphthalmicAxialLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialLength
				{ 
					get { return _OphthalmicAxialLength ?? (_OphthalmicAxialLength = new DicomTableItem(0x00221019, "Ophthalmic Axial Length", "OphthalmicAxialLength", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem LensStatusCodeSequence
				{ 
					get { return _LensStatusCodeSequence ?? (_LensStatusCodeSequence = new DicomTableItem(0x00221024, "Lens Status Code Sequence", "LensStatusCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem VitreousStatusCodeSequence
				{ 
					get { return _VitreousStatusCodeSequence ?? (_VitreousStatusCodeSequence = new DicomTableItem(0x00221025, "Vitreous Status Code Sequence", "VitreousStatusCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// IOL stays in capitals in the keyword, as it is in the display name. The keyword
				/// is IOLFormulaCodeSequence, not a mixed-case form.
				/// </summary>
				public static DicomTableItem IOLFormulaCodeSequence
				{ 
					get { return _IOLFormulaCodeSequence ?? (_IOLFormulaCodeSequence = new DicomTableItem(0x00221028, "IOL Formula Code Sequence", "IOLFormulaCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem IOLFormulaDetail
				{ 
					get { return _IOLFormulaDetail ?? (_IOLFormulaDetail = new DicomTableItem(0x00221029, "IOL Formula Detail", "IOLFormulaDetail", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is a single FL value, stored like the lens powers and axial lengths in this
				/// group.
				/// </summary>
				public static DicomTableItem KeratometerIndex
				{ 
					get { return _KeratometerIndex ?? (_KeratometerIndex = new DicomTableItem(0x00221033, "Keratometer Index", "KeratometerIndex", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem SourceOfOphthalmicAxialLengthCodeSequence
				{ 
					get { return _SourceOfOphthalmicAxialLengthCodeSequence ?? (_SourceOfOphthalmicAxialLengthCodeSequence = new DicomTableItem(0x00221035, "Source of Ophthalmic Axial Length Code Sequence", "SourceOfOphthalmicAxialLengthCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem TargetRefraction
				{ 
					get { return _TargetRefraction ?? (_TargetRefraction = new DicomTableItem(0x00221037, "Target Refraction", "TargetRefraction", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is a CS entry. It holds a coded answer rather than free text, kept within
				/// the Code String rules.
				/// </summary>
				public static DicomTableItem RefractiveProcedureOccurred
				{ 
					get { return _RefractiveProcedureOccurred ?? (_RefractiveProcedureOccurred = new DicomTableItem(0x00221039, "Refractive Procedure Occurred", "RefractiveProcedureOccurred", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem RefractiveSurgeryTypeCodeSequence
				{ 
					get { return _RefractiveSurgeryTypeCodeSequence ?? (_RefractiveSurgeryTypeCodeSequence = new DicomTableItem(0x00221040, "Refractive Surgery Type Code Sequence", "RefractiveSurgeryTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicUltrasoundMethodCodeSequence
				{ 
					get { return _OphthalmicUltrasoundMethodCodeSequence ?? (_OphthalmicUltrasoundMethodCodeSequence = new DicomTableItem(0x00221044, "Ophthalmic Ultrasound Method Code Sequence", "OphthalmicUltrasoundMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialLengthMeasurementsSequence
				{ 
					get { return _OphthalmicAxialLengthMeasurementsSequence ?? (_OphthalmicAxialLengthMeasurementsSequence = new DicomTableItem(0x00221050, "Ophthalmic Axial Length Measurements Sequence", "OphthalmicAxialLengthMeasurementsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The IOL power and the predicted refractive error at 0x1053 and 0x1054 are single
				/// FL values, and they are built independently of each other.
				/// </summary>
				public static DicomTableItem IOLPower
				{ 
					get { return _IOLPower ?? (_IOLPower = new DicomTableItem(0x00221053, "IOL Power", "IOLPower", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem PredictedRefractiveError
				{ 
					get { return _PredictedRefractiveError ?? (_PredictedRefractiveError = new DicomTableItem(0x00221054, "Predicted Refractive Error", "PredictedRefractiveError", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialLengthVelocity
				{ 
					get { return _OphthalmicAxialLengthVelocity ?? (_OphthalmicAxialLengthVelocity = new DicomTableItem(0x00221059, "Ophthalmic Axial Length Velocity", "OphthalmicAxialLengthVelocity", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// VR.LO is a Long String of at most 64 characters. In this group the LO entries
				/// hold free-text descriptions, names, the manufacturer and the part number.
				/// </summary>
				public static DicomTableItem LensStatusDescription
				{ 
					get { return _LensStatusDescription ?? (_LensStatusDescription = new DicomTableItem(0x00221065, "Lens Status Description", "LensStatusDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem VitreousStatusDescription
				{ 
					get { return _VitreousStatusDescription ?? (_VitreousStatusDescription = new DicomTableItem(0x00221066, "Vitreous Status Description", "VitreousStatusDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem IOLPowerSequence
				{ 
					get { return _IOLPowerSequence ?? (_IOLPowerSequence = new DicomTableItem(0x00221090, "IOL Power Sequence", "IOLPowerSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem LensConstantSequence
				{ 
					get { return _LensConstantSequence ?? (_LensConstantSequence = new DicomTableItem(0x00221092, "Lens Constant Sequence", "LensConstantSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// This is one of several LO text entries between 0x1093 and 0x1097. The SQ entry
				/// at 0x1096 is interleaved among them.
				/// </summary>
				public static DicomTableItem IOLManufacturer
				{ 
					get { return _IOLManufacturer ?? (_IOLManufacturer = new DicomTableItem(0x00221093, "IOL Manufacturer", "IOLManufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem LensConstantDescription
				{ 
					get { return _LensConstantDescription ?? (_LensConstantDescription = new DicomTableItem(0x00221094, "Lens Constant Description", "LensConstantDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem ImplantName
				{ 
					get { return _ImplantName ?? (_ImplantName = new DicomTableItem(0x00221095, "Implant Name", "ImplantName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem KeratometryMeasurementTypeCodeSequence
				{ 
					get { return _KeratometryMeasurementTypeCodeSequence ?? (_KeratometryMeasurementTypeCodeSequence = new DicomTableItem(0x00221096, "Keratometry Measurement Type Code Sequence", "KeratometryMeasurementTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem ImplantPartNumber
				{ 
					get { return _ImplantPartNumber ?? (_ImplantPartNumber = new DicomTableItem(0x00221097, "Implant Part Number", "ImplantPartNumber", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// From here the elements pass 0x10FF. 0x00221100 is element 4352 in decimal, and
				/// 0x00221101 follows it directly.
				/// </summary>
				public static DicomTableItem ReferencedOphthalmicAxialMeasurementsSequence
				{ 
					get { return _ReferencedOphthalmicAxialMeasurementsSequence ?? (_ReferencedOphthalmicAxialMeasurementsSequence = new DicomTableItem(0x00221100, "Referenced Ophthalmic Axial Measurements Sequence", "ReferencedOphthalmicAxialMeasurementsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				public static DicomTableItem OphthalmicAxialLengthMeasurementsSegmentNameCodeSequence
				{ 
					get { return _OphthalmicAxialLengthMeasurementsSegmentNameCodeSequence ?? (_OphthalmicAxialLengthMeasurementsSegmentNameCodeSequence = new DicomTableItem(0x00221101, "Ophthalmic Axial Length Measurements Segment Name Code Sequence", "OphthalmicAxialLengthMeasurementsSegmentNameCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// The keyword here is a long SQ name. It drops every space and capitalises each
				/// word, so "Before Refractive Surgery" becomes BeforeRefractiveSurgery.
				/// </summary>
				public static DicomTableItem RefractiveErrorBeforeRefractiveSurgeryCodeSequence
				{ 
					get { return _RefractiveErrorBeforeRefractiveSurgeryCodeSequence ?? (_RefractiveErrorBeforeRefractiveSurgeryCodeSequence = new DicomTableItem(0x00221103, "Refractive Error Before Refractive Surgery Code Sequence", "RefractiveErrorBeforeRefractiveSurgeryCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}

				/// <summary>
				/// 0x00221121, element 4385 of group 0x0022, is the highest tag in this range. Any
				/// later tag added to this class must come after this entry to keep the ascending
				/// order.
				/// </summary>
				public static DicomTableItem IOLPowerForExactEmmetropia
				{ 
					get { return _IOLPowerForExactEmmetropia ?? (_IOLPowerForExactEmmetropia = new DicomTableItem(0x00221121, "IOL Power For Exact Emmetropia", "IOLPowerForExactEmmetropia", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } 
				}
            }

    }
    

}
