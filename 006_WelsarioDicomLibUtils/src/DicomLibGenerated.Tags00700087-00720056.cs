
/*
 * Provides lazily built DicomTableItem descriptors for the DICOM tags in groups 0070 and 0072,
 * each exposed as a static property named by its keyword. Each getter reads its
 * underscore-prefixed backing field. If that field is still null, the getter builds the item from
 * a numeric tag, a display name, a keyword, a VR, two counts and a mask, stores it in the field
 * and returns it. Later reads return the stored object, so one keyword yields one instance once it
 * has been created. No call order is needed: any property can be read first, and reading one never
 * creates another.
 */
namespace Welsario.Dicom.Lib.Utils {
    partial class DicomLibGenerated {
        public static partial class ItemByKeyword {
            #region Implementing code for ItemByKeyword

            /// <summary>
            /// The `??` check on the backing field means the constructor runs only on the first
            /// read, and only while the field is still null. The assignment expression then returns
            /// the new item, so the first caller gets the same object that later callers will get.
            /// The tag packs the group into the high 16 bits and the element into the low 16. For
            /// example, 7340167 = 0x0070 × 65536 + 0x0087 = 7340032 + 135, which gives (0070,0087),
            /// the start of this file's range.
            /// </summary>
            public static DicomTableItem AlternateContentDescriptionSequence { get { return _AlternateContentDescriptionSequence ?? (_AlternateContentDescriptionSequence = new DicomTableItem((uint)7340167, "Alternate Content Description Sequence", "AlternateContentDescriptionSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// The same arithmetic gives 7340288 − 7340032 = 256 = 0x0100, so this is (0070,0100).
            /// Properties are written in ascending tag order, but lookups reach each item through
            /// its own property. The order is a layout convention, not something the code depends
            /// on.
            /// </summary>
            public static DicomTableItem PresentationSizeMode { get { return _PresentationSizeMode ?? (_PresentationSizeMode = new DicomTableItem((uint)7340288, "Presentation Size Mode", "PresentationSizeMode", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// The two integers after the VR are 2 and 2 here, against 1 and 1 for most items. They
            /// are passed through unchanged. Any check of how many values an element holds depends
            /// on how DicomTableItem reads them.
            /// </summary>
            public static DicomTableItem PresentationPixelSpacing { get { return _PresentationPixelSpacing ?? (_PresentationPixelSpacing = new DicomTableItem((uint)7340289, "Presentation Pixel Spacing", "PresentationPixelSpacing", (DicomLib.VR)6, 2, 2, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// The VR is written as a raw integer cast to DicomLib.VR. Its meaning therefore
            /// follows that enum's numeric values, and renumbering the enum would silently change
            /// every item in this block.
            /// </summary>
            public static DicomTableItem PresentationPixelAspectRatio { get { return _PresentationPixelAspectRatio ?? (_PresentationPixelAspectRatio = new DicomTableItem((uint)7340290, "Presentation Pixel Aspect Ratio", "PresentationPixelAspectRatio", (DicomLib.VR)10, 2, 2, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem PresentationPixelMagnificationRatio { get { return _PresentationPixelMagnificationRatio ?? (_PresentationPixelMagnificationRatio = new DicomTableItem((uint)7340291, "Presentation Pixel Magnification Ratio", "PresentationPixelMagnificationRatio", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// The third argument is the keyword string, and it matches the property name in every
            /// entry here. Renaming a property does not update this string, so the two have to be
            /// edited together. The second argument is the readable name with spaces, such as
            /// "Graphic Group Label".
            /// </summary>
            public static DicomTableItem GraphicGroupLabel { get { return _GraphicGroupLabel ?? (_GraphicGroupLabel = new DicomTableItem((uint)7340551, "Graphic Group Label", "GraphicGroupLabel", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem GraphicGroupDescription { get { return _GraphicGroupDescription ?? (_GraphicGroupDescription = new DicomTableItem((uint)7340552, "Graphic Group Description", "GraphicGroupDescription", (DicomLib.VR)21, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem CompoundGraphicSequence { get { return _CompoundGraphicSequence ?? (_CompoundGraphicSequence = new DicomTableItem((uint)7340553, "Compound Graphic Sequence", "CompoundGraphicSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Element 0x0126 follows 0x0109 on the previous line: 7340582 − 7340032 = 550 =
            /// 0x0226. Entries are not evenly spaced, so a tag cannot be inferred from its
            /// neighbours and has to be taken from this argument.
            /// </summary>
            public static DicomTableItem CompoundGraphicInstanceID { get { return _CompoundGraphicInstanceID ?? (_CompoundGraphicInstanceID = new DicomTableItem((uint)7340582, "Compound Graphic Instance ID", "CompoundGraphicInstanceID", (DicomLib.VR)24, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FontName { get { return _FontName ?? (_FontName = new DicomTableItem((uint)7340583, "Font Name", "FontName", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FontNameType { get { return _FontNameType ?? (_FontNameType = new DicomTableItem((uint)7340584, "Font Name Type", "FontNameType", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem CSSFontName { get { return _CSSFontName ?? (_CSSFontName = new DicomTableItem((uint)7340585, "CSS Font Name", "CSSFontName", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Rotation Angle, at 7340592 = (0070,0230), uses VR value 9. Other single-value items
            /// in this block use 8 or 4. Items with the same counts can still carry different VRs.
            /// </summary>
            public static DicomTableItem RotationAngle { get { return _RotationAngle ?? (_RotationAngle = new DicomTableItem((uint)7340592, "Rotation Angle", "RotationAngle", (DicomLib.VR)9, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem TextStyleSequence { get { return _TextStyleSequence ?? (_TextStyleSequence = new DicomTableItem((uint)7340593, "Text Style Sequence", "TextStyleSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem LineStyleSequence { get { return _LineStyleSequence ?? (_LineStyleSequence = new DicomTableItem((uint)7340594, "Line Style Sequence", "LineStyleSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FillStyleSequence { get { return _FillStyleSequence ?? (_FillStyleSequence = new DicomTableItem((uint)7340595, "Fill Style Sequence", "FillStyleSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem GraphicGroupSequence { get { return _GraphicGroupSequence ?? (_GraphicGroupSequence = new DicomTableItem((uint)7340596, "Graphic Group Sequence", "GraphicGroupSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// This is the first item with the count pair 3 and 3. Every CIELab colour entry in
            /// this block uses that pair together with VR value 26.
            /// </summary>
            public static DicomTableItem TextColorCIELabValue { get { return _TextColorCIELabValue ?? (_TextColorCIELabValue = new DicomTableItem((uint)7340609, "Text Color CIELab Value", "TextColorCIELabValue", (DicomLib.VR)26, 3, 3, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HorizontalAlignment { get { return _HorizontalAlignment ?? (_HorizontalAlignment = new DicomTableItem((uint)7340610, "Horizontal Alignment", "HorizontalAlignment", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem VerticalAlignment { get { return _VerticalAlignment ?? (_VerticalAlignment = new DicomTableItem((uint)7340611, "Vertical Alignment", "VerticalAlignment", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ShadowStyle { get { return _ShadowStyle ?? (_ShadowStyle = new DicomTableItem((uint)7340612, "Shadow Style", "ShadowStyle", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ShadowOffsetX { get { return _ShadowOffsetX ?? (_ShadowOffsetX = new DicomTableItem((uint)7340613, "Shadow Offset X", "ShadowOffsetX", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ShadowOffsetY { get { return _ShadowOffsetY ?? (_ShadowOffsetY = new DicomTableItem((uint)7340614, "Shadow Offset Y", "ShadowOffsetY", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ShadowColorCIELabValue { get { return _ShadowColorCIELabValue ?? (_ShadowColorCIELabValue = new DicomTableItem((uint)7340615, "Shadow Color CIELab Value", "ShadowColorCIELabValue", (DicomLib.VR)26, 3, 3, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Style flags such as Underlined, Bold and Italic share VR value 4 and single counts,
            /// and differ only in tag and names. Italic at 7340624 = (0070,0250) comes after Bold
            /// at (0070,0249), because element numbers are hexadecimal.
            /// </summary>
            public static DicomTableItem Underlined { get { return _Underlined ?? (_Underlined = new DicomTableItem((uint)7340616, "Underlined", "Underlined", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem Bold { get { return _Bold ?? (_Bold = new DicomTableItem((uint)7340617, "Bold", "Bold", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem Italic { get { return _Italic ?? (_Italic = new DicomTableItem((uint)7340624, "Italic", "Italic", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem PatternOnColorCIELabValue { get { return _PatternOnColorCIELabValue ?? (_PatternOnColorCIELabValue = new DicomTableItem((uint)7340625, "Pattern On Color CIELab Value", "PatternOnColorCIELabValue", (DicomLib.VR)26, 3, 3, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem PatternOffColorCIELabValue { get { return _PatternOffColorCIELabValue ?? (_PatternOffColorCIELabValue = new DicomTableItem((uint)7340626, "Pattern Off Color CIELab Value", "PatternOffColorCIELabValue", (DicomLib.VR)26, 3, 3, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem LineThickness { get { return _LineThickness ?? (_LineThickness = new DicomTableItem((uint)7340627, "Line Thickness", "LineThickness", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem LineDashingStyle { get { return _LineDashingStyle ?? (_LineDashingStyle = new DicomTableItem((uint)7340628, "Line Dashing Style", "LineDashingStyle", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem LinePattern { get { return _LinePattern ?? (_LinePattern = new DicomTableItem((uint)7340629, "Line Pattern", "LinePattern", (DicomLib.VR)24, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Fill Pattern passes 1 and −1 as its counts. In this block, only this item and the
            /// two selector sequence pointer entries use −1 as the second count; every other item
            /// uses a matching pair. Any code that reads the second count has to handle a negative
            /// value here.
            /// </summary>
            public static DicomTableItem FillPattern { get { return _FillPattern ?? (_FillPattern = new DicomTableItem((uint)7340630, "Fill Pattern", "FillPattern", (DicomLib.VR)13, 1, -1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FillMode { get { return _FillMode ?? (_FillMode = new DicomTableItem((uint)7340631, "Fill Mode", "FillMode", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ShadowOpacity { get { return _ShadowOpacity ?? (_ShadowOpacity = new DicomTableItem((uint)7340632, "Shadow Opacity", "ShadowOpacity", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem GapLength { get { return _GapLength ?? (_GapLength = new DicomTableItem((uint)7340641, "Gap Length", "GapLength", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem DiameterOfVisibility { get { return _DiameterOfVisibility ?? (_DiameterOfVisibility = new DicomTableItem((uint)7340642, "Diameter of Visibility", "DiameterOfVisibility", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Rotation Point pairs VR value 8 with the counts 2 and 2, while neighbours with VR
            /// value 8 use single counts. VR and counts are set independently for each item.
            /// </summary>
            public static DicomTableItem RotationPoint { get { return _RotationPoint ?? (_RotationPoint = new DicomTableItem((uint)7340659, "Rotation Point", "RotationPoint", (DicomLib.VR)8, 2, 2, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem TickAlignment { get { return _TickAlignment ?? (_TickAlignment = new DicomTableItem((uint)7340660, "Tick Alignment", "TickAlignment", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ShowTickLabel { get { return _ShowTickLabel ?? (_ShowTickLabel = new DicomTableItem((uint)7340664, "Show Tick Label", "ShowTickLabel", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem TickLabelAlignment { get { return _TickLabelAlignment ?? (_TickLabelAlignment = new DicomTableItem((uint)7340665, "Tick Label Alignment", "TickLabelAlignment", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem CompoundGraphicUnits { get { return _CompoundGraphicUnits ?? (_CompoundGraphicUnits = new DicomTableItem((uint)7340674, "Compound Graphic Units", "CompoundGraphicUnits", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem PatternOnOpacity { get { return _PatternOnOpacity ?? (_PatternOnOpacity = new DicomTableItem((uint)7340676, "Pattern On Opacity", "PatternOnOpacity", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem PatternOffOpacity { get { return _PatternOffOpacity ?? (_PatternOffOpacity = new DicomTableItem((uint)7340677, "Pattern Off Opacity", "PatternOffOpacity", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Major Ticks Sequence uses VR value 19. That value appears on every entry here whose
            /// keyword ends in Sequence, and on no other entry.
            /// </summary>
            public static DicomTableItem MajorTicksSequence { get { return _MajorTicksSequence ?? (_MajorTicksSequence = new DicomTableItem((uint)7340679, "Major Ticks Sequence", "MajorTicksSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem TickPosition { get { return _TickPosition ?? (_TickPosition = new DicomTableItem((uint)7340680, "Tick Position", "TickPosition", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem TickLabel { get { return _TickLabel ?? (_TickLabel = new DicomTableItem((uint)7340681, "Tick Label", "TickLabel", (DicomLib.VR)17, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem CompoundGraphicType { get { return _CompoundGraphicType ?? (_CompoundGraphicType = new DicomTableItem((uint)7340692, "Compound Graphic Type", "CompoundGraphicType", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem GraphicGroupID { get { return _GraphicGroupID ?? (_GraphicGroupID = new DicomTableItem((uint)7340693, "Graphic Group ID", "GraphicGroupID", (DicomLib.VR)24, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Shape Type jumps to element 0x0306: 7340806 − 7340032 = 774 = 0x0306. It begins the
            /// run of registration and fiducial items in group 0070.
            /// </summary>
            public static DicomTableItem ShapeType { get { return _ShapeType ?? (_ShapeType = new DicomTableItem((uint)7340806, "Shape Type", "ShapeType", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem RegistrationSequence { get { return _RegistrationSequence ?? (_RegistrationSequence = new DicomTableItem((uint)7340808, "Registration Sequence", "RegistrationSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem MatrixRegistrationSequence { get { return _MatrixRegistrationSequence ?? (_MatrixRegistrationSequence = new DicomTableItem((uint)7340809, "Matrix Registration Sequence", "MatrixRegistrationSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem MatrixSequence { get { return _MatrixSequence ?? (_MatrixSequence = new DicomTableItem((uint)7340810, "Matrix Sequence", "MatrixSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// The display name keeps the lowercase "of" ("Frame of Reference ..."), while the
            /// keyword capitalises it. Lookups by display name and by keyword therefore need the
            /// exact string each one uses.
            /// </summary>
            public static DicomTableItem FrameOfReferenceTransformationMatrixType { get { return _FrameOfReferenceTransformationMatrixType ?? (_FrameOfReferenceTransformationMatrixType = new DicomTableItem((uint)7340812, "Frame of Reference Transformation Matrix Type", "FrameOfReferenceTransformationMatrixType", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem RegistrationTypeCodeSequence { get { return _RegistrationTypeCodeSequence ?? (_RegistrationTypeCodeSequence = new DicomTableItem((uint)7340813, "Registration Type Code Sequence", "RegistrationTypeCodeSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FiducialDescription { get { return _FiducialDescription ?? (_FiducialDescription = new DicomTableItem((uint)7340815, "Fiducial Description", "FiducialDescription", (DicomLib.VR)21, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FiducialIdentifier { get { return _FiducialIdentifier ?? (_FiducialIdentifier = new DicomTableItem((uint)7340816, "Fiducial Identifier", "FiducialIdentifier", (DicomLib.VR)17, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FiducialIdentifierCodeSequence { get { return _FiducialIdentifierCodeSequence ?? (_FiducialIdentifierCodeSequence = new DicomTableItem((uint)7340817, "Fiducial Identifier Code Sequence", "FiducialIdentifierCodeSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ContourUncertaintyRadius { get { return _ContourUncertaintyRadius ?? (_ContourUncertaintyRadius = new DicomTableItem((uint)7340818, "Contour Uncertainty Radius", "ContourUncertaintyRadius", (DicomLib.VR)9, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem UsedFiducialsSequence { get { return _UsedFiducialsSequence ?? (_UsedFiducialsSequence = new DicomTableItem((uint)7340820, "Used Fiducials Sequence", "UsedFiducialsSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem GraphicCoordinatesDataSequence { get { return _GraphicCoordinatesDataSequence ?? (_GraphicCoordinatesDataSequence = new DicomTableItem((uint)7340824, "Graphic Coordinates Data Sequence", "GraphicCoordinatesDataSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Fiducial UID uses VR value 23, which occurs only once in this block. Its counts are
            /// 1 and 1.
            /// </summary>
            public static DicomTableItem FiducialUID { get { return _FiducialUID ?? (_FiducialUID = new DicomTableItem((uint)7340826, "Fiducial UID", "FiducialUID", (DicomLib.VR)23, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FiducialSetSequence { get { return _FiducialSetSequence ?? (_FiducialSetSequence = new DicomTableItem((uint)7340828, "Fiducial Set Sequence", "FiducialSetSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem FiducialSequence { get { return _FiducialSequence ?? (_FiducialSequence = new DicomTableItem((uint)7340830, "Fiducial Sequence", "FiducialSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// This entry moves to element 0x0401: 7341057 − 7340032 = 1025 = 0x0401. The blending
            /// items that follow continue from 0x0402 to 0x0405 in group 0070.
            /// </summary>
            public static DicomTableItem GraphicLayerRecommendedDisplayCIELabValue { get { return _GraphicLayerRecommendedDisplayCIELabValue ?? (_GraphicLayerRecommendedDisplayCIELabValue = new DicomTableItem((uint)7341057, "Graphic Layer Recommended Display CIELab Value", "GraphicLayerRecommendedDisplayCIELabValue", (DicomLib.VR)26, 3, 3, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem BlendingSequence { get { return _BlendingSequence ?? (_BlendingSequence = new DicomTableItem((uint)7341058, "Blending Sequence", "BlendingSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem RelativeOpacity { get { return _RelativeOpacity ?? (_RelativeOpacity = new DicomTableItem((uint)7341059, "Relative Opacity", "RelativeOpacity", (DicomLib.VR)8, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ReferencedSpatialRegistrationSequence { get { return _ReferencedSpatialRegistrationSequence ?? (_ReferencedSpatialRegistrationSequence = new DicomTableItem((uint)7341060, "Referenced Spatial Registration Sequence", "ReferencedSpatialRegistrationSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Blending Position at 7341061 = (0070,0405) is the last group 0070 entry. The next
            /// property starts group 0072.
            /// </summary>
            public static DicomTableItem BlendingPosition { get { return _BlendingPosition ?? (_BlendingPosition = new DicomTableItem((uint)7341061, "Blending Position", "BlendingPosition", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Group 0072 starts here: 7471106 = 0x0072 × 65536 + 2 = 7471104 + 2, which gives
            /// (0072,0002). Each tag in the rest of the file is 7471104 plus its element number.
            /// </summary>
            public static DicomTableItem HangingProtocolName { get { return _HangingProtocolName ?? (_HangingProtocolName = new DicomTableItem((uint)7471106, "Hanging Protocol Name", "HangingProtocolName", (DicomLib.VR)17, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HangingProtocolDescription { get { return _HangingProtocolDescription ?? (_HangingProtocolDescription = new DicomTableItem((uint)7471108, "Hanging Protocol Description", "HangingProtocolDescription", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HangingProtocolLevel { get { return _HangingProtocolLevel ?? (_HangingProtocolLevel = new DicomTableItem((uint)7471110, "Hanging Protocol Level", "HangingProtocolLevel", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HangingProtocolCreator { get { return _HangingProtocolCreator ?? (_HangingProtocolCreator = new DicomTableItem((uint)7471112, "Hanging Protocol Creator", "HangingProtocolCreator", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// The display name "Hanging Protocol Creation DateTime" keeps DateTime as one word. It
            /// uses VR value 7, which appears only once in this block.
            /// </summary>
            public static DicomTableItem HangingProtocolCreationDateTime { get { return _HangingProtocolCreationDateTime ?? (_HangingProtocolCreationDateTime = new DicomTableItem((uint)7471114, "Hanging Protocol Creation DateTime", "HangingProtocolCreationDateTime", (DicomLib.VR)7, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HangingProtocolDefinitionSequence { get { return _HangingProtocolDefinitionSequence ?? (_HangingProtocolDefinitionSequence = new DicomTableItem((uint)7471116, "Hanging Protocol Definition Sequence", "HangingProtocolDefinitionSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HangingProtocolUserIdentificationCodeSequence { get { return _HangingProtocolUserIdentificationCodeSequence ?? (_HangingProtocolUserIdentificationCodeSequence = new DicomTableItem((uint)7471118, "Hanging Protocol User Identification Code Sequence", "HangingProtocolUserIdentificationCodeSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem HangingProtocolUserGroupName { get { return _HangingProtocolUserGroupName ?? (_HangingProtocolUserGroupName = new DicomTableItem((uint)7471120, "Hanging Protocol User Group Name", "HangingProtocolUserGroupName", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem SourceHangingProtocolSequence { get { return _SourceHangingProtocolSequence ?? (_SourceHangingProtocolSequence = new DicomTableItem((uint)7471122, "Source Hanging Protocol Sequence", "SourceHangingProtocolSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Number of Priors Referenced uses VR value 26, the same value as the CIELab colour
            /// entries, but with single counts rather than 3 and 3. VR value 26 does not fix how
            /// many values an item has.
            /// </summary>
            public static DicomTableItem NumberOfPriorsReferenced { get { return _NumberOfPriorsReferenced ?? (_NumberOfPriorsReferenced = new DicomTableItem((uint)7471124, "Number of Priors Referenced", "NumberOfPriorsReferenced", (DicomLib.VR)26, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ImageSetsSequence { get { return _ImageSetsSequence ?? (_ImageSetsSequence = new DicomTableItem((uint)7471136, "Image Sets Sequence", "ImageSetsSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ImageSetSelectorSequence { get { return _ImageSetSelectorSequence ?? (_ImageSetSelectorSequence = new DicomTableItem((uint)7471138, "Image Set Selector Sequence", "ImageSetSelectorSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ImageSetSelectorUsageFlag { get { return _ImageSetSelectorUsageFlag ?? (_ImageSetSelectorUsageFlag = new DicomTableItem((uint)7471140, "Image Set Selector Usage Flag", "ImageSetSelectorUsageFlag", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Selector Attribute is 7471142 = 7471104 + 38 = (0072,0026), with VR value 3.
            /// Selector Sequence Pointer further down shares this VR value but has open-ended
            /// counts.
            /// </summary>
            public static DicomTableItem SelectorAttribute { get { return _SelectorAttribute ?? (_SelectorAttribute = new DicomTableItem((uint)7471142, "Selector Attribute", "SelectorAttribute", (DicomLib.VR)3, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem SelectorValueNumber { get { return _SelectorValueNumber ?? (_SelectorValueNumber = new DicomTableItem((uint)7471144, "Selector Value Number", "SelectorValueNumber", (DicomLib.VR)26, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem TimeBasedImageSetsSequence { get { return _TimeBasedImageSetsSequence ?? (_TimeBasedImageSetsSequence = new DicomTableItem((uint)7471152, "Time Based Image Sets Sequence", "TimeBasedImageSetsSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ImageSetNumber { get { return _ImageSetNumber ?? (_ImageSetNumber = new DicomTableItem((uint)7471154, "Image Set Number", "ImageSetNumber", (DicomLib.VR)26, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ImageSetSelectorCategory { get { return _ImageSetSelectorCategory ?? (_ImageSetSelectorCategory = new DicomTableItem((uint)7471156, "Image Set Selector Category", "ImageSetSelectorCategory", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Relative Time is (0072,0038), because 7471160 − 7471104 = 56 = 0x38. It has counts 2
            /// and 2 with VR value 26.
            /// </summary>
            public static DicomTableItem RelativeTime { get { return _RelativeTime ?? (_RelativeTime = new DicomTableItem((uint)7471160, "Relative Time", "RelativeTime", (DicomLib.VR)26, 2, 2, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem RelativeTimeUnits { get { return _RelativeTimeUnits ?? (_RelativeTimeUnits = new DicomTableItem((uint)7471162, "Relative Time Units", "RelativeTimeUnits", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Abstract Prior Value pairs VR value 20 with counts 2 and 2, the only use of VR value
            /// 20 in this block.
            /// </summary>
            public static DicomTableItem AbstractPriorValue { get { return _AbstractPriorValue ?? (_AbstractPriorValue = new DicomTableItem((uint)7471164, "Abstract Prior Value", "AbstractPriorValue", (DicomLib.VR)20, 2, 2, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem AbstractPriorCodeSequence { get { return _AbstractPriorCodeSequence ?? (_AbstractPriorCodeSequence = new DicomTableItem((uint)7471166, "Abstract Prior Code Sequence", "AbstractPriorCodeSequence", (DicomLib.VR)19, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem ImageSetLabel { get { return _ImageSetLabel ?? (_ImageSetLabel = new DicomTableItem((uint)7471168, "Image Set Label", "ImageSetLabel", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem SelectorAttributeVR { get { return _SelectorAttributeVR ?? (_SelectorAttributeVR = new DicomTableItem((uint)7471184, "Selector Attribute VR", "SelectorAttributeVR", (DicomLib.VR)4, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// Selector Sequence Pointer passes 1 and −1, like Fill Pattern: 7471186 − 7471104 = 82
            /// = 0x52, so (0072,0052). Its private creator companion two elements later also uses 1
            /// and −1.
            /// </summary>
            public static DicomTableItem SelectorSequencePointer { get { return _SelectorSequencePointer ?? (_SelectorSequencePointer = new DicomTableItem((uint)7471186, "Selector Sequence Pointer", "SelectorSequencePointer", (DicomLib.VR)3, 1, -1, (DicomTableItem.TagMaskEnum)(0))); } }
            public static DicomTableItem SelectorSequencePointerPrivateCreator { get { return _SelectorSequencePointerPrivateCreator ?? (_SelectorSequencePointerPrivateCreator = new DicomTableItem((uint)7471188, "Selector Sequence Pointer Private Creator", "SelectorSequencePointerPrivateCreator", (DicomLib.VR)11, 1, -1, (DicomTableItem.TagMaskEnum)(0))); } }
            /// <summary>
            /// This is the last entry, (0072,0056): 7471190 − 7471104 = 86 = 0x56, the end of this
            /// file's tag range. Unlike the sequence pointer private creator above, it uses counts
            /// 1 and 1. Every entry in this block, this one included, passes a zero TagMaskEnum.
            /// </summary>
            public static DicomTableItem SelectorAttributePrivateCreator { get { return _SelectorAttributePrivateCreator ?? (_SelectorAttributePrivateCreator = new DicomTableItem((uint)7471190, "Selector Attribute Private Creator", "SelectorAttributePrivateCreator", (DicomLib.VR)11, 1, 1, (DicomTableItem.TagMaskEnum)(0))); } }
            #endregion
        }

    }

}
