/*
 * Exposes a fixed set of DICOM data-dictionary entries as static properties, one per keyword, each
 * returning a DicomTableItem that describes a single attribute. Each property builds its item on
 * first read, stores it in its own backing field, and returns that stored object on later reads,
 * so a caller pays construction cost only for the entries it touches. Items carry a numeric tag, a
 * display name, the keyword, a value representation from DicomLib.VR and two multiplicity numbers.
 * Properties sit in ascending tag order, but no code here depends on that order, since each entry
 * is reached by name.
 */
using System;


namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The null-coalescing assignment constructs the item only while the backing field is
            /// null, then keeps it, so every later read returns that same reference and comparisons
            /// by reference hold after the first access. The first argument is the DICOM tag packed
            /// with the group in the upper 16 bits: 1577269 is 0x00181135, group 0018 and element
            /// 1135. The final pair 1, -1 matches the standard's open-ended 1-n multiplicity.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem TableVerticalIncrement => _TableVerticalIncrement ?? (_TableVerticalIncrement = new DicomTableItem(1577269u, "Table Vertical Increment", "TableVerticalIncrement", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem TableLateralIncrement => _TableLateralIncrement ?? (_TableLateralIncrement = new DicomTableItem(1577270u, "Table Lateral Increment", "TableLateralIncrement", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem TableLongitudinalIncrement => _TableLongitudinalIncrement ?? (_TableLongitudinalIncrement = new DicomTableItem(1577271u, "Table Longitudinal Increment", "TableLongitudinalIncrement", DicomLib.VR.DS, 1, -1));
            /// <summary>
            /// The pair 1, 1 gives a minimum and maximum of one, matching the standard's
            /// single-value multiplicity. Every entry in this listing with that pair takes exactly
            /// one value, unlike the 1, -1 increments just above.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem TableAngle => _TableAngle ?? (_TableAngle = new DicomTableItem(1577272u, "Table Angle", "TableAngle", DicomLib.VR.DS, 1, 1));
            /// <summary>
            /// CS marks a coded-string representation. The display name is the spaced form and the
            /// third argument is the keyword, which is also the property name in each entry here.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem TableType => _TableType ?? (_TableType = new DicomTableItem(1577274u, "Table Type", "TableType", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RotationDirection => _RotationDirection ?? (_RotationDirection = new DicomTableItem(1577280u, "Rotation Direction", "RotationDirection", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem AngularPosition => _AngularPosition ?? (_AngularPosition = new DicomTableItem(1577281u, "Angular Position", "AngularPosition", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RadialPosition => _RadialPosition ?? (_RadialPosition = new DicomTableItem(1577282u, "Radial Position", "RadialPosition", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem ScanArc => _ScanArc ?? (_ScanArc = new DicomTableItem(1577283u, "Scan Arc", "ScanArc", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem AngularStep => _AngularStep ?? (_AngularStep = new DicomTableItem(1577284u, "Angular Step", "AngularStep", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CenterOfRotationOffset => _CenterOfRotationOffset ?? (_CenterOfRotationOffset = new DicomTableItem(1577285u, "Center of Rotation Offset", "CenterOfRotationOffset", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RotationOffset => _RotationOffset ?? (_RotationOffset = new DicomTableItem(1577286u, "Rotation Offset", "RotationOffset", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem FieldOfViewShape => _FieldOfViewShape ?? (_FieldOfViewShape = new DicomTableItem(1577287u, "Field of View Shape", "FieldOfViewShape", DicomLib.VR.CS, 1, 1));
            /// <summary>
            /// A pair of 1, 2 bounds the count between one and two values, the standard's 1-2
            /// multiplicity. The display name keeps the "(s)" from the dictionary text while the
            /// keyword drops the parentheses.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem FieldOfViewDimensions => _FieldOfViewDimensions ?? (_FieldOfViewDimensions = new DicomTableItem(1577289u, "Field of View Dimension(s)", "FieldOfViewDimensions", DicomLib.VR.IS, 1, 2));
            public static Welsario.Dicom.Lib.DicomTableItem ExposureTime => _ExposureTime ?? (_ExposureTime = new DicomTableItem(1577296u, "Exposure Time", "ExposureTime", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem XRayTubeCurrent => _XRayTubeCurrent ?? (_XRayTubeCurrent = new DicomTableItem(1577297u, "X-Ray Tube Current", "XRayTubeCurrent", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem Exposure => _Exposure ?? (_Exposure = new DicomTableItem(1577298u, "Exposure", "Exposure", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ExposureInuAs => _ExposureInuAs ?? (_ExposureInuAs = new DicomTableItem(1577299u, "Exposure in ВµAs", "ExposureInuAs", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// DS is a decimal string, used in this listing for measured quantities such as pulse
            /// widths, angles and forces. IS entries nearby hold integer strings instead.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem AveragePulseWidth => _AveragePulseWidth ?? (_AveragePulseWidth = new DicomTableItem(1577300u, "Average Pulse Width", "AveragePulseWidth", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RadiationSetting => _RadiationSetting ?? (_RadiationSetting = new DicomTableItem(1577301u, "Radiation Setting", "RadiationSetting", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RectificationType => _RectificationType ?? (_RectificationType = new DicomTableItem(1577302u, "Rectification Type", "RectificationType", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RadiationMode => _RadiationMode ?? (_RadiationMode = new DicomTableItem(1577306u, "Radiation Mode", "RadiationMode", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ImageAndFluoroscopyAreaDoseProduct => _ImageAndFluoroscopyAreaDoseProduct ?? (_ImageAndFluoroscopyAreaDoseProduct = new DicomTableItem(1577310u, "Image and Fluoroscopy Area Dose Product", "ImageAndFluoroscopyAreaDoseProduct", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem FilterType => _FilterType ?? (_FilterType = new DicomTableItem(1577312u, "Filter Type", "FilterType", DicomLib.VR.SH, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TypeOfFilters => _TypeOfFilters ?? (_TypeOfFilters = new DicomTableItem(1577313u, "Type of Filters", "TypeOfFilters", DicomLib.VR.LO, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem IntensifierSize => _IntensifierSize ?? (_IntensifierSize = new DicomTableItem(1577314u, "Intensifier Size", "IntensifierSize", DicomLib.VR.DS, 1, 1));
            /// <summary>
            /// Both bounds are 2, so the entry expects exactly two values, matching the standard's
            /// fixed multiplicity of 2 for this attribute.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem ImagerPixelSpacing => _ImagerPixelSpacing ?? (_ImagerPixelSpacing = new DicomTableItem(1577316u, "Imager Pixel Spacing", "ImagerPixelSpacing", DicomLib.VR.DS, 2, 2));
            public static Welsario.Dicom.Lib.DicomTableItem Grid => _Grid ?? (_Grid = new DicomTableItem(1577318u, "Grid", "Grid", DicomLib.VR.CS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem GeneratorPower => _GeneratorPower ?? (_GeneratorPower = new DicomTableItem(1577328u, "Generator Power", "GeneratorPower", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CollimatorGridName => _CollimatorGridName ?? (_CollimatorGridName = new DicomTableItem(1577344u, "Collimator/grid Name", "CollimatorGridName", DicomLib.VR.SH, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CollimatorType => _CollimatorType ?? (_CollimatorType = new DicomTableItem(1577345u, "Collimator Type", "CollimatorType", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem FocalDistance => _FocalDistance ?? (_FocalDistance = new DicomTableItem(1577346u, "Focal Distance", "FocalDistance", DicomLib.VR.IS, 1, 2));
            public static Welsario.Dicom.Lib.DicomTableItem XFocusCenter => _XFocusCenter ?? (_XFocusCenter = new DicomTableItem(1577347u, "X Focus Center", "XFocusCenter", DicomLib.VR.DS, 1, 2));
            public static Welsario.Dicom.Lib.DicomTableItem YFocusCenter => _YFocusCenter ?? (_YFocusCenter = new DicomTableItem(1577348u, "Y Focus Center", "YFocusCenter", DicomLib.VR.DS, 1, 2));
            public static Welsario.Dicom.Lib.DicomTableItem FocalSpots => _FocalSpots ?? (_FocalSpots = new DicomTableItem(1577360u, "Focal Spot(s)", "FocalSpots", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem AnodeTargetMaterial => _AnodeTargetMaterial ?? (_AnodeTargetMaterial = new DicomTableItem(1577361u, "Anode Target Material", "AnodeTargetMaterial", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem BodyPartThickness => _BodyPartThickness ?? (_BodyPartThickness = new DicomTableItem(1577376u, "Body Part Thickness", "BodyPartThickness", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CompressionForce => _CompressionForce ?? (_CompressionForce = new DicomTableItem(1577378u, "Compression Force", "CompressionForce", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PaddleDescription => _PaddleDescription ?? (_PaddleDescription = new DicomTableItem(1577380u, "Paddle Description", "PaddleDescription", DicomLib.VR.LO, 1, 1));
            /// <summary>
            /// The date and the time of last calibration take 1, -1 and may repeat, while the
            /// combined DateTime entry two lines below takes 1, 1. Code that pairs dates with times
            /// should not assume the three entries share a multiplicity.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem DateOfLastCalibration => _DateOfLastCalibration ?? (_DateOfLastCalibration = new DicomTableItem(1577472u, "Date of Last Calibration", "DateOfLastCalibration", DicomLib.VR.DA, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem TimeOfLastCalibration => _TimeOfLastCalibration ?? (_TimeOfLastCalibration = new DicomTableItem(1577473u, "Time of Last Calibration", "TimeOfLastCalibration", DicomLib.VR.TM, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem DateTimeOfLastCalibration => _DateTimeOfLastCalibration ?? (_DateTimeOfLastCalibration = new DicomTableItem(1577474u, "DateTime of Last Calibration", "DateTimeOfLastCalibration", DicomLib.VR.DT, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ConvolutionKernel => _ConvolutionKernel ?? (_ConvolutionKernel = new DicomTableItem(1577488u, "Convolution Kernel", "ConvolutionKernel", DicomLib.VR.SH, 1, -1));
            /// <summary>
            /// IS with 1, -1 allows any count of integer-string values from one upward, so a single
            /// value is as valid as a long list.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem UpperLowerPixelValues => _UpperLowerPixelValues ?? (_UpperLowerPixelValues = new DicomTableItem(1577536u, "Upper/Lower Pixel Values", "UpperLowerPixelValues", DicomLib.VR.IS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem ActualFrameDuration => _ActualFrameDuration ?? (_ActualFrameDuration = new DicomTableItem(1577538u, "Actual Frame Duration", "ActualFrameDuration", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CountRate => _CountRate ?? (_CountRate = new DicomTableItem(1577539u, "Count Rate", "CountRate", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// US_SS is used as it stands for this entry and for several others here that hold
            /// short binary numbers, such as the acquisition matrix and shutter presentation value.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem PreferredPlaybackSequencing => _PreferredPlaybackSequencing ?? (_PreferredPlaybackSequencing = new DicomTableItem(1577540u, "Preferred Playback Sequencing", "PreferredPlaybackSequencing", DicomLib.VR.US_SS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ReceiveCoilName => _ReceiveCoilName ?? (_ReceiveCoilName = new DicomTableItem(1577552u, "Receive Coil Name", "ReceiveCoilName", DicomLib.VR.SH, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TransmitCoilName => _TransmitCoilName ?? (_TransmitCoilName = new DicomTableItem(1577553u, "Transmit Coil Name", "TransmitCoilName", DicomLib.VR.SH, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PlateType => _PlateType ?? (_PlateType = new DicomTableItem(1577568u, "Plate Type", "PlateType", DicomLib.VR.SH, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PhosphorType => _PhosphorType ?? (_PhosphorType = new DicomTableItem(1577569u, "Phosphor Type", "PhosphorType", DicomLib.VR.LO, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ScanVelocity => _ScanVelocity ?? (_ScanVelocity = new DicomTableItem(1577728u, "Scan Velocity", "ScanVelocity", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem WholeBodyTechnique => _WholeBodyTechnique ?? (_WholeBodyTechnique = new DicomTableItem(1577729u, "Whole Body Technique", "WholeBodyTechnique", DicomLib.VR.CS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem ScanLength => _ScanLength ?? (_ScanLength = new DicomTableItem(1577730u, "Scan Length", "ScanLength", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// Both bounds are 4, so exactly four values are expected, matching the standard's
            /// multiplicity of 4 for this attribute.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem AcquisitionMatrix => _AcquisitionMatrix ?? (_AcquisitionMatrix = new DicomTableItem(1577744u, "Acquisition Matrix", "AcquisitionMatrix", DicomLib.VR.US_SS, 4, 4));
            public static Welsario.Dicom.Lib.DicomTableItem InPlanePhaseEncodingDirection => _InPlanePhaseEncodingDirection ?? (_InPlanePhaseEncodingDirection = new DicomTableItem(1577746u, "In-plane Phase Encoding Direction", "InPlanePhaseEncodingDirection", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem FlipAngle => _FlipAngle ?? (_FlipAngle = new DicomTableItem(1577748u, "Flip Angle", "FlipAngle", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem VariableFlipAngleFlag => _VariableFlipAngleFlag ?? (_VariableFlipAngleFlag = new DicomTableItem(1577749u, "Variable Flip Angle Flag", "VariableFlipAngleFlag", DicomLib.VR.CS, 1, 1));
            /// <summary>
            /// Here the display name, keyword and property name are all the same three letters, so
            /// code that derives one form from another needs no special case for this entry.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem SAR => _SAR ?? (_SAR = new DicomTableItem(1577750u, "SAR", "SAR", DicomLib.VR.DS, 1, 1));
            /// <summary>
            /// The property name starts with a lower-case letter because it matches the keyword
            /// string exactly. The display name "dB/dt" contains a slash that the keyword omits, so
            /// the two strings are not interchangeable as lookup keys.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem dBdt => _dBdt ?? (_dBdt = new DicomTableItem(1577752u, "dB/dt", "dBdt", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem AcquisitionDeviceProcessingDescription => _AcquisitionDeviceProcessingDescription ?? (_AcquisitionDeviceProcessingDescription = new DicomTableItem(1577984u, "Acquisition Device Processing Description", "AcquisitionDeviceProcessingDescription", DicomLib.VR.LO, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem AcquisitionDeviceProcessingCode => _AcquisitionDeviceProcessingCode ?? (_AcquisitionDeviceProcessingCode = new DicomTableItem(1577985u, "Acquisition Device Processing Code", "AcquisitionDeviceProcessingCode", DicomLib.VR.LO, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CassetteOrientation => _CassetteOrientation ?? (_CassetteOrientation = new DicomTableItem(1577986u, "Cassette Orientation", "CassetteOrientation", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem CassetteSize => _CassetteSize ?? (_CassetteSize = new DicomTableItem(1577987u, "Cassette Size", "CassetteSize", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ExposuresOnPlate => _ExposuresOnPlate ?? (_ExposuresOnPlate = new DicomTableItem(1577988u, "Exposures on Plate", "ExposuresOnPlate", DicomLib.VR.US_SS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem RelativeXRayExposure => _RelativeXRayExposure ?? (_RelativeXRayExposure = new DicomTableItem(1577989u, "Relative X-Ray Exposure", "RelativeXRayExposure", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// Tags jump from 1577989 (0x00181405) to 1578001 (0x00181411), since the listing
            /// covers only the elements it defines. Entries are reached by property name, so these
            /// gaps do not matter to callers.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem ExposureIndex => _ExposureIndex ?? (_ExposureIndex = new DicomTableItem(1578001u, "Exposure Index", "ExposureIndex", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TargetExposureIndex => _TargetExposureIndex ?? (_TargetExposureIndex = new DicomTableItem(1578002u, "Target Exposure Index", "TargetExposureIndex", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem DeviationIndex => _DeviationIndex ?? (_DeviationIndex = new DicomTableItem(1578003u, "Deviation Index", "DeviationIndex", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ColumnAngulation => _ColumnAngulation ?? (_ColumnAngulation = new DicomTableItem(1578064u, "Column Angulation", "ColumnAngulation", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TomoLayerHeight => _TomoLayerHeight ?? (_TomoLayerHeight = new DicomTableItem(1578080u, "Tomo Layer Height", "TomoLayerHeight", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TomoAngle => _TomoAngle ?? (_TomoAngle = new DicomTableItem(1578096u, "Tomo Angle", "TomoAngle", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TomoTime => _TomoTime ?? (_TomoTime = new DicomTableItem(1578112u, "Tomo Time", "TomoTime", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TomoType => _TomoType ?? (_TomoType = new DicomTableItem(1578128u, "Tomo Type", "TomoType", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem TomoClass => _TomoClass ?? (_TomoClass = new DicomTableItem(1578129u, "Tomo Class", "TomoClass", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem NumberOfTomosynthesisSourceImages => _NumberOfTomosynthesisSourceImages ?? (_NumberOfTomosynthesisSourceImages = new DicomTableItem(1578133u, "Number of Tomosynthesis Source Images", "NumberOfTomosynthesisSourceImages", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PositionerMotion => _PositionerMotion ?? (_PositionerMotion = new DicomTableItem(1578240u, "Positioner Motion", "PositionerMotion", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PositionerType => _PositionerType ?? (_PositionerType = new DicomTableItem(1578248u, "Positioner Type", "PositionerType", DicomLib.VR.CS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PositionerPrimaryAngle => _PositionerPrimaryAngle ?? (_PositionerPrimaryAngle = new DicomTableItem(1578256u, "Positioner Primary Angle", "PositionerPrimaryAngle", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PositionerSecondaryAngle => _PositionerSecondaryAngle ?? (_PositionerSecondaryAngle = new DicomTableItem(1578257u, "Positioner Secondary Angle", "PositionerSecondaryAngle", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem PositionerPrimaryAngleIncrement => _PositionerPrimaryAngleIncrement ?? (_PositionerPrimaryAngleIncrement = new DicomTableItem(1578272u, "Positioner Primary Angle Increment", "PositionerPrimaryAngleIncrement", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem PositionerSecondaryAngleIncrement => _PositionerSecondaryAngleIncrement ?? (_PositionerSecondaryAngleIncrement = new DicomTableItem(1578273u, "Positioner Secondary Angle Increment", "PositionerSecondaryAngleIncrement", DicomLib.VR.DS, 1, -1));
            public static Welsario.Dicom.Lib.DicomTableItem DetectorPrimaryAngle => _DetectorPrimaryAngle ?? (_DetectorPrimaryAngle = new DicomTableItem(1578288u, "Detector Primary Angle", "DetectorPrimaryAngle", DicomLib.VR.DS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem DetectorSecondaryAngle => _DetectorSecondaryAngle ?? (_DetectorSecondaryAngle = new DicomTableItem(1578289u, "Detector Secondary Angle", "DetectorSecondaryAngle", DicomLib.VR.DS, 1, 1));
            /// <summary>
            /// The pair 1, 3 allows one to three values, matching the standard's 1-3 multiplicity.
            /// Collimator Shape below uses the same bounds.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem ShutterShape => _ShutterShape ?? (_ShutterShape = new DicomTableItem(1578496u, "Shutter Shape", "ShutterShape", DicomLib.VR.CS, 1, 3));
            public static Welsario.Dicom.Lib.DicomTableItem ShutterLeftVerticalEdge => _ShutterLeftVerticalEdge ?? (_ShutterLeftVerticalEdge = new DicomTableItem(1578498u, "Shutter Left Vertical Edge", "ShutterLeftVerticalEdge", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ShutterRightVerticalEdge => _ShutterRightVerticalEdge ?? (_ShutterRightVerticalEdge = new DicomTableItem(1578500u, "Shutter Right Vertical Edge", "ShutterRightVerticalEdge", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ShutterUpperHorizontalEdge => _ShutterUpperHorizontalEdge ?? (_ShutterUpperHorizontalEdge = new DicomTableItem(1578502u, "Shutter Upper Horizontal Edge", "ShutterUpperHorizontalEdge", DicomLib.VR.IS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ShutterLowerHorizontalEdge => _ShutterLowerHorizontalEdge ?? (_ShutterLowerHorizontalEdge = new DicomTableItem(1578504u, "Shutter Lower Horizontal Edge", "ShutterLowerHorizontalEdge", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// IS with both bounds at 2 expects exactly two integer values, where the standard
            /// describes the pair as a row and a column.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem CenterOfCircularShutter => _CenterOfCircularShutter ?? (_CenterOfCircularShutter = new DicomTableItem(1578512u, "Center of Circular Shutter", "CenterOfCircularShutter", DicomLib.VR.IS, 2, 2));
            public static Welsario.Dicom.Lib.DicomTableItem RadiusOfCircularShutter => _RadiusOfCircularShutter ?? (_RadiusOfCircularShutter = new DicomTableItem(1578514u, "Radius of Circular Shutter", "RadiusOfCircularShutter", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// The pair 2, -2 matches the standard's 2-2n multiplicity, with two as the minimum and
            /// open-ended growth in pairs, such as 2, 4 or 6 values. It is the only entry in this
            /// listing whose maximum is -2.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem VerticesOfThePolygonalShutter => _VerticesOfThePolygonalShutter ?? (_VerticesOfThePolygonalShutter = new DicomTableItem(1578528u, "Vertices of the Polygonal Shutter", "VerticesOfThePolygonalShutter", DicomLib.VR.IS, 2, -2));
            public static Welsario.Dicom.Lib.DicomTableItem ShutterPresentationValue => _ShutterPresentationValue ?? (_ShutterPresentationValue = new DicomTableItem(1578530u, "Shutter Presentation Value", "ShutterPresentationValue", DicomLib.VR.US_SS, 1, 1));
            public static Welsario.Dicom.Lib.DicomTableItem ShutterOverlayGroup => _ShutterOverlayGroup ?? (_ShutterOverlayGroup = new DicomTableItem(1578531u, "Shutter Overlay Group", "ShutterOverlayGroup", DicomLib.VR.US_SS, 1, 1));
            /// <summary>
            /// Both bounds are 3, so exactly three values are expected, matching the standard's
            /// three-component CIELab color value.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem ShutterPresentationColorCIELabValue => _ShutterPresentationColorCIELabValue ?? (_ShutterPresentationColorCIELabValue = new DicomTableItem(1578532u, "Shutter Presentation Color CIELab Value", "ShutterPresentationColorCIELabValue", DicomLib.VR.US_SS, 3, 3));
            /// <summary>
            /// The collimator entries repeat the shutter pattern above: a CS shape with 1, 3
            /// multiplicity followed by single IS edge positions. Their tags sit in the 0x00181700
            /// range, after the shutter tags in the 0x00181600 range.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem CollimatorShape => _CollimatorShape ?? (_CollimatorShape = new DicomTableItem(1578752u, "Collimator Shape", "CollimatorShape", DicomLib.VR.CS, 1, 3));
            public static Welsario.Dicom.Lib.DicomTableItem CollimatorLeftVerticalEdge => _CollimatorLeftVerticalEdge ?? (_CollimatorLeftVerticalEdge = new DicomTableItem(1578754u, "Collimator Left Vertical Edge", "CollimatorLeftVerticalEdge", DicomLib.VR.IS, 1, 1));
            /// <summary>
            /// This is the last entry in the listing and follows the same lazy pattern as the rest.
            /// A new entry needs its own backing field, because two properties sharing a field
            /// would return each other's cached item.
            /// </summary>
            public static Welsario.Dicom.Lib.DicomTableItem CollimatorRightVerticalEdge => _CollimatorRightVerticalEdge ?? (_CollimatorRightVerticalEdge = new DicomTableItem(1578756u, "Collimator Right Vertical Edge", "CollimatorRightVerticalEdge", DicomLib.VR.IS, 1, 1));
        }
    }
}
