/*
 * Supplies one cached DicomTableItem for each DICOM dictionary entry in the tag range from group
 * 0x0068 element 0x62F2 through group 0x0070 element 0x0086, exposed as static properties of a
 * nested class in a partial generated type. Each property reads its backing field and builds the
 * item only when that field is null, then stores it. Later reads return the stored item, and no
 * entry is built until it is first read. The properties share no state with one another and need
 * no call order. The static import lets every initializer name VR without a qualifier.
 */
using static Welsario.Dicom.Lib.DicomLib;
namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The first argument packs the tag into one unsigned value, with the group in the high
            /// 16 bits and the element in the low 16. For example, 6841074 is 0x006862F2, which
            /// gives group 0x0068 and element 0x62F2, the first tag in this range. The two strings
            /// are the display name and the keyword, and the keyword matches the property name. The
            /// two integers after the VR are the value multiplicity bounds, so 1,1 here means
            /// exactly one double.
            /// </summary>
            public static DicomTableItem HPGLDocumentScaling => _HPGLDocumentScaling ?? (_HPGLDocumentScaling = new DicomTableItem(6841074u, "HPGL Document Scaling", "HPGLDocumentScaling", VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// An upper bound of -1 stands for an open-ended multiplicity, the dictionary's 1-n.
            /// 6841088 is 0x00686300, fourteen above the previous tag, because the table lists only
            /// defined elements and skips the unused numbers between them.
            /// </summary>
            public static DicomTableItem HPGLDocument => _HPGLDocument ?? (_HPGLDocument = new DicomTableItem(6841088u, "HPGL Document", "HPGLDocument", VR.OB, 1, -1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem HPGLContourPenNumber => _HPGLContourPenNumber ?? (_HPGLContourPenNumber = new DicomTableItem(6841104u, "HPGL Contour Pen Number", "HPGLContourPenNumber", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// For a sequence (VR.SQ), the bounds are 1,1 because the whole sequence counts as one
            /// value, however many items it holds.
            /// </summary>
            public static DicomTableItem HPGLPenSequence => _HPGLPenSequence ?? (_HPGLPenSequence = new DicomTableItem(6841120u, "HPGL Pen Sequence", "HPGLPenSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem HPGLPenNumber => _HPGLPenNumber ?? (_HPGLPenNumber = new DicomTableItem(6841136u, "HPGL Pen Number", "HPGLPenNumber", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem HPGLPenLabel => _HPGLPenLabel ?? (_HPGLPenLabel = new DicomTableItem(6841152u, "HPGL Pen Label", "HPGLPenLabel", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Elements 0x6345, 0x6346 and 0x6347 sit one apart, right after 0x6340, so the tags
            /// follow no fixed stride. Copy each tag exactly from the dictionary rather than
            /// deriving it from its neighbours.
            /// </summary>
            public static DicomTableItem HPGLPenDescription => _HPGLPenDescription ?? (_HPGLPenDescription = new DicomTableItem(6841157u, "HPGL Pen Description", "HPGLPenDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Fixed bounds 2,2 on an FD entry require exactly two doubles, and the next entry's
            /// 4,4 requires exactly four. A value with a different count falls outside the stated
            /// multiplicity.
            /// </summary>
            public static DicomTableItem RecommendedRotationPoint => _RecommendedRotationPoint ?? (_RecommendedRotationPoint = new DicomTableItem(6841158u, "Recommended Rotation Point", "RecommendedRotationPoint", VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem BoundingRectangle => _BoundingRectangle ?? (_BoundingRectangle = new DicomTableItem(6841159u, "Bounding Rectangle", "BoundingRectangle", VR.FD, 4, 4, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 1,-1 with VR.US allow one or more unsigned 16-bit values with no upper limit.
            /// 6841168 is 0x00686350.
            /// </summary>
            public static DicomTableItem ImplantTemplate3DModelSurfaceNumber => _ImplantTemplate3DModelSurfaceNumber ?? (_ImplantTemplate3DModelSurfaceNumber = new DicomTableItem(6841168u, "Implant Template 3D Model Surface Number", "ImplantTemplate3DModelSurfaceNumber", VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem SurfaceModelDescriptionSequence => _SurfaceModelDescriptionSequence ?? (_SurfaceModelDescriptionSequence = new DicomTableItem(6841184u, "Surface Model Description Sequence", "SurfaceModelDescriptionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem SurfaceModelLabel => _SurfaceModelLabel ?? (_SurfaceModelLabel = new DicomTableItem(6841216u, "Surface Model Label", "SurfaceModelLabel", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// A single double (VR.FD, 1,1). Compare the FL entries in group 0x0070, which hold
            /// single-precision floats.
            /// </summary>
            public static DicomTableItem SurfaceModelScalingFactor => _SurfaceModelScalingFactor ?? (_SurfaceModelScalingFactor = new DicomTableItem(6841232u, "Surface Model Scaling Factor", "SurfaceModelScalingFactor", VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The four code sequence entries from here on use elements 0x63A0, 0x63A4, 0x63A8 and
            /// 0x63AC, a step of four rather than the step of sixteen seen around them.
            /// </summary>
            public static DicomTableItem MaterialsCodeSequence => _MaterialsCodeSequence ?? (_MaterialsCodeSequence = new DicomTableItem(6841248u, "Materials Code Sequence", "MaterialsCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem CoatingMaterialsCodeSequence => _CoatingMaterialsCodeSequence ?? (_CoatingMaterialsCodeSequence = new DicomTableItem(6841252u, "Coating Materials Code Sequence", "CoatingMaterialsCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ImplantTypeCodeSequence => _ImplantTypeCodeSequence ?? (_ImplantTypeCodeSequence = new DicomTableItem(6841256u, "Implant Type Code Sequence", "ImplantTypeCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem FixationMethodCodeSequence => _FixationMethodCodeSequence ?? (_FixationMethodCodeSequence = new DicomTableItem(6841260u, "Fixation Method Code Sequence", "FixationMethodCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem MatingFeatureSetsSequence => _MatingFeatureSetsSequence ?? (_MatingFeatureSetsSequence = new DicomTableItem(6841264u, "Mating Feature Sets Sequence", "MatingFeatureSetsSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Identifier entries in this range, such as this one, the mating feature ID and the
            /// degree of freedom ID, are single US values. Any of them is therefore limited to 0
            /// through 65535.
            /// </summary>
            public static DicomTableItem MatingFeatureSetID => _MatingFeatureSetID ?? (_MatingFeatureSetID = new DicomTableItem(6841280u, "Mating Feature Set ID", "MatingFeatureSetID", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem MatingFeatureSetLabel => _MatingFeatureSetLabel ?? (_MatingFeatureSetLabel = new DicomTableItem(6841296u, "Mating Feature Set Label", "MatingFeatureSetLabel", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem MatingFeatureSequence => _MatingFeatureSequence ?? (_MatingFeatureSequence = new DicomTableItem(6841312u, "Mating Feature Sequence", "MatingFeatureSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem MatingFeatureID => _MatingFeatureID ?? (_MatingFeatureID = new DicomTableItem(6841328u, "Mating Feature ID", "MatingFeatureID", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem MatingFeatureDegreeOfFreedomSequence => _MatingFeatureDegreeOfFreedomSequence ?? (_MatingFeatureDegreeOfFreedomSequence = new DicomTableItem(6841344u, "Mating Feature Degree of Freedom Sequence", "MatingFeatureDegreeOfFreedomSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem DegreeOfFreedomID => _DegreeOfFreedomID ?? (_DegreeOfFreedomID = new DicomTableItem(6841360u, "Degree of Freedom ID", "DegreeOfFreedomID", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// A single code string (VR.CS). 6841376 is 0x00686420.
            /// </summary>
            public static DicomTableItem DegreeOfFreedomType => _DegreeOfFreedomType ?? (_DegreeOfFreedomType = new DicomTableItem(6841376u, "Degree of Freedom Type", "DegreeOfFreedomType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// C# identifiers cannot start with a digit, so where the display name starts with 2D,
            /// the keyword and property name spell it as TwoD (and 3D as ThreeD). Keep the keyword
            /// string and the property name identical when adding or renaming such entries.
            /// </summary>
            public static DicomTableItem TwoDMatingFeatureCoordinatesSequence => _TwoDMatingFeatureCoordinatesSequence ?? (_TwoDMatingFeatureCoordinatesSequence = new DicomTableItem(6841392u, "2D Mating Feature Coordinates Sequence", "TwoDMatingFeatureCoordinatesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// A single US value. 6841408 is 0x00686440.
            /// </summary>
            public static DicomTableItem ReferencedHPGLDocumentID => _ReferencedHPGLDocumentID ?? (_ReferencedHPGLDocumentID = new DicomTableItem(6841408u, "Referenced HPGL Document ID", "ReferencedHPGLDocumentID", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDMatingPoint => _TwoDMatingPoint ?? (_TwoDMatingPoint = new DicomTableItem(6841424u, "2D Mating Point", "TwoDMatingPoint", VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 4,4 fix this entry at exactly four doubles.
            /// </summary>
            public static DicomTableItem TwoDMatingAxes => _TwoDMatingAxes ?? (_TwoDMatingAxes = new DicomTableItem(6841440u, "2D Mating Axes", "TwoDMatingAxes", VR.FD, 4, 4, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDDegreeOfFreedomSequence => _TwoDDegreeOfFreedomSequence ?? (_TwoDDegreeOfFreedomSequence = new DicomTableItem(6841456u, "2D Degree of Freedom Sequence", "TwoDDegreeOfFreedomSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 3,3 fix this entry at exactly three doubles. 6841488 is 0x00686490.
            /// </summary>
            public static DicomTableItem ThreeDDegreeOfFreedomAxis => _ThreeDDegreeOfFreedomAxis ?? (_ThreeDDegreeOfFreedomAxis = new DicomTableItem(6841488u, "3D Degree of Freedom Axis", "ThreeDDegreeOfFreedomAxis", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 2,2 fix this entry at exactly two doubles.
            /// </summary>
            public static DicomTableItem RangeOfFreedom => _RangeOfFreedom ?? (_RangeOfFreedom = new DicomTableItem(6841504u, "Range of Freedom", "RangeOfFreedom", VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ThreeDMatingPoint => _ThreeDMatingPoint ?? (_ThreeDMatingPoint = new DicomTableItem(6841536u, "3D Mating Point", "ThreeDMatingPoint", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 9,9 make this the largest fixed-count FD entry in the range, for example the
            /// nine doubles of a three-by-three layout.
            /// </summary>
            public static DicomTableItem ThreeDMatingAxes => _ThreeDMatingAxes ?? (_ThreeDMatingAxes = new DicomTableItem(6841552u, "3D Mating Axes", "ThreeDMatingAxes", VR.FD, 9, 9, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDDegreeOfFreedomAxis => _TwoDDegreeOfFreedomAxis ?? (_TwoDDegreeOfFreedomAxis = new DicomTableItem(6841584u, "2D Degree of Freedom Axis", "TwoDDegreeOfFreedomAxis", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The three planning landmark sequences take elements 0x6500, 0x6510 and 0x6520. They
            /// are single SQ values, like every sequence here.
            /// </summary>
            public static DicomTableItem PlanningLandmarkPointSequence => _PlanningLandmarkPointSequence ?? (_PlanningLandmarkPointSequence = new DicomTableItem(6841600u, "Planning Landmark Point Sequence", "PlanningLandmarkPointSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem PlanningLandmarkLineSequence => _PlanningLandmarkLineSequence ?? (_PlanningLandmarkLineSequence = new DicomTableItem(6841616u, "Planning Landmark Line Sequence", "PlanningLandmarkLineSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem PlanningLandmarkPlaneSequence => _PlanningLandmarkPlaneSequence ?? (_PlanningLandmarkPlaneSequence = new DicomTableItem(6841632u, "Planning Landmark Plane Sequence", "PlanningLandmarkPlaneSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem PlanningLandmarkID => _PlanningLandmarkID ?? (_PlanningLandmarkID = new DicomTableItem(6841648u, "Planning Landmark ID", "PlanningLandmarkID", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem PlanningLandmarkDescription => _PlanningLandmarkDescription ?? (_PlanningLandmarkDescription = new DicomTableItem(6841664u, "Planning Landmark Description", "PlanningLandmarkDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// 6841669 is 0x00686545, five above the description entry at 0x6540. The gap again
            /// shows that tags are listed as defined rather than at a regular interval.
            /// </summary>
            public static DicomTableItem PlanningLandmarkIdentificationCodeSequence => _PlanningLandmarkIdentificationCodeSequence ?? (_PlanningLandmarkIdentificationCodeSequence = new DicomTableItem(6841669u, "Planning Landmark Identification Code Sequence", "PlanningLandmarkIdentificationCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDPointCoordinatesSequence => _TwoDPointCoordinatesSequence ?? (_TwoDPointCoordinatesSequence = new DicomTableItem(6841680u, "2D Point Coordinates Sequence", "TwoDPointCoordinatesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDPointCoordinates => _TwoDPointCoordinates ?? (_TwoDPointCoordinates = new DicomTableItem(6841696u, "2D Point Coordinates", "TwoDPointCoordinates", VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ThreeDPointCoordinates => _ThreeDPointCoordinates ?? (_ThreeDPointCoordinates = new DicomTableItem(6841744u, "3D Point Coordinates", "ThreeDPointCoordinates", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDLineCoordinatesSequence => _TwoDLineCoordinatesSequence ?? (_TwoDLineCoordinatesSequence = new DicomTableItem(6841760u, "2D Line Coordinates Sequence", "TwoDLineCoordinatesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The 2D line entry takes four doubles and the 3D line entry below takes six. Both
            /// counts are fixed by equal lower and upper bounds.
            /// </summary>
            public static DicomTableItem TwoDLineCoordinates => _TwoDLineCoordinates ?? (_TwoDLineCoordinates = new DicomTableItem(6841776u, "2D Line Coordinates", "TwoDLineCoordinates", VR.FD, 4, 4, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ThreeDLineCoordinates => _ThreeDLineCoordinates ?? (_ThreeDLineCoordinates = new DicomTableItem(6841808u, "3D Line Coordinates", "ThreeDLineCoordinates", VR.FD, 6, 6, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TwoDPlaneCoordinatesSequence => _TwoDPlaneCoordinatesSequence ?? (_TwoDPlaneCoordinatesSequence = new DicomTableItem(6841824u, "2D Plane Coordinates Sequence", "TwoDPlaneCoordinatesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 4,4 fix this entry at exactly four doubles. 6841840 is 0x006865F0.
            /// </summary>
            public static DicomTableItem TwoDPlaneIntersection => _TwoDPlaneIntersection ?? (_TwoDPlaneIntersection = new DicomTableItem(6841840u, "2D Plane Intersection", "TwoDPlaneIntersection", VR.FD, 4, 4, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ThreeDPlaneOrigin => _ThreeDPlaneOrigin ?? (_ThreeDPlaneOrigin = new DicomTableItem(6841872u, "3D Plane Origin", "ThreeDPlaneOrigin", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// This is the last entry in group 0x0068: 6841888 is 0x00686620.
            /// </summary>
            public static DicomTableItem ThreeDPlaneNormal => _ThreeDPlaneNormal ?? (_ThreeDPlaneNormal = new DicomTableItem(6841888u, "3D Plane Normal", "ThreeDPlaneNormal", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// 7340033 is 0x00700001, so the group switches to 0x0070 here. The element numbering
            /// starts over near zero, which is why the number jumps from 0x0068xxxx to 0x0070xxxx.
            /// </summary>
            public static DicomTableItem GraphicAnnotationSequence => _GraphicAnnotationSequence ?? (_GraphicAnnotationSequence = new DicomTableItem(7340033u, "Graphic Annotation Sequence", "GraphicAnnotationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The units and layer entries that follow are single code strings (VR.CS), with
            /// elements 0x0002 through 0x0005.
            /// </summary>
            public static DicomTableItem GraphicLayer => _GraphicLayer ?? (_GraphicLayer = new DicomTableItem(7340034u, "Graphic Layer", "GraphicLayer", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem BoundingBoxAnnotationUnits => _BoundingBoxAnnotationUnits ?? (_BoundingBoxAnnotationUnits = new DicomTableItem(7340035u, "Bounding Box Annotation Units", "BoundingBoxAnnotationUnits", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem AnchorPointAnnotationUnits => _AnchorPointAnnotationUnits ?? (_AnchorPointAnnotationUnits = new DicomTableItem(7340036u, "Anchor Point Annotation Units", "AnchorPointAnnotationUnits", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicAnnotationUnits => _GraphicAnnotationUnits ?? (_GraphicAnnotationUnits = new DicomTableItem(7340037u, "Graphic Annotation Units", "GraphicAnnotationUnits", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// A single short text value (VR.ST), the same VR as the HPGL pen description in group
            /// 0x0068.
            /// </summary>
            public static DicomTableItem UnformattedTextValue => _UnformattedTextValue ?? (_UnformattedTextValue = new DicomTableItem(7340038u, "Unformatted Text Value", "UnformattedTextValue", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem TextObjectSequence => _TextObjectSequence ?? (_TextObjectSequence = new DicomTableItem(7340040u, "Text Object Sequence", "TextObjectSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicObjectSequence => _GraphicObjectSequence ?? (_GraphicObjectSequence = new DicomTableItem(7340041u, "Graphic Object Sequence", "GraphicObjectSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// VR.FL holds single-precision floats, so each corner entry here takes exactly two
            /// 32-bit values. The HPGL and mating entries use VR.FD doubles instead.
            /// </summary>
            public static DicomTableItem BoundingBoxTopLeftHandCorner => _BoundingBoxTopLeftHandCorner ?? (_BoundingBoxTopLeftHandCorner = new DicomTableItem(7340048u, "Bounding Box Top Left Hand Corner", "BoundingBoxTopLeftHandCorner", VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem BoundingBoxBottomRightHandCorner => _BoundingBoxBottomRightHandCorner ?? (_BoundingBoxBottomRightHandCorner = new DicomTableItem(7340049u, "Bounding Box Bottom Right Hand Corner", "BoundingBoxBottomRightHandCorner", VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem BoundingBoxTextHorizontalJustification => _BoundingBoxTextHorizontalJustification ?? (_BoundingBoxTextHorizontalJustification = new DicomTableItem(7340050u, "Bounding Box Text Horizontal Justification", "BoundingBoxTextHorizontalJustification", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// 7340052 is 0x00700014, and the visibility flag after it is 0x0015. The element
            /// 0x0013 between the justification entry and this one has no entry.
            /// </summary>
            public static DicomTableItem AnchorPoint => _AnchorPoint ?? (_AnchorPoint = new DicomTableItem(7340052u, "Anchor Point", "AnchorPoint", VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem AnchorPointVisibility => _AnchorPointVisibility ?? (_AnchorPointVisibility = new DicomTableItem(7340053u, "Anchor Point Visibility", "AnchorPointVisibility", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The dimension count and the point count are both single US values at elements 0x0020
            /// and 0x0021, right before the point data.
            /// </summary>
            public static DicomTableItem GraphicDimensions => _GraphicDimensions ?? (_GraphicDimensions = new DicomTableItem(7340064u, "Graphic Dimensions", "GraphicDimensions", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem NumberOfGraphicPoints => _NumberOfGraphicPoints ?? (_NumberOfGraphicPoints = new DicomTableItem(7340065u, "Number of Graphic Points", "NumberOfGraphicPoints", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Bounds 2,-1 require at least two single-precision floats and set no upper limit.
            /// This makes it the only open-ended FL entry in this range.
            /// </summary>
            public static DicomTableItem GraphicData => _GraphicData ?? (_GraphicData = new DicomTableItem(7340066u, "Graphic Data", "GraphicData", VR.FL, 2, -1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicType => _GraphicType ?? (_GraphicType = new DicomTableItem(7340067u, "Graphic Type", "GraphicType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicFilled => _GraphicFilled ?? (_GraphicFilled = new DicomTableItem(7340068u, "Graphic Filled", "GraphicFilled", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Two rotation entries coexist. 0x00700040 uses VR.IS and carries a Retired suffix on
            /// its display name and keyword, while 0x00700042 uses VR.US. The suffix keeps the
            /// keywords, and so the property names, distinct.
            /// </summary>
            public static DicomTableItem ImageRotationRetired => _ImageRotationRetired ?? (_ImageRotationRetired = new DicomTableItem(7340096u, "Image Rotation (Retired)", "ImageRotationRetired", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ImageHorizontalFlip => _ImageHorizontalFlip ?? (_ImageHorizontalFlip = new DicomTableItem(7340097u, "Image Horizontal Flip", "ImageHorizontalFlip", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ImageRotation => _ImageRotation ?? (_ImageRotation = new DicomTableItem(7340098u, "Image Rotation", "ImageRotation", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The Trial corner entries at 0x0050 and 0x0051 hold two unsigned shorts each. The
            /// entries at 0x0052 and 0x0053 below hold two signed 32-bit values (VR.SL), so only
            /// they can carry negative coordinates.
            /// </summary>
            public static DicomTableItem DisplayedAreaTopLeftHandCornerTrial => _DisplayedAreaTopLeftHandCornerTrial ?? (_DisplayedAreaTopLeftHandCornerTrial = new DicomTableItem(7340112u, "Displayed Area Top Left Hand Corner (Trial)", "DisplayedAreaTopLeftHandCornerTrial", VR.US, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem DisplayedAreaBottomRightHandCornerTrial => _DisplayedAreaBottomRightHandCornerTrial ?? (_DisplayedAreaBottomRightHandCornerTrial = new DicomTableItem(7340113u, "Displayed Area Bottom Right Hand Corner (Trial)", "DisplayedAreaBottomRightHandCornerTrial", VR.US, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem DisplayedAreaTopLeftHandCorner => _DisplayedAreaTopLeftHandCorner ?? (_DisplayedAreaTopLeftHandCorner = new DicomTableItem(7340114u, "Displayed Area Top Left Hand Corner", "DisplayedAreaTopLeftHandCorner", VR.SL, 2, 2, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem DisplayedAreaBottomRightHandCorner => _DisplayedAreaBottomRightHandCorner ?? (_DisplayedAreaBottomRightHandCorner = new DicomTableItem(7340115u, "Displayed Area Bottom Right Hand Corner", "DisplayedAreaBottomRightHandCorner", VR.SL, 2, 2, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// 7340122 is 0x0070005A, the last of the displayed-area entries before the layer
            /// entries start at 0x0060.
            /// </summary>
            public static DicomTableItem DisplayedAreaSelectionSequence => _DisplayedAreaSelectionSequence ?? (_DisplayedAreaSelectionSequence = new DicomTableItem(7340122u, "Displayed Area Selection Sequence", "DisplayedAreaSelectionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicLayerSequence => _GraphicLayerSequence ?? (_GraphicLayerSequence = new DicomTableItem(7340128u, "Graphic Layer Sequence", "GraphicLayerSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// VR.IS stores the order as a decimal integer string rather than a binary number.
            /// </summary>
            public static DicomTableItem GraphicLayerOrder => _GraphicLayerOrder ?? (_GraphicLayerOrder = new DicomTableItem(7340130u, "Graphic Layer Order", "GraphicLayerOrder", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The grayscale entry takes a single US value. The RGB entry below takes exactly
            /// three, one per colour channel, as fixed by 3,3.
            /// </summary>
            public static DicomTableItem GraphicLayerRecommendedDisplayGrayscaleValue => _GraphicLayerRecommendedDisplayGrayscaleValue ?? (_GraphicLayerRecommendedDisplayGrayscaleValue = new DicomTableItem(7340134u, "Graphic Layer Recommended Display Grayscale Value", "GraphicLayerRecommendedDisplayGrayscaleValue", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicLayerRecommendedDisplayRGBValue => _GraphicLayerRecommendedDisplayRGBValue ?? (_GraphicLayerRecommendedDisplayRGBValue = new DicomTableItem(7340135u, "Graphic Layer Recommended Display RGB Value", "GraphicLayerRecommendedDisplayRGBValue", VR.US, 3, 3, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem GraphicLayerDescription => _GraphicLayerDescription ?? (_GraphicLayerDescription = new DicomTableItem(7340136u, "Graphic Layer Description", "GraphicLayerDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Content label and description sit at 0x0080 and 0x0081, followed by the creation
            /// date and time at 0x0082 and 0x0083.
            /// </summary>
            public static DicomTableItem ContentLabel => _ContentLabel ?? (_ContentLabel = new DicomTableItem(7340160u, "Content Label", "ContentLabel", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem ContentDescription => _ContentDescription ?? (_ContentDescription = new DicomTableItem(7340161u, "Content Description", "ContentDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// Date and time are separate entries with VR.DA and VR.TM, so a full timestamp needs
            /// both tags.
            /// </summary>
            public static DicomTableItem PresentationCreationDate => _PresentationCreationDate ?? (_PresentationCreationDate = new DicomTableItem(7340162u, "Presentation Creation Date", "PresentationCreationDate", VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

            public static DicomTableItem PresentationCreationTime => _PresentationCreationTime ?? (_PresentationCreationTime = new DicomTableItem(7340163u, "Presentation Creation Time", "PresentationCreationTime", VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// The display name keeps the apostrophe, but the keyword drops it. The property name
            /// has to follow the keyword, because an apostrophe cannot appear in a C# identifier.
            /// </summary>
            public static DicomTableItem ContentCreatorName => _ContentCreatorName ?? (_ContentCreatorName = new DicomTableItem(7340164u, "Content Creator's Name", "ContentCreatorName", VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// 7340166 is 0x00700086, the last tag in this range. Any new entry beyond it still
            /// follows the same pattern: a backing field, the null check and the store on first
            /// read.
            /// </summary>
            public static DicomTableItem ContentCreatorIdentificationCodeSequence => _ContentCreatorIdentificationCodeSequence ?? (_ContentCreatorIdentificationCodeSequence = new DicomTableItem(7340166u, "Content Creator's Identification Code Sequence", "ContentCreatorIdentificationCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

        }

    }
}
