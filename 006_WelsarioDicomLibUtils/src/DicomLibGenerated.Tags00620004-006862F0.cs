/*
 * Builds DicomTableItem descriptors for DICOM attributes in groups 0x0062, 0x0064, 0x0066 and
 * 0x0068, and exposes each one through a static property named by its keyword. Every getter checks
 * its backing field with ??. Only when that field is null does it construct the item and store it,
 * so once the field is set, later reads return that same instance. Each constructor call passes
 * the tag packed into one integer, a display name, the keyword, a value representation from
 * DicomLib.VR, two multiplicity numbers and a trailing 0. No getter reads another, so callers may
 * touch them in any order.
 */
using System;
using System.Collections.Generic;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The tag 0x620004 packs group 0x0062 into the upper 16 bits and element 0x0004 into
            /// the lower 16: 0x0062 &lt;&lt; 16 is 0x620000, and OR-ing 0x0004 gives 0x620004. On
            /// the first read, _SegmentNumber is null, so the assignment expression builds the item
            /// and yields it as the getter's result. On every later read the field is non-null and
            /// construction is skipped. VR.US with 1, 1 describes one unsigned 16-bit value.
            /// </summary>
            public static DicomTableItem SegmentNumber { get { return _SegmentNumber ?? (_SegmentNumber = new DicomTableItem(0x620004, "Segment Number", "SegmentNumber", DicomLib.VR.US, 1, 1, 0)); } }
            /// <summary>
            /// Entries run in ascending tag order, from 0x620004 to 0x6862F0. Element numbers are
            /// not contiguous: between 0x620006 and 0x620008 there is no 0x620007 property, so
            /// lookups by keyword reach only the tags written out here.
            /// </summary>
            public static DicomTableItem SegmentLabel { get { return _SegmentLabel ?? (_SegmentLabel = new DicomTableItem(0x620005, "Segment Label", "SegmentLabel", DicomLib.VR.LO, 1, 1, 0)); } }
            /// <summary>
            /// ST on this entry and LO on the label above are both text VRs, and only that argument
            /// separates them. The multiplicity 1, 1 is the same for both.
            /// </summary>
            public static DicomTableItem SegmentDescription { get { return _SegmentDescription ?? (_SegmentDescription = new DicomTableItem(0x620006, "Segment Description", "SegmentDescription", DicomLib.VR.ST, 1, 1, 0)); } }
            public static DicomTableItem SegmentAlgorithmType { get { return _SegmentAlgorithmType ?? (_SegmentAlgorithmType = new DicomTableItem(0x620008, "Segment Algorithm Type", "SegmentAlgorithmType", DicomLib.VR.CS, 1, 1, 0)); } }
            public static DicomTableItem SegmentAlgorithmName { get { return _SegmentAlgorithmName ?? (_SegmentAlgorithmName = new DicomTableItem(0x620009, "Segment Algorithm Name", "SegmentAlgorithmName", DicomLib.VR.LO, 1, 1, 0)); } }
            /// <summary>
            /// In 0x62000A the hex digit A is part of the element, which is 10 in decimal. SQ
            /// entries carry 1, 1 here, as every SQ entry in this list does.
            /// </summary>
            public static DicomTableItem SegmentIdentificationSequence { get { return _SegmentIdentificationSequence ?? (_SegmentIdentificationSequence = new DicomTableItem(0x62000A, "Segment Identification Sequence", "SegmentIdentificationSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// The second multiplicity number is -1 here instead of 1. Wherever the second number
            /// is negative in this list, its magnitude equals the first number: 1, -1 here, and 2,
            /// -2 and 3, -3 at the long edge and triangle index lists.
            /// </summary>
            public static DicomTableItem ReferencedSegmentNumber { get { return _ReferencedSegmentNumber ?? (_ReferencedSegmentNumber = new DicomTableItem(0x62000B, "Referenced Segment Number", "ReferencedSegmentNumber", DicomLib.VR.US, 1, -1, 0)); } }
            public static DicomTableItem RecommendedDisplayGrayscaleValue { get { return _RecommendedDisplayGrayscaleValue ?? (_RecommendedDisplayGrayscaleValue = new DicomTableItem(0x62000C, "Recommended Display Grayscale Value", "RecommendedDisplayGrayscaleValue", DicomLib.VR.US, 1, 1, 0)); } }
            /// <summary>
            /// Both multiplicity numbers are 3, so the count is fixed at three values. Every fixed
            /// count above 1 in this list uses a positive, equal pair: 3, 3 here and at
            /// GridDimensions, 6, 6 at PointsBoundingBoxCoordinates, and 9, 9 at
            /// ViewOrientationModifier.
            /// </summary>
            public static DicomTableItem RecommendedDisplayCIELabValue { get { return _RecommendedDisplayCIELabValue ?? (_RecommendedDisplayCIELabValue = new DicomTableItem(0x62000D, "Recommended Display CIELab Value", "RecommendedDisplayCIELabValue", DicomLib.VR.US, 3, 3, 0)); } }
            public static DicomTableItem MaximumFractionalValue { get { return _MaximumFractionalValue ?? (_MaximumFractionalValue = new DicomTableItem(0x62000E, "Maximum Fractional Value", "MaximumFractionalValue", DicomLib.VR.US, 1, 1, 0)); } }
            /// <summary>
            /// 0x62000F is followed by 0x620010 on the next line. This crosses the hex boundary
            /// from F to 10 while keeping the ascending order.
            /// </summary>
            public static DicomTableItem SegmentedPropertyTypeCodeSequence { get { return _SegmentedPropertyTypeCodeSequence ?? (_SegmentedPropertyTypeCodeSequence = new DicomTableItem(0x62000F, "Segmented Property Type Code Sequence", "SegmentedPropertyTypeCodeSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem SegmentationFractionalType { get { return _SegmentationFractionalType ?? (_SegmentationFractionalType = new DicomTableItem(0x620010, "Segmentation Fractional Type", "SegmentationFractionalType", DicomLib.VR.CS, 1, 1, 0)); } }
            public static DicomTableItem SegmentedPropertyTypeModifierCodeSequence { get { return _SegmentedPropertyTypeModifierCodeSequence ?? (_SegmentedPropertyTypeModifierCodeSequence = new DicomTableItem(0x620011, "Segmented Property Type Modifier Code Sequence", "SegmentedPropertyTypeModifierCodeSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem UsedSegmentsSequence { get { return _UsedSegmentsSequence ?? (_UsedSegmentsSequence = new DicomTableItem(0x620012, "Used Segments Sequence", "UsedSegmentsSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// The group changes from 0x0062 to 0x0064 at this line: 0x640002 is group 0x0064,
            /// element 0x0002. Only the constant differs, and the getter pattern is unchanged, so a
            /// group boundary needs no special handling.
            /// </summary>
            public static DicomTableItem DeformableRegistrationSequence { get { return _DeformableRegistrationSequence ?? (_DeformableRegistrationSequence = new DicomTableItem(0x640002, "Deformable Registration Sequence", "DeformableRegistrationSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// The display name differs from the keyword by more than spaces here ("of" against
            /// "Of"). Removing the spaces from a display name matches its keyword only when the
            /// comparison ignores case, which also covers "Number of Surfaces" and "Axis of
            /// Rotation".
            /// </summary>
            public static DicomTableItem SourceFrameOfReferenceUID { get { return _SourceFrameOfReferenceUID ?? (_SourceFrameOfReferenceUID = new DicomTableItem(0x640003, "Source Frame of Reference UID", "SourceFrameOfReferenceUID", DicomLib.VR.UI, 1, 1, 0)); } }
            public static DicomTableItem DeformableRegistrationGridSequence { get { return _DeformableRegistrationGridSequence ?? (_DeformableRegistrationGridSequence = new DicomTableItem(0x640005, "Deformable Registration Grid Sequence", "DeformableRegistrationGridSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// GridDimensions and GridResolution on the next line both carry 3, 3. Only the VR
            /// argument changes the binary type, UL (32-bit unsigned) here and FD (64-bit float)
            /// there.
            /// </summary>
            public static DicomTableItem GridDimensions { get { return _GridDimensions ?? (_GridDimensions = new DicomTableItem(0x640007, "Grid Dimensions", "GridDimensions", DicomLib.VR.UL, 3, 3, 0)); } }
            public static DicomTableItem GridResolution { get { return _GridResolution ?? (_GridResolution = new DicomTableItem(0x640008, "Grid Resolution", "GridResolution", DicomLib.VR.FD, 3, 3, 0)); } }
            /// <summary>
            /// VR.OF, like the OW index lists further down, is a bulk binary representation. Every
            /// OF and OW entry in this list carries 1, -1.
            /// </summary>
            public static DicomTableItem VectorGridData { get { return _VectorGridData ?? (_VectorGridData = new DicomTableItem(0x640009, "Vector Grid Data", "VectorGridData", DicomLib.VR.OF, 1, -1, 0)); } }
            /// <summary>
            /// Pre and Post deformation matrix sequences sit at the adjacent tags 0x64000F and
            /// 0x640010. Apart from the tag, the name and the keyword, their arguments are
            /// identical.
            /// </summary>
            public static DicomTableItem PreDeformationMatrixRegistrationSequence { get { return _PreDeformationMatrixRegistrationSequence ?? (_PreDeformationMatrixRegistrationSequence = new DicomTableItem(0x64000F, "Pre Deformation Matrix Registration Sequence", "PreDeformationMatrixRegistrationSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem PostDeformationMatrixRegistrationSequence { get { return _PostDeformationMatrixRegistrationSequence ?? (_PostDeformationMatrixRegistrationSequence = new DicomTableItem(0x640010, "Post Deformation Matrix Registration Sequence", "PostDeformationMatrixRegistrationSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// Group 0x0066 starts at this line with 0x660001. It holds most of the entries in this
            /// list, from surface counts down to the long index lists at 0x660040–0x660043.
            /// </summary>
            public static DicomTableItem NumberOfSurfaces { get { return _NumberOfSurfaces ?? (_NumberOfSurfaces = new DicomTableItem(0x660001, "Number of Surfaces", "NumberOfSurfaces", DicomLib.VR.UL, 1, 1, 0)); } }
            public static DicomTableItem SurfaceSequence { get { return _SurfaceSequence ?? (_SurfaceSequence = new DicomTableItem(0x660002, "Surface Sequence", "SurfaceSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem SurfaceNumber { get { return _SurfaceNumber ?? (_SurfaceNumber = new DicomTableItem(0x660003, "Surface Number", "SurfaceNumber", DicomLib.VR.UL, 1, 1, 0)); } }
            public static DicomTableItem SurfaceComments { get { return _SurfaceComments ?? (_SurfaceComments = new DicomTableItem(0x660004, "Surface Comments", "SurfaceComments", DicomLib.VR.LT, 1, 1, 0)); } }
            /// <summary>
            /// The element jumps from 0x660004 to 0x660009. The elements in between have no
            /// property in this list.
            /// </summary>
            public static DicomTableItem SurfaceProcessing { get { return _SurfaceProcessing ?? (_SurfaceProcessing = new DicomTableItem(0x660009, "Surface Processing", "SurfaceProcessing", DicomLib.VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// FL is a 32-bit float, unlike the 64-bit FD used at GridResolution. The same 1, 1
            /// count applies to both.
            /// </summary>
            public static DicomTableItem SurfaceProcessingRatio { get { return _SurfaceProcessingRatio ?? (_SurfaceProcessingRatio = new DicomTableItem(0x66000A, "Surface Processing Ratio", "SurfaceProcessingRatio", DicomLib.VR.FL, 1, 1, 0)); } }
            public static DicomTableItem SurfaceProcessingDescription { get { return _SurfaceProcessingDescription ?? (_SurfaceProcessingDescription = new DicomTableItem(0x66000B, "Surface Processing Description", "SurfaceProcessingDescription", DicomLib.VR.LO, 1, 1, 0)); } }
            public static DicomTableItem RecommendedPresentationOpacity { get { return _RecommendedPresentationOpacity ?? (_RecommendedPresentationOpacity = new DicomTableItem(0x66000C, "Recommended Presentation Opacity", "RecommendedPresentationOpacity", DicomLib.VR.FL, 1, 1, 0)); } }
            public static DicomTableItem RecommendedPresentationType { get { return _RecommendedPresentationType ?? (_RecommendedPresentationType = new DicomTableItem(0x66000D, "Recommended Presentation Type", "RecommendedPresentationType", DicomLib.VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// FiniteVolume and Manifold are both CS entries with 1, 1. There is no entry for
            /// 0x66000F, so Manifold sits at 0x660010.
            /// </summary>
            public static DicomTableItem FiniteVolume { get { return _FiniteVolume ?? (_FiniteVolume = new DicomTableItem(0x66000E, "Finite Volume", "FiniteVolume", DicomLib.VR.CS, 1, 1, 0)); } }
            public static DicomTableItem Manifold { get { return _Manifold ?? (_Manifold = new DicomTableItem(0x660010, "Manifold", "Manifold", DicomLib.VR.CS, 1, 1, 0)); } }
            public static DicomTableItem SurfacePointsSequence { get { return _SurfacePointsSequence ?? (_SurfacePointsSequence = new DicomTableItem(0x660011, "Surface Points Sequence", "SurfacePointsSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem SurfacePointsNormalsSequence { get { return _SurfacePointsNormalsSequence ?? (_SurfacePointsNormalsSequence = new DicomTableItem(0x660012, "Surface Points Normals Sequence", "SurfacePointsNormalsSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem SurfaceMeshPrimitivesSequence { get { return _SurfaceMeshPrimitivesSequence ?? (_SurfaceMeshPrimitivesSequence = new DicomTableItem(0x660013, "Surface Mesh Primitives Sequence", "SurfaceMeshPrimitivesSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// NumberOfSurfacePoints is UL 1, 1, a single integer. PointCoordinatesData on the next
            /// line is OF 1, -1, one bulk float block.
            /// </summary>
            public static DicomTableItem NumberOfSurfacePoints { get { return _NumberOfSurfacePoints ?? (_NumberOfSurfacePoints = new DicomTableItem(0x660015, "Number of Surface Points", "NumberOfSurfacePoints", DicomLib.VR.UL, 1, 1, 0)); } }
            public static DicomTableItem PointCoordinatesData { get { return _PointCoordinatesData ?? (_PointCoordinatesData = new DicomTableItem(0x660016, "Point Coordinates Data", "PointCoordinatesData", DicomLib.VR.OF, 1, -1, 0)); } }
            public static DicomTableItem PointPositionAccuracy { get { return _PointPositionAccuracy ?? (_PointPositionAccuracy = new DicomTableItem(0x660017, "Point Position Accuracy", "PointPositionAccuracy", DicomLib.VR.FL, 3, 3, 0)); } }
            public static DicomTableItem MeanPointDistance { get { return _MeanPointDistance ?? (_MeanPointDistance = new DicomTableItem(0x660018, "Mean Point Distance", "MeanPointDistance", DicomLib.VR.FL, 1, 1, 0)); } }
            public static DicomTableItem MaximumPointDistance { get { return _MaximumPointDistance ?? (_MaximumPointDistance = new DicomTableItem(0x660019, "Maximum Point Distance", "MaximumPointDistance", DicomLib.VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// 6, 6 is the second-largest fixed count in this list, after ViewOrientationModifier's
            /// 9, 9. Six values fit two points of three coordinates each: 2 × 3 = 6.
            /// </summary>
            public static DicomTableItem PointsBoundingBoxCoordinates { get { return _PointsBoundingBoxCoordinates ?? (_PointsBoundingBoxCoordinates = new DicomTableItem(0x66001A, "Points Bounding Box Coordinates", "PointsBoundingBoxCoordinates", DicomLib.VR.FL, 6, 6, 0)); } }
            public static DicomTableItem AxisOfRotation { get { return _AxisOfRotation ?? (_AxisOfRotation = new DicomTableItem(0x66001B, "Axis of Rotation", "AxisOfRotation", DicomLib.VR.FL, 3, 3, 0)); } }
            public static DicomTableItem CenterOfRotation { get { return _CenterOfRotation ?? (_CenterOfRotation = new DicomTableItem(0x66001C, "Center of Rotation", "CenterOfRotation", DicomLib.VR.FL, 3, 3, 0)); } }
            /// <summary>
            /// NumberOfVectors is UL, but VectorDimensionality on the next line is US. The VR
            /// argument alone decides 32-bit against 16-bit storage.
            /// </summary>
            public static DicomTableItem NumberOfVectors { get { return _NumberOfVectors ?? (_NumberOfVectors = new DicomTableItem(0x66001E, "Number of Vectors", "NumberOfVectors", DicomLib.VR.UL, 1, 1, 0)); } }
            public static DicomTableItem VectorDimensionality { get { return _VectorDimensionality ?? (_VectorDimensionality = new DicomTableItem(0x66001F, "Vector Dimensionality", "VectorDimensionality", DicomLib.VR.US, 1, 1, 0)); } }
            /// <summary>
            /// VectorAccuracy is the only FL entry with a negative second number. Every other FL
            /// entry here has a fixed count of 1, 3 or 6.
            /// </summary>
            public static DicomTableItem VectorAccuracy { get { return _VectorAccuracy ?? (_VectorAccuracy = new DicomTableItem(0x660020, "Vector Accuracy", "VectorAccuracy", DicomLib.VR.FL, 1, -1, 0)); } }
            public static DicomTableItem VectorCoordinateData { get { return _VectorCoordinateData ?? (_VectorCoordinateData = new DicomTableItem(0x660021, "Vector Coordinate Data", "VectorCoordinateData", DicomLib.VR.OF, 1, -1, 0)); } }
            /// <summary>
            /// This OW entry and the OW lists at 0x660024, 0x660025 and 0x660029 hold indices as
            /// 16-bit words. The UL entries at 0x660040–0x660043 hold the matching primitive,
            /// triangle, edge and vertex lists as 32-bit values.
            /// </summary>
            public static DicomTableItem TrianglePointIndexList { get { return _TrianglePointIndexList ?? (_TrianglePointIndexList = new DicomTableItem(0x660023, "Triangle Point Index List", "TrianglePointIndexList", DicomLib.VR.OW, 1, -1, 0)); } }
            public static DicomTableItem EdgePointIndexList { get { return _EdgePointIndexList ?? (_EdgePointIndexList = new DicomTableItem(0x660024, "Edge Point Index List", "EdgePointIndexList", DicomLib.VR.OW, 1, -1, 0)); } }
            public static DicomTableItem VertexPointIndexList { get { return _VertexPointIndexList ?? (_VertexPointIndexList = new DicomTableItem(0x660025, "Vertex Point Index List", "VertexPointIndexList", DicomLib.VR.OW, 1, -1, 0)); } }
            /// <summary>
            /// Triangle strip, triangle fan and line sequences are the consecutive elements
            /// 0x660026–0x660028, each an SQ entry with 1, 1.
            /// </summary>
            public static DicomTableItem TriangleStripSequence { get { return _TriangleStripSequence ?? (_TriangleStripSequence = new DicomTableItem(0x660026, "Triangle Strip Sequence", "TriangleStripSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem TriangleFanSequence { get { return _TriangleFanSequence ?? (_TriangleFanSequence = new DicomTableItem(0x660027, "Triangle Fan Sequence", "TriangleFanSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem LineSequence { get { return _LineSequence ?? (_LineSequence = new DicomTableItem(0x660028, "Line Sequence", "LineSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem PrimitivePointIndexList { get { return _PrimitivePointIndexList ?? (_PrimitivePointIndexList = new DicomTableItem(0x660029, "Primitive Point Index List", "PrimitivePointIndexList", DicomLib.VR.OW, 1, -1, 0)); } }
            /// <summary>
            /// SurfaceCount and NumberOfSurfaces at 0x660001 are both UL 1, 1. They differ only in
            /// tag, name and keyword.
            /// </summary>
            public static DicomTableItem SurfaceCount { get { return _SurfaceCount ?? (_SurfaceCount = new DicomTableItem(0x66002A, "Surface Count", "SurfaceCount", DicomLib.VR.UL, 1, 1, 0)); } }
            public static DicomTableItem ReferencedSurfaceSequence { get { return _ReferencedSurfaceSequence ?? (_ReferencedSurfaceSequence = new DicomTableItem(0x66002B, "Referenced Surface Sequence", "ReferencedSurfaceSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem ReferencedSurfaceNumber { get { return _ReferencedSurfaceNumber ?? (_ReferencedSurfaceNumber = new DicomTableItem(0x66002C, "Referenced Surface Number", "ReferencedSurfaceNumber", DicomLib.VR.UL, 1, 1, 0)); } }
            /// <summary>
            /// This is the longest keyword in the list. Like every keyword here, it repeats the
            /// property name exactly, so the name of the getter and the keyword string inside it
            /// must change together.
            /// </summary>
            public static DicomTableItem SegmentSurfaceGenerationAlgorithmIdentificationSequence { get { return _SegmentSurfaceGenerationAlgorithmIdentificationSequence ?? (_SegmentSurfaceGenerationAlgorithmIdentificationSequence = new DicomTableItem(0x66002D, "Segment Surface Generation Algorithm Identification Sequence", "SegmentSurfaceGenerationAlgorithmIdentificationSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem SegmentSurfaceSourceInstanceSequence { get { return _SegmentSurfaceSourceInstanceSequence ?? (_SegmentSurfaceSourceInstanceSequence = new DicomTableItem(0x66002E, "Segment Surface Source Instance Sequence", "SegmentSurfaceSourceInstanceSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem AlgorithmFamilyCodeSequence { get { return _AlgorithmFamilyCodeSequence ?? (_AlgorithmFamilyCodeSequence = new DicomTableItem(0x66002F, "Algorithm Family Code Sequence", "AlgorithmFamilyCodeSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem AlgorithmNameCodeSequence { get { return _AlgorithmNameCodeSequence ?? (_AlgorithmNameCodeSequence = new DicomTableItem(0x660030, "Algorithm Name Code Sequence", "AlgorithmNameCodeSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem AlgorithmVersion { get { return _AlgorithmVersion ?? (_AlgorithmVersion = new DicomTableItem(0x660031, "Algorithm Version", "AlgorithmVersion", DicomLib.VR.LO, 1, 1, 0)); } }
            public static DicomTableItem AlgorithmParameters { get { return _AlgorithmParameters ?? (_AlgorithmParameters = new DicomTableItem(0x660032, "Algorithm Parameters", "AlgorithmParameters", DicomLib.VR.LT, 1, 1, 0)); } }
            public static DicomTableItem FacetSequence { get { return _FacetSequence ?? (_FacetSequence = new DicomTableItem(0x660034, "Facet Sequence", "FacetSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem SurfaceProcessingAlgorithmIdentificationSequence { get { return _SurfaceProcessingAlgorithmIdentificationSequence ?? (_SurfaceProcessingAlgorithmIdentificationSequence = new DicomTableItem(0x660035, "Surface Processing Algorithm Identification Sequence", "SurfaceProcessingAlgorithmIdentificationSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem AlgorithmName { get { return _AlgorithmName ?? (_AlgorithmName = new DicomTableItem(0x660036, "Algorithm Name", "AlgorithmName", DicomLib.VR.LO, 1, 1, 0)); } }
            public static DicomTableItem RecommendedPointRadius { get { return _RecommendedPointRadius ?? (_RecommendedPointRadius = new DicomTableItem(0x660037, "Recommended Point Radius", "RecommendedPointRadius", DicomLib.VR.FL, 1, 1, 0)); } }
            public static DicomTableItem RecommendedLineThickness { get { return _RecommendedLineThickness ?? (_RecommendedLineThickness = new DicomTableItem(0x660038, "Recommended Line Thickness", "RecommendedLineThickness", DicomLib.VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// LongPrimitivePointIndexList opens the 32-bit index lists, with UL and 1, -1. It
            /// mirrors the OW entry PrimitivePointIndexList at 0x660029.
            /// </summary>
            public static DicomTableItem LongPrimitivePointIndexList { get { return _LongPrimitivePointIndexList ?? (_LongPrimitivePointIndexList = new DicomTableItem(0x660040, "Long Primitive Point Index List", "LongPrimitivePointIndexList", DicomLib.VR.UL, 1, -1, 0)); } }
            /// <summary>
            /// 3, -3 keeps the rule that a negative second number has the same magnitude as the
            /// first. This entry and LongEdgePointIndexList's 2, -2 are the only ones where the
            /// first number is above 1 and the second is negative.
            /// </summary>
            public static DicomTableItem LongTrianglePointIndexList { get { return _LongTrianglePointIndexList ?? (_LongTrianglePointIndexList = new DicomTableItem(0x660041, "Long Triangle Point Index List", "LongTrianglePointIndexList", DicomLib.VR.UL, 3, -3, 0)); } }
            public static DicomTableItem LongEdgePointIndexList { get { return _LongEdgePointIndexList ?? (_LongEdgePointIndexList = new DicomTableItem(0x660042, "Long Edge Point Index List", "LongEdgePointIndexList", DicomLib.VR.UL, 2, -2, 0)); } }
            public static DicomTableItem LongVertexPointIndexList { get { return _LongVertexPointIndexList ?? (_LongVertexPointIndexList = new DicomTableItem(0x660043, "Long Vertex Point Index List", "LongVertexPointIndexList", DicomLib.VR.UL, 1, -1, 0)); } }
            /// <summary>
            /// Group 0x0068 begins with a large element, 0x6210. 0x0068 &lt;&lt; 16 is 0x680000,
            /// and OR-ing 0x6210 gives 0x686210. Four hex digits of element still fit in the lower
            /// 16 bits, so the packed value stays well within an int.
            /// </summary>
            public static DicomTableItem ImplantSize { get { return _ImplantSize ?? (_ImplantSize = new DicomTableItem(0x686210, "Implant Size", "ImplantSize", DicomLib.VR.LO, 1, 1, 0)); } }
            public static DicomTableItem ImplantTemplateVersion { get { return _ImplantTemplateVersion ?? (_ImplantTemplateVersion = new DicomTableItem(0x686221, "Implant Template Version", "ImplantTemplateVersion", DicomLib.VR.LO, 1, 1, 0)); } }
            public static DicomTableItem ReplacedImplantTemplateSequence { get { return _ReplacedImplantTemplateSequence ?? (_ReplacedImplantTemplateSequence = new DicomTableItem(0x686222, "Replaced Implant Template Sequence", "ReplacedImplantTemplateSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem ImplantType { get { return _ImplantType ?? (_ImplantType = new DicomTableItem(0x686223, "Implant Type", "ImplantType", DicomLib.VR.CS, 1, 1, 0)); } }
            public static DicomTableItem DerivationImplantTemplateSequence { get { return _DerivationImplantTemplateSequence ?? (_DerivationImplantTemplateSequence = new DicomTableItem(0x686224, "Derivation Implant Template Sequence", "DerivationImplantTemplateSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem OriginalImplantTemplateSequence { get { return _OriginalImplantTemplateSequence ?? (_OriginalImplantTemplateSequence = new DicomTableItem(0x686225, "Original Implant Template Sequence", "OriginalImplantTemplateSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// DT is the DICOM date-time VR. EffectiveDateTime and InformationIssueDateTime at
            /// 0x686270 are the two DT entries in this list.
            /// </summary>
            public static DicomTableItem EffectiveDateTime { get { return _EffectiveDateTime ?? (_EffectiveDateTime = new DicomTableItem(0x686226, "Effective DateTime", "EffectiveDateTime", DicomLib.VR.DT, 1, 1, 0)); } }
            public static DicomTableItem ImplantTargetAnatomySequence { get { return _ImplantTargetAnatomySequence ?? (_ImplantTargetAnatomySequence = new DicomTableItem(0x686230, "Implant Target Anatomy Sequence", "ImplantTargetAnatomySequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem InformationFromManufacturerSequence { get { return _InformationFromManufacturerSequence ?? (_InformationFromManufacturerSequence = new DicomTableItem(0x686260, "Information From Manufacturer Sequence", "InformationFromManufacturerSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem NotificationFromManufacturerSequence { get { return _NotificationFromManufacturerSequence ?? (_NotificationFromManufacturerSequence = new DicomTableItem(0x686265, "Notification From Manufacturer Sequence", "NotificationFromManufacturerSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// InformationIssueDateTime at 0x686270 comes after the two SQ entries 0x686260 and
            /// 0x686265. Element steps in this group are uneven, and the order stays ascending.
            /// </summary>
            public static DicomTableItem InformationIssueDateTime { get { return _InformationIssueDateTime ?? (_InformationIssueDateTime = new DicomTableItem(0x686270, "Information Issue DateTime", "InformationIssueDateTime", DicomLib.VR.DT, 1, 1, 0)); } }
            public static DicomTableItem InformationSummary { get { return _InformationSummary ?? (_InformationSummary = new DicomTableItem(0x686280, "Information Summary", "InformationSummary", DicomLib.VR.ST, 1, 1, 0)); } }
            /// <summary>
            /// 0x6862A0 follows 0x686280, so the ascending order continues through hex letters:
            /// 0x6862A0, 0x6862A5, 0x6862C0, 0x6862D0, 0x6862D5, 0x6862E0, 0x6862F0.
            /// </summary>
            public static DicomTableItem ImplantRegulatoryDisapprovalCodeSequence { get { return _ImplantRegulatoryDisapprovalCodeSequence ?? (_ImplantRegulatoryDisapprovalCodeSequence = new DicomTableItem(0x6862A0, "Implant Regulatory Disapproval Code Sequence", "ImplantRegulatoryDisapprovalCodeSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// OverallTemplateSpatialTolerance is FD 1, 1, one 64-bit float. It is not FL like the
            /// surface measurements in group 0x0066.
            /// </summary>
            public static DicomTableItem OverallTemplateSpatialTolerance { get { return _OverallTemplateSpatialTolerance ?? (_OverallTemplateSpatialTolerance = new DicomTableItem(0x6862A5, "Overall Template Spatial Tolerance", "OverallTemplateSpatialTolerance", DicomLib.VR.FD, 1, 1, 0)); } }
            public static DicomTableItem HPGLDocumentSequence { get { return _HPGLDocumentSequence ?? (_HPGLDocumentSequence = new DicomTableItem(0x6862C0, "HPGL Document Sequence", "HPGLDocumentSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// HPGLDocumentID is US with 1, 1, so its value is a single unsigned 16-bit number, not
            /// text. The label on the next line is the LO text entry.
            /// </summary>
            public static DicomTableItem HPGLDocumentID { get { return _HPGLDocumentID ?? (_HPGLDocumentID = new DicomTableItem(0x6862D0, "HPGL Document ID", "HPGLDocumentID", DicomLib.VR.US, 1, 1, 0)); } }
            public static DicomTableItem HPGLDocumentLabel { get { return _HPGLDocumentLabel ?? (_HPGLDocumentLabel = new DicomTableItem(0x6862D5, "HPGL Document Label", "HPGLDocumentLabel", DicomLib.VR.LO, 1, 1, 0)); } }
            public static DicomTableItem ViewOrientationCodeSequence { get { return _ViewOrientationCodeSequence ?? (_ViewOrientationCodeSequence = new DicomTableItem(0x6862E0, "View Orientation Code Sequence", "ViewOrientationCodeSequence", DicomLib.VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// This is the last entry, 0x6862F0, the highest tag in the list. Its FD 9, 9 is the
            /// largest fixed count here, nine 64-bit floats.
            /// </summary>
            public static DicomTableItem ViewOrientationModifier { get { return _ViewOrientationModifier ?? (_ViewOrientationModifier = new DicomTableItem(0x6862F0, "View Orientation Modifier", "ViewOrientationModifier", DicomLib.VR.FD, 9, 9, 0)); } }
        }
    }
}
