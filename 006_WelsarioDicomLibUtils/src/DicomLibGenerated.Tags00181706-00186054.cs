using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Lib.Utils {
    internal partial class DicomLibGenerated {
        /// <summary>
        /// Handy dictionary item createions by a keyword.
        /// </summary>
        public static partial class ItemByKeyword {
            /// <summary>
            /// Collimator Upper Horizontal Edge (00181706) IS
            /// </summary>
            public static DicomTableItem CollimatorUpperHorizontalEdge { get { return _CollimatorUpperHorizontalEdge ?? (_CollimatorUpperHorizontalEdge = new DicomTableItem(0x00181706, "Collimator Upper Horizontal Edge", "CollimatorUpperHorizontalEdge", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Collimator Lower Horizontal Edge (00181708) IS
            /// </summary>
            public static DicomTableItem CollimatorLowerHorizontalEdge { get { return _CollimatorLowerHorizontalEdge ?? (_CollimatorLowerHorizontalEdge = new DicomTableItem(0x00181708, "Collimator Lower Horizontal Edge", "CollimatorLowerHorizontalEdge", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Center of Circular Collimator (00181710) IS
            /// </summary>
            public static DicomTableItem CenterOfCircularCollimator { get { return _CenterOfCircularCollimator ?? (_CenterOfCircularCollimator = new DicomTableItem(0x00181710, "Center of Circular Collimator", "CenterOfCircularCollimator", DicomLib.VR.IS, 2, 2, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Radius of Circular Collimator (00181712) IS
            /// </summary>
            public static DicomTableItem RadiusOfCircularCollimator { get { return _RadiusOfCircularCollimator ?? (_RadiusOfCircularCollimator = new DicomTableItem(0x00181712, "Radius of Circular Collimator", "RadiusOfCircularCollimator", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Vertices of the Polygonal Collimator (00181720) IS
            /// </summary>
            public static DicomTableItem VerticesOfThePolygonalCollimator { get { return _VerticesOfThePolygonalCollimator ?? (_VerticesOfThePolygonalCollimator = new DicomTableItem(0x00181720, "Vertices of the Polygonal Collimator", "VerticesOfThePolygonalCollimator", DicomLib.VR.IS, 2, -2, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Acquisition Time Synchronized (00181800) CS
            /// </summary>
            public static DicomTableItem AcquisitionTimeSynchronized { get { return _AcquisitionTimeSynchronized ?? (_AcquisitionTimeSynchronized = new DicomTableItem(0x00181800, "Acquisition Time Synchronized", "AcquisitionTimeSynchronized", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Time Source (00181801) SH
            /// </summary>
            public static DicomTableItem TimeSource { get { return _TimeSource ?? (_TimeSource = new DicomTableItem(0x00181801, "Time Source", "TimeSource", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Time Distribution Protocol (00181802) CS
            /// </summary>
            public static DicomTableItem TimeDistributionProtocol { get { return _TimeDistributionProtocol ?? (_TimeDistributionProtocol = new DicomTableItem(0x00181802, "Time Distribution Protocol", "TimeDistributionProtocol", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// NTP Source Address (00181803) LO
            /// </summary>
            public static DicomTableItem NTPSourceAddress { get { return _NTPSourceAddress ?? (_NTPSourceAddress = new DicomTableItem(0x00181803, "NTP Source Address", "NTPSourceAddress", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Page Number Vector (00182001) IS
            /// </summary>
            public static DicomTableItem PageNumberVector { get { return _PageNumberVector ?? (_PageNumberVector = new DicomTableItem(0x00182001, "Page Number Vector", "PageNumberVector", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Frame Label Vector (00182002) SH
            /// </summary>
            public static DicomTableItem FrameLabelVector { get { return _FrameLabelVector ?? (_FrameLabelVector = new DicomTableItem(0x00182002, "Frame Label Vector", "FrameLabelVector", DicomLib.VR.SH, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Frame Primary Angle Vector (00182003) DS
            /// </summary>
            public static DicomTableItem FramePrimaryAngleVector { get { return _FramePrimaryAngleVector ?? (_FramePrimaryAngleVector = new DicomTableItem(0x00182003, "Frame Primary Angle Vector", "FramePrimaryAngleVector", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Frame Secondary Angle Vector (00182004) DS
            /// </summary>
            public static DicomTableItem FrameSecondaryAngleVector { get { return _FrameSecondaryAngleVector ?? (_FrameSecondaryAngleVector = new DicomTableItem(0x00182004, "Frame Secondary Angle Vector", "FrameSecondaryAngleVector", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Slice Location Vector (00182005) DS
            /// </summary>
            public static DicomTableItem SliceLocationVector { get { return _SliceLocationVector ?? (_SliceLocationVector = new DicomTableItem(0x00182005, "Slice Location Vector", "SliceLocationVector", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Display Window Label Vector (00182006) SH
            /// </summary>
            public static DicomTableItem DisplayWindowLabelVector { get { return _DisplayWindowLabelVector ?? (_DisplayWindowLabelVector = new DicomTableItem(0x00182006, "Display Window Label Vector", "DisplayWindowLabelVector", DicomLib.VR.SH, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Nominal Scanned Pixel Spacing (00182010) DS
            /// </summary>
            public static DicomTableItem NominalScannedPixelSpacing { get { return _NominalScannedPixelSpacing ?? (_NominalScannedPixelSpacing = new DicomTableItem(0x00182010, "Nominal Scanned Pixel Spacing", "NominalScannedPixelSpacing", DicomLib.VR.DS, 2, 2, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Digitizing Device Transport Direction (00182020) CS
            /// </summary>
            public static DicomTableItem DigitizingDeviceTransportDirection { get { return _DigitizingDeviceTransportDirection ?? (_DigitizingDeviceTransportDirection = new DicomTableItem(0x00182020, "Digitizing Device Transport Direction", "DigitizingDeviceTransportDirection", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Rotation of Scanned Film (00182030) DS
            /// </summary>
            public static DicomTableItem RotationOfScannedFilm { get { return _RotationOfScannedFilm ?? (_RotationOfScannedFilm = new DicomTableItem(0x00182030, "Rotation of Scanned Film", "RotationOfScannedFilm", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Biopsy Target Sequence (00182041) SQ
            /// </summary>
            public static DicomTableItem BiopsyTargetSequence { get { return _BiopsyTargetSequence ?? (_BiopsyTargetSequence = new DicomTableItem(0x00182041, "Biopsy Target Sequence", "BiopsyTargetSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Target UID (00182042) UI
            /// </summary>
            public static DicomTableItem TargetUID { get { return _TargetUID ?? (_TargetUID = new DicomTableItem(0x00182042, "Target UID", "TargetUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Localizing Cursor Position (00182043) FL
            /// </summary>
            public static DicomTableItem LocalizingCursorPosition { get { return _LocalizingCursorPosition ?? (_LocalizingCursorPosition = new DicomTableItem(0x00182043, "Localizing Cursor Position", "LocalizingCursorPosition", DicomLib.VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Calculated Target Position (00182044) FL
            /// </summary>
            public static DicomTableItem CalculatedTargetPosition { get { return _CalculatedTargetPosition ?? (_CalculatedTargetPosition = new DicomTableItem(0x00182044, "Calculated Target Position", "CalculatedTargetPosition", DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Target Label (00182045) SH
            /// </summary>
            public static DicomTableItem TargetLabel { get { return _TargetLabel ?? (_TargetLabel = new DicomTableItem(0x00182045, "Target Label", "TargetLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Displayed Z Value (00182046) FL
            /// </summary>
            public static DicomTableItem DisplayedZValue { get { return _DisplayedZValue ?? (_DisplayedZValue = new DicomTableItem(0x00182046, "Displayed Z Value", "DisplayedZValue", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// IVUS Acquisition (00183100) CS
            /// </summary>
            public static DicomTableItem IVUSAcquisition { get { return _IVUSAcquisition ?? (_IVUSAcquisition = new DicomTableItem(0x00183100, "IVUS Acquisition", "IVUSAcquisition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// IVUS Pullback Rate (00183101) DS
            /// </summary>
            public static DicomTableItem IVUSPullbackRate { get { return _IVUSPullbackRate ?? (_IVUSPullbackRate = new DicomTableItem(0x00183101, "IVUS Pullback Rate", "IVUSPullbackRate", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// IVUS Gated Rate (00183102) DS
            /// </summary>
            public static DicomTableItem IVUSGatedRate { get { return _IVUSGatedRate ?? (_IVUSGatedRate = new DicomTableItem(0x00183102, "IVUS Gated Rate", "IVUSGatedRate", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// IVUS Pullback Start Frame Number (00183103) IS
            /// </summary>
            public static DicomTableItem IVUSPullbackStartFrameNumber { get { return _IVUSPullbackStartFrameNumber ?? (_IVUSPullbackStartFrameNumber = new DicomTableItem(0x00183103, "IVUS Pullback Start Frame Number", "IVUSPullbackStartFrameNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// IVUS Pullback Stop Frame Number (00183104) IS
            /// </summary>
            public static DicomTableItem IVUSPullbackStopFrameNumber { get { return _IVUSPullbackStopFrameNumber ?? (_IVUSPullbackStopFrameNumber = new DicomTableItem(0x00183104, "IVUS Pullback Stop Frame Number", "IVUSPullbackStopFrameNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Lesion Number (00183105) IS
            /// </summary>
            public static DicomTableItem LesionNumber { get { return _LesionNumber ?? (_LesionNumber = new DicomTableItem(0x00183105, "Lesion Number", "LesionNumber", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Acquisition Comments (00184000) LT
            /// </summary>
            public static DicomTableItem AcquisitionComments { get { return _AcquisitionComments ?? (_AcquisitionComments = new DicomTableItem(0x00184000, "Acquisition Comments", "AcquisitionComments", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Output Power (00185000) SH
            /// </summary>
            public static DicomTableItem OutputPower { get { return _OutputPower ?? (_OutputPower = new DicomTableItem(0x00185000, "Output Power", "OutputPower", DicomLib.VR.SH, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Transducer Data (00185010) LO
            /// </summary>
            public static DicomTableItem TransducerData { get { return _TransducerData ?? (_TransducerData = new DicomTableItem(0x00185010, "Transducer Data", "TransducerData", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Focus Depth (00185012) DS
            /// </summary>
            public static DicomTableItem FocusDepth { get { return _FocusDepth ?? (_FocusDepth = new DicomTableItem(0x00185012, "Focus Depth", "FocusDepth", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Processing Function (00185020) LO
            /// </summary>
            public static DicomTableItem ProcessingFunction { get { return _ProcessingFunction ?? (_ProcessingFunction = new DicomTableItem(0x00185020, "Processing Function", "ProcessingFunction", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Post-processing Function (00185021) LO
            /// </summary>
            public static DicomTableItem PostprocessingFunction { get { return _PostprocessingFunction ?? (_PostprocessingFunction = new DicomTableItem(0x00185021, "Postprocessing Function", "PostprocessingFunction", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Mechanical Index (00185022) DS
            /// </summary>
            public static DicomTableItem MechanicalIndex { get { return _MechanicalIndex ?? (_MechanicalIndex = new DicomTableItem(0x00185022, "Mechanical Index", "MechanicalIndex", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Bone Thermal Index (00185024) DS
            /// </summary>
            public static DicomTableItem BoneThermalIndex { get { return _BoneThermalIndex ?? (_BoneThermalIndex = new DicomTableItem(0x00185024, "Bone Thermal Index", "BoneThermalIndex", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Cranial Thermal Index (00185026) DS
            /// </summary>
            public static DicomTableItem CranialThermalIndex { get { return _CranialThermalIndex ?? (_CranialThermalIndex = new DicomTableItem(0x00185026, "Cranial Thermal Index", "CranialThermalIndex", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Soft Tissue Thermal Index (00185027) DS
            /// </summary>
            public static DicomTableItem SoftTissueThermalIndex { get { return _SoftTissueThermalIndex ?? (_SoftTissueThermalIndex = new DicomTableItem(0x00185027, "Soft Tissue Thermal Index", "SoftTissueThermalIndex", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Soft Tissue-focus Thermal Index (00185028) DS
            /// </summary>
            public static DicomTableItem SoftTissueFocusThermalIndex { get { return _SoftTissueFocusThermalIndex ?? (_SoftTissueFocusThermalIndex = new DicomTableItem(0x00185028, "Soft Tissue-focus Thermal Index", "SoftTissueFocusThermalIndex", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Soft Tissue-surface Thermal Index (00185029) DS
            /// </summary>
            public static DicomTableItem SoftTissueSurfaceThermalIndex { get { return _SoftTissueSurfaceThermalIndex ?? (_SoftTissueSurfaceThermalIndex = new DicomTableItem(0x00185029, "Soft Tissue-surface Thermal Index", "SoftTissueSurfaceThermalIndex", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Dynamic Range (00185030) DS
            /// </summary>
            public static DicomTableItem DynamicRange { get { return _DynamicRange ?? (_DynamicRange = new DicomTableItem(0x00185030, "Dynamic Range", "DynamicRange", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Total Gain (00185040) DS
            /// </summary>
            public static DicomTableItem TotalGain { get { return _TotalGain ?? (_TotalGain = new DicomTableItem(0x00185040, "Total Gain", "TotalGain", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Depth of Scan Field (00185050) IS
            /// </summary>
            public static DicomTableItem DepthOfScanField { get { return _DepthOfScanField ?? (_DepthOfScanField = new DicomTableItem(0x00185050, "Depth of Scan Field", "DepthOfScanField", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Patient Position (00185100) CS
            /// </summary>
            public static DicomTableItem PatientPosition { get { return _PatientPosition ?? (_PatientPosition = new DicomTableItem(0x00185100, "Patient Position", "PatientPosition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// View Position (00185101) CS
            /// </summary>
            public static DicomTableItem ViewPosition { get { return _ViewPosition ?? (_ViewPosition = new DicomTableItem(0x00185101, "View Position", "ViewPosition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Projection Eponymous Name Code Sequence (00185104) SQ
            /// </summary>
            public static DicomTableItem ProjectionEponymousNameCodeSequence { get { return _ProjectionEponymousNameCodeSequence ?? (_ProjectionEponymousNameCodeSequence = new DicomTableItem(0x00185104, "Projection Eponymous Name Code Sequence", "ProjectionEponymousNameCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Image Transformation Matrix (00185210) DS
            /// </summary>
            public static DicomTableItem ImageTransformationMatrix { get { return _ImageTransformationMatrix ?? (_ImageTransformationMatrix = new DicomTableItem(0x00185210, "Image Transformation Matrix", "ImageTransformationMatrix", DicomLib.VR.DS, 6, 6, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Image Translation Vector (00185212) DS
            /// </summary>
            public static DicomTableItem ImageTranslationVector { get { return _ImageTranslationVector ?? (_ImageTranslationVector = new DicomTableItem(0x00185212, "Image Translation Vector", "ImageTranslationVector", DicomLib.VR.DS, 3, 3, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Sensitivity (00186000) DS
            /// </summary>
            public static DicomTableItem Sensitivity { get { return _Sensitivity ?? (_Sensitivity = new DicomTableItem(0x00186000, "Sensitivity", "Sensitivity", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Sequence of Ultrasound Regions (00186011) SQ
            /// </summary>
            public static DicomTableItem SequenceOfUltrasoundRegions { get { return _SequenceOfUltrasoundRegions ?? (_SequenceOfUltrasoundRegions = new DicomTableItem(0x00186011, "Sequence of Ultrasound Regions", "SequenceOfUltrasoundRegions", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Spatial Format (00186012) US
            /// </summary>
            public static DicomTableItem RegionSpatialFormat { get { return _RegionSpatialFormat ?? (_RegionSpatialFormat = new DicomTableItem(0x00186012, "Region Spatial Format", "RegionSpatialFormat", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Data Type (00186014) US
            /// </summary>
            public static DicomTableItem RegionDataType { get { return _RegionDataType ?? (_RegionDataType = new DicomTableItem(0x00186014, "Region Data Type", "RegionDataType", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Flags (00186016) UL
            /// </summary>
            public static DicomTableItem RegionFlags { get { return _RegionFlags ?? (_RegionFlags = new DicomTableItem(0x00186016, "Region Flags", "RegionFlags", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Location Min X0 (00186018) UL
            /// </summary>
            public static DicomTableItem RegionLocationMinX0 { get { return _RegionLocationMinX0 ?? (_RegionLocationMinX0 = new DicomTableItem(0x00186018, "Region Location Min X0", "RegionLocationMinX0", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Location Min Y0 (0018601A) UL
            /// </summary>
            public static DicomTableItem RegionLocationMinY0 { get { return _RegionLocationMinY0 ?? (_RegionLocationMinY0 = new DicomTableItem(0x0018601A, "Region Location Min Y0", "RegionLocationMinY0", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Location Max X1 (0018601C) UL
            /// </summary>
            public static DicomTableItem RegionLocationMaxX1 { get { return _RegionLocationMaxX1 ?? (_RegionLocationMaxX1 = new DicomTableItem(0x0018601C, "Region Location Max X1", "RegionLocationMaxX1", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Region Location Max Y1 (0018601E) UL
            /// </summary>
            public static DicomTableItem RegionLocationMaxY1 { get { return _RegionLocationMaxY1 ?? (_RegionLocationMaxY1 = new DicomTableItem(0x0018601E, "Region Location Max Y1", "RegionLocationMaxY1", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Reference Pixel X0 (00186020) SL
            /// </summary>
            public static DicomTableItem ReferencePixelX0 { get { return _ReferencePixelX0 ?? (_ReferencePixelX0 = new DicomTableItem(0x00186020, "Reference Pixel X0", "ReferencePixelX0", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Reference Pixel Y0 (00186022) SL
            /// </summary>
            public static DicomTableItem ReferencePixelY0 { get { return _ReferencePixelY0 ?? (_ReferencePixelY0 = new DicomTableItem(0x00186022, "Reference Pixel Y0", "ReferencePixelY0", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Physical Units X Direction (00186024) US
            /// </summary>
            public static DicomTableItem PhysicalUnitsXDirection { get { return _PhysicalUnitsXDirection ?? (_PhysicalUnitsXDirection = new DicomTableItem(0x00186024, "Physical Units X Direction", "PhysicalUnitsXDirection", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Physical Units Y Direction (00186026) US
            /// </summary>
            public static DicomTableItem PhysicalUnitsYDirection { get { return _PhysicalUnitsYDirection ?? (_PhysicalUnitsYDirection = new DicomTableItem(0x00186026, "Physical Units Y Direction", "PhysicalUnitsYDirection", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Reference Pixel Physical Value X (00186028) FD
            /// </summary>
            public static DicomTableItem ReferencePixelPhysicalValueX { get { return _ReferencePixelPhysicalValueX ?? (_ReferencePixelPhysicalValueX = new DicomTableItem(0x00186028, "Reference Pixel Physical Value X", "ReferencePixelPhysicalValueX", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Reference Pixel Physical Value Y (0018602A) FD
            /// </summary>
            public static DicomTableItem ReferencePixelPhysicalValueY { get { return _ReferencePixelPhysicalValueY ?? (_ReferencePixelPhysicalValueY = new DicomTableItem(0x0018602A, "Reference Pixel Physical Value Y", "ReferencePixelPhysicalValueY", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Physical Delta X (0018602C) FD
            /// </summary>
            public static DicomTableItem PhysicalDeltaX { get { return _PhysicalDeltaX ?? (_PhysicalDeltaX = new DicomTableItem(0x0018602C, "Physical Delta X", "PhysicalDeltaX", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Physical Delta Y (0018602E) FD
            /// </summary>
            public static DicomTableItem PhysicalDeltaY { get { return _PhysicalDeltaY ?? (_PhysicalDeltaY = new DicomTableItem(0x0018602E, "Physical Delta Y", "PhysicalDeltaY", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Transducer Frequency (00186030) UL
            /// </summary>
            public static DicomTableItem TransducerFrequency { get { return _TransducerFrequency ?? (_TransducerFrequency = new DicomTableItem(0x00186030, "Transducer Frequency", "TransducerFrequency", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Transducer Type (00186031) CS
            /// </summary>
            public static DicomTableItem TransducerType { get { return _TransducerType ?? (_TransducerType = new DicomTableItem(0x00186031, "Transducer Type", "TransducerType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pulse Repetition Frequency (00186032) UL
            /// </summary>
            public static DicomTableItem PulseRepetitionFrequency { get { return _PulseRepetitionFrequency ?? (_PulseRepetitionFrequency = new DicomTableItem(0x00186032, "Pulse Repetition Frequency", "PulseRepetitionFrequency", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Doppler Correction Angle (00186034) FD
            /// </summary>
            public static DicomTableItem DopplerCorrectionAngle { get { return _DopplerCorrectionAngle ?? (_DopplerCorrectionAngle = new DicomTableItem(0x00186034, "Doppler Correction Angle", "DopplerCorrectionAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Steering Angle (00186036) FD
            /// </summary>
            public static DicomTableItem SteeringAngle { get { return _SteeringAngle ?? (_SteeringAngle = new DicomTableItem(0x00186036, "Steering Angle", "SteeringAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Doppler Sample Volume X Position (Retired) (00186038) UL Retired
            /// </summary>
            public static DicomTableItem DopplerSampleVolumeXPositionRetired { get { return _DopplerSampleVolumeXPositionRetired ?? (_DopplerSampleVolumeXPositionRetired = new DicomTableItem(0x00186038, "Doppler Sample Volume X Position (Retired)", "DopplerSampleVolumeXPositionRetired", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Doppler Sample Volume X Position (00186039) SL
            /// </summary>
            public static DicomTableItem DopplerSampleVolumeXPosition { get { return _DopplerSampleVolumeXPosition ?? (_DopplerSampleVolumeXPosition = new DicomTableItem(0x00186039, "Doppler Sample Volume X Position", "DopplerSampleVolumeXPosition", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Doppler Sample Volume Y Position (Retired) (0018603A) UL Retired
            /// </summary>
            public static DicomTableItem DopplerSampleVolumeYPositionRetired { get { return _DopplerSampleVolumeYPositionRetired ?? (_DopplerSampleVolumeYPositionRetired = new DicomTableItem(0x0018603A, "Doppler Sample Volume Y Position (Retired)", "DopplerSampleVolumeYPositionRetired", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Doppler Sample Volume Y Position (0018603B) SL
            /// </summary>
            public static DicomTableItem DopplerSampleVolumeYPosition { get { return _DopplerSampleVolumeYPosition ?? (_DopplerSampleVolumeYPosition = new DicomTableItem(0x0018603B, "Doppler Sample Volume Y Position", "DopplerSampleVolumeYPosition", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position X0 (Retired) (0018603C) UL Retired
            /// </summary>
            public static DicomTableItem TMLinePositionX0Retired { get { return _TMLinePositionX0Retired ?? (_TMLinePositionX0Retired = new DicomTableItem(0x0018603C, "TM-Line Position X0 (Retired)", "TMLinePositionX0Retired", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position X0 (0018603D) SL
            /// </summary>
            public static DicomTableItem TMLinePositionX0 { get { return _TMLinePositionX0 ?? (_TMLinePositionX0 = new DicomTableItem(0x0018603D, "TM-Line Position X0", "TMLinePositionX0", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position Y0 (Retired) (0018603E) UL Retired
            /// </summary>
            public static DicomTableItem TMLinePositionY0Retired { get { return _TMLinePositionY0Retired ?? (_TMLinePositionY0Retired = new DicomTableItem(0x0018603E, "TM-Line Position Y0 (Retired)", "TMLinePositionY0Retired", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position Y0 (0018603F) SL
            /// </summary>
            public static DicomTableItem TMLinePositionY0 { get { return _TMLinePositionY0 ?? (_TMLinePositionY0 = new DicomTableItem(0x0018603F, "TM-Line Position Y0", "TMLinePositionY0", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position X1 (Retired) (00186040) UL Retired
            /// </summary>
            public static DicomTableItem TMLinePositionX1Retired { get { return _TMLinePositionX1Retired ?? (_TMLinePositionX1Retired = new DicomTableItem(0x00186040, "TM-Line Position X1 (Retired)", "TMLinePositionX1Retired", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position X1 (00186041) SL
            /// </summary>
            public static DicomTableItem TMLinePositionX1 { get { return _TMLinePositionX1 ?? (_TMLinePositionX1 = new DicomTableItem(0x00186041, "TM-Line Position X1", "TMLinePositionX1", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position Y1 (Retired) (00186042) UL Retired
            /// </summary>
            public static DicomTableItem TMLinePositionY1Retired { get { return _TMLinePositionY1Retired ?? (_TMLinePositionY1Retired = new DicomTableItem(0x00186042, "TM-Line Position Y1 (Retired)", "TMLinePositionY1Retired", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// TM-Line Position Y1 (00186043) SL
            /// </summary>
            public static DicomTableItem TMLinePositionY1 { get { return _TMLinePositionY1 ?? (_TMLinePositionY1 = new DicomTableItem(0x00186043, "TM-Line Position Y1", "TMLinePositionY1", DicomLib.VR.SL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pixel Component Organization (00186044) US
            /// </summary>
            public static DicomTableItem PixelComponentOrganization { get { return _PixelComponentOrganization ?? (_PixelComponentOrganization = new DicomTableItem(0x00186044, "Pixel Component Organization", "PixelComponentOrganization", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pixel Component Mask (00186046) UL
            /// </summary>
            public static DicomTableItem PixelComponentMask { get { return _PixelComponentMask ?? (_PixelComponentMask = new DicomTableItem(0x00186046, "Pixel Component Mask", "PixelComponentMask", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pixel Component Range Start (00186048) UL
            /// </summary>
            public static DicomTableItem PixelComponentRangeStart { get { return _PixelComponentRangeStart ?? (_PixelComponentRangeStart = new DicomTableItem(0x00186048, "Pixel Component Range Start", "PixelComponentRangeStart", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pixel Component Range Stop (0018604A) UL
            /// </summary>
            public static DicomTableItem PixelComponentRangeStop { get { return _PixelComponentRangeStop ?? (_PixelComponentRangeStop = new DicomTableItem(0x0018604A, "Pixel Component Range Stop", "PixelComponentRangeStop", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pixel Component Physical Units (0018604C) US
            /// </summary>
            public static DicomTableItem PixelComponentPhysicalUnits { get { return _PixelComponentPhysicalUnits ?? (_PixelComponentPhysicalUnits = new DicomTableItem(0x0018604C, "Pixel Component Physical Units", "PixelComponentPhysicalUnits", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Pixel Component Data Type (0018604E) US
            /// </summary>
            public static DicomTableItem PixelComponentDataType { get { return _PixelComponentDataType ?? (_PixelComponentDataType = new DicomTableItem(0x0018604E, "Pixel Component Data Type", "PixelComponentDataType", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Number of Table Break Points (00186050) UL
            /// </summary>
            public static DicomTableItem NumberOfTableBreakPoints { get { return _NumberOfTableBreakPoints ?? (_NumberOfTableBreakPoints = new DicomTableItem(0x00186050, "Number of Table Break Points", "NumberOfTableBreakPoints", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Table of X Break Points (00186052) UL
            /// </summary>
            public static DicomTableItem TableOfXBreakPoints { get { return _TableOfXBreakPoints ?? (_TableOfXBreakPoints = new DicomTableItem(0x00186052, "Table of X Break Points", "TableOfXBreakPoints", DicomLib.VR.UL, 1, -1, DicomTableItem.TagMaskEnum.None)); } }

            /// <summary>
            /// Table of Y Break Points (00186054) FD
            /// </summary>
            public static DicomTableItem TableOfYBreakPoints { get { return _TableOfYBreakPoints ?? (_TableOfYBreakPoints = new DicomTableItem(0x00186054, "Table of Y Break Points", "TableOfYBreakPoints", DicomLib.VR.FD, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
        }
    }
}
