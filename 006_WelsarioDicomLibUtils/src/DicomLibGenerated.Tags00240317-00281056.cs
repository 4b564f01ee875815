/*
 * Provides lazily built, cached DicomTableItem entries for DICOM tags from 0x240317 to 0x281056,
 * listed in ascending tag order. Each static property returns its cached item, building it on
 * first read from a packed tag number, a display name, a keyword, a value representation and two
 * multiplicity integers. Later reads return the stored instance. The properties share no state
 * with one another, so they can be read in any order and in any number.
 */
using System;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils
{
	internal partial class DicomLibGenerated
	{
	
		public static partial class ItemByKeyword
		{
            /// <summary>
            /// First entry in this part of the table. The tag literal packs group and element into
            /// one integer: 0x240317 is group 0x0024 with element 0x0317. The property name equals
            /// the keyword string it passes, and this pattern holds for every entry here, so
            /// renaming one without the other breaks that match.
            /// </summary>
            public static DicomTableItem VisualFieldTestReliabilityGlobalIndexSequence
            {
                // The getter builds the item only while the cached field is null, stores it
                // through the assignment inside the parentheses, and returns it. Later reads
                // return the same stored item without constructing another.
                get { return _VisualFieldTestReliabilityGlobalIndexSequence ?? (_VisualFieldTestReliabilityGlobalIndexSequence = new DicomTableItem(0x240317, "Visual Field Test Reliability Global Index Sequence", "VisualFieldTestReliabilityGlobalIndexSequence", VR.SQ, 1, 1)); }
            }
            public static DicomTableItem VisualFieldGlobalResultsIndexSequence
            {
                get { return _VisualFieldGlobalResultsIndexSequence ?? (_VisualFieldGlobalResultsIndexSequence = new DicomTableItem(0x240320, "Visual Field Global Results Index Sequence", "VisualFieldGlobalResultsIndexSequence", VR.SQ, 1, 1)); }
            }
            /// <summary>
            /// Like the two entries before it, this is a sequence element, so it passes VR.SQ with
            /// a multiplicity of 1 and 1.
            /// </summary>
            public static DicomTableItem DataObservationSequence
            {
                get { return _DataObservationSequence ?? (_DataObservationSequence = new DicomTableItem(0x240325, "Data Observation Sequence", "DataObservationSequence", VR.SQ, 1, 1)); }
            }
            public static DicomTableItem IndexNormalsFlag
            {
                // VR.CS marks a coded string, a short value taken from a defined set of terms
                // rather than free text.
                get { return _IndexNormalsFlag ?? (_IndexNormalsFlag = new DicomTableItem(0x240338, "Index Normals Flag", "IndexNormalsFlag", VR.CS, 1, 1)); }
            }
            public static DicomTableItem IndexProbability
            {
                // The only entry in group 0x0024 typed VR.FL, a single-precision float, while its
                // neighbours are sequences or coded strings.
                get { return _IndexProbability ?? (_IndexProbability = new DicomTableItem(0x240341, "Index Probability", "IndexProbability", VR.FL, 1, 1)); }
            }
            public static DicomTableItem IndexProbabilitySequence
            {
                get { return _IndexProbabilitySequence ?? (_IndexProbabilitySequence = new DicomTableItem(0x240344, "Index Probability Sequence", "IndexProbabilitySequence", VR.SQ, 1, 1)); }
            }
			
            /// <summary>
            /// Tags now move from group 0x0024 to group 0x0028: 0x280002 is group 0x0028, element
            /// 0x0002. The ascending order continues unbroken from here to the last entry.
            /// </summary>
            public static DicomTableItem SamplesPerPixel
            {
                // The display name keeps the lowercase "per" from the dictionary wording, while
                // the keyword drops the spaces and capitalises each word. Display names and
                // keywords therefore cannot be turned into each other by a simple case change.
                get { return _SamplesPerPixel ?? (_SamplesPerPixel = new DicomTableItem(0x280002, "Samples per Pixel", "SamplesPerPixel", VR.US, 1, 1)); }
            }
            public static DicomTableItem SamplesPerPixelUsed
            {
                get { return _SamplesPerPixelUsed ?? (_SamplesPerPixelUsed = new DicomTableItem(0x280003, "Samples per Pixel Used", "SamplesPerPixelUsed", VR.US, 1, 1)); }
            }
            public static DicomTableItem PhotometricInterpretation
            {
                // In DICOM this coded string names the colour model of the pixel data, for example
                // MONOCHROME2 or RGB.
                get { return _PhotometricInterpretation ?? (_PhotometricInterpretation = new DicomTableItem(0x280004, "Photometric Interpretation", "PhotometricInterpretation", VR.CS, 1, 1)); }
            }
            public static DicomTableItem ImageDimensions
            {
                get { return _ImageDimensions ?? (_ImageDimensions = new DicomTableItem(0x280005, "Image Dimensions", "ImageDimensions", VR.US, 1, 1)); }
            }
            public static DicomTableItem PlanarConfiguration
            {
                // This value matters only when samples per pixel is greater than one. In DICOM, 0
                // means the samples of one pixel are interleaved, and 1 means each colour plane is
                // stored whole.
                get { return _PlanarConfiguration ?? (_PlanarConfiguration = new DicomTableItem(0x280006, "Planar Configuration", "PlanarConfiguration", VR.US, 1, 1)); }
            }
            public static DicomTableItem NumberOfFrames
            {
                // Number of Frames is typed VR.IS, an integer carried as a decimal string, rather
                // than the binary VR.US used by Rows and Columns.
                get { return _NumberOfFrames ?? (_NumberOfFrames = new DicomTableItem(0x280008, "Number of Frames", "NumberOfFrames", VR.IS, 1, 1)); }
            }
            public static DicomTableItem FrameIncrementPointer
            {
                // Passes 1 and -1 as its multiplicity pair. The DICOM dictionary lists this
                // attribute with a multiplicity of 1-n, because it holds a list of attribute tags
                // (VR.AT).
                get { return _FrameIncrementPointer ?? (_FrameIncrementPointer = new DicomTableItem(0x280009, "Frame Increment Pointer", "FrameIncrementPointer", VR.AT, 1, -1)); }
            }
            public static DicomTableItem FrameDimensionPointer
            {
                // The tag literal 0x28000A shows that element numbers are hexadecimal. Element
                // 0x000A follows 0x0009, and the ordering is by numeric value, not by
                // decimal-looking digits.
                get { return _FrameDimensionPointer ?? (_FrameDimensionPointer = new DicomTableItem(0x28000A, "Frame Dimension Pointer", "FrameDimensionPointer", VR.AT, 1, -1)); }
            }
            public static DicomTableItem Rows
            {
                // Rows (0x280010) and Columns (0x280011) are single unsigned 16-bit values, VR.US
                // with multiplicity 1 and 1, giving the image height and width in pixels.
                get { return _Rows ?? (_Rows = new DicomTableItem(0x280010, "Rows", "Rows", VR.US, 1, 1)); }
            }
            public static DicomTableItem Columns
            {
                get { return _Columns ?? (_Columns = new DicomTableItem(0x280011, "Columns", "Columns", VR.US, 1, 1)); }
            }
            public static DicomTableItem Planes
            {
                get { return _Planes ?? (_Planes = new DicomTableItem(0x280012, "Planes", "Planes", VR.US, 1, 1)); }
            }
            public static DicomTableItem UltrasoundColorDataPresent
            {
                get { return _UltrasoundColorDataPresent ?? (_UltrasoundColorDataPresent = new DicomTableItem(0x280014, "Ultrasound Color Data Present", "UltrasoundColorDataPresent", VR.US, 1, 1)); }
            }
            public static DicomTableItem PixelSpacing
            {
                // Pixel Spacing passes 2 and 2, the fixed pair of DICOM values: row spacing, then
                // column spacing. For example, "0.5\0.5" means 0.5 mm between row centres and 0.5
                // mm between column centres.
                get { return _PixelSpacing ?? (_PixelSpacing = new DicomTableItem(0x280030, "Pixel Spacing", "PixelSpacing", VR.DS, 2, 2)); }
            }
            public static DicomTableItem ZoomFactor
            {
                // Zoom Factor and Zoom Center also use the fixed pair 2 and 2 with decimal strings
                // (VR.DS), one value for each image axis.
                get { return _ZoomFactor ?? (_ZoomFactor = new DicomTableItem(0x280031, "Zoom Factor", "ZoomFactor", VR.DS, 2, 2)); }
            }
            public static DicomTableItem ZoomCenter
            {
                get { return _ZoomCenter ?? (_ZoomCenter = new DicomTableItem(0x280032, "Zoom Center", "ZoomCenter", VR.DS, 2, 2)); }
            }
            public static DicomTableItem PixelAspectRatio
            {
                // Pixel Aspect Ratio is a pair of integer strings. For example, "1\2" gives a
                // vertical-to-horizontal pixel size ratio of 1 to 2.
                get { return _PixelAspectRatio ?? (_PixelAspectRatio = new DicomTableItem(0x280034, "Pixel Aspect Ratio", "PixelAspectRatio", VR.IS, 2, 2)); }
            }
            public static DicomTableItem ImageFormat
            {
                get { return _ImageFormat ?? (_ImageFormat = new DicomTableItem(0x280040, "Image Format", "ImageFormat", VR.CS, 1, 1)); }
            }
            public static DicomTableItem ManipulatedImage
            {
                // A long-string attribute that allows many values, so it passes 1 and -1, as the
                // dictionary lists it with a multiplicity of 1-n.
                get { return _ManipulatedImage ?? (_ManipulatedImage = new DicomTableItem(0x280050, "Manipulated Image", "ManipulatedImage", VR.LO, 1, -1)); }
            }
            public static DicomTableItem CorrectedImage
            {
                // Corrected Image can carry several coded strings at once, which is why its upper
                // multiplicity is -1 rather than 1.
                get { return _CorrectedImage ?? (_CorrectedImage = new DicomTableItem(0x280051, "Corrected Image", "CorrectedImage", VR.CS, 1, -1)); }
            }
            public static DicomTableItem CompressionRecognitionCode
            {
                get { return _CompressionRecognitionCode ?? (_CompressionRecognitionCode = new DicomTableItem(0x28005F, "Compression Recognition Code", "CompressionRecognitionCode", VR.LO, 1, 1)); }
            }
            public static DicomTableItem CompressionCode
            {
                get { return _CompressionCode ?? (_CompressionCode = new DicomTableItem(0x280060, "Compression Code", "CompressionCode", VR.CS, 1, 1)); }
            }
            public static DicomTableItem CompressionOriginator
            {
                get { return _CompressionOriginator ?? (_CompressionOriginator = new DicomTableItem(0x280061, "Compression Originator", "CompressionOriginator", VR.SH, 1, 1)); }
            }
            public static DicomTableItem CompressionLabel
            {
                get { return _CompressionLabel ?? (_CompressionLabel = new DicomTableItem(0x280062, "Compression Label", "CompressionLabel", VR.LO, 1, 1)); }
            }
            public static DicomTableItem CompressionDescription
            {
                get { return _CompressionDescription ?? (_CompressionDescription = new DicomTableItem(0x280063, "Compression Description", "CompressionDescription", VR.SH, 1, 1)); }
            }
            public static DicomTableItem CompressionSequence
            {
                // Despite its name, Compression Sequence is not a sequence element. It passes
                // VR.CS with 1 and -1, matching the dictionary entry of coded strings with a
                // multiplicity of 1-n.
                get { return _CompressionSequence ?? (_CompressionSequence = new DicomTableItem(0x280065, "Compression Sequence", "CompressionSequence", VR.CS, 1, -1)); }
            }
            public static DicomTableItem CompressionStepPointers
            {
                // Holds a list of attribute tags (VR.AT), so it uses the same 1 and -1
                // multiplicity pair as the frame pointer entries above.
                get { return _CompressionStepPointers ?? (_CompressionStepPointers = new DicomTableItem(0x280066, "Compression Step Pointers", "CompressionStepPointers", VR.AT, 1, -1)); }
            }
            public static DicomTableItem RepeatInterval
            {
                get { return _RepeatInterval ?? (_RepeatInterval = new DicomTableItem(0x280068, "Repeat Interval", "RepeatInterval", VR.US, 1, 1)); }
            }
            public static DicomTableItem BitsGrouped
            {
                get { return _BitsGrouped ?? (_BitsGrouped = new DicomTableItem(0x280069, "Bits Grouped", "BitsGrouped", VR.US, 1, 1)); }
            }
            public static DicomTableItem PerimeterTable
            {
                get { return _PerimeterTable ?? (_PerimeterTable = new DicomTableItem(0x280070, "Perimeter Table", "PerimeterTable", VR.US, 1, -1)); }
            }
            public static DicomTableItem PerimeterValue
            {
                // VR.XS is used for an attribute that the DICOM dictionary types as US or SS; the
                // choice between them follows Pixel Representation (0x280103).
                get { return _PerimeterValue ?? (_PerimeterValue = new DicomTableItem(0x280071, "Perimeter Value", "PerimeterValue", VR.XS, 1, 1)); }
            }
            public static DicomTableItem PredictorRows
            {
                get { return _PredictorRows ?? (_PredictorRows = new DicomTableItem(0x280080, "Predictor Rows", "PredictorRows", VR.US, 1, 1)); }
            }
            public static DicomTableItem PredictorColumns
            {
                get { return _PredictorColumns ?? (_PredictorColumns = new DicomTableItem(0x280081, "Predictor Columns", "PredictorColumns", VR.US, 1, 1)); }
            }
            public static DicomTableItem PredictorConstants
            {
                get { return _PredictorConstants ?? (_PredictorConstants = new DicomTableItem(0x280082, "Predictor Constants", "PredictorConstants", VR.US, 1, -1)); }
            }
            public static DicomTableItem BlockedPixels
            {
                get { return _BlockedPixels ?? (_BlockedPixels = new DicomTableItem(0x280090, "Blocked Pixels", "BlockedPixels", VR.CS, 1, 1)); }
            }
            public static DicomTableItem BlockRows
            {
                get { return _BlockRows ?? (_BlockRows = new DicomTableItem(0x280091, "Block Rows", "BlockRows", VR.US, 1, 1)); }
            }
            public static DicomTableItem BlockColumns
            {
                get { return _BlockColumns ?? (_BlockColumns = new DicomTableItem(0x280092, "Block Columns", "BlockColumns", VR.US, 1, 1)); }
            }
            public static DicomTableItem RowOverlap
            {
                get { return _RowOverlap ?? (_RowOverlap = new DicomTableItem(0x280093, "Row Overlap", "RowOverlap", VR.US, 1, 1)); }
            }
            public static DicomTableItem ColumnOverlap
            {
                get { return _ColumnOverlap ?? (_ColumnOverlap = new DicomTableItem(0x280094, "Column Overlap", "ColumnOverlap", VR.US, 1, 1)); }
            }
            public static DicomTableItem BitsAllocated
            {
                // Bits Allocated, Bits Stored and High Bit (0x280100 to 0x280102) describe the bit
                // layout of each pixel sample. This getter only describes the tag; consistency
                // between the three values is not checked here.
                get { return _BitsAllocated ?? (_BitsAllocated = new DicomTableItem(0x280100, "Bits Allocated", "BitsAllocated", VR.US, 1, 1)); }
            }
            public static DicomTableItem BitsStored
            {
                get { return _BitsStored ?? (_BitsStored = new DicomTableItem(0x280101, "Bits Stored", "BitsStored", VR.US, 1, 1)); }
            }
            public static DicomTableItem HighBit
            {
                // In DICOM, High Bit is normally one less than Bits Stored. For example, 12 bits
                // stored in a 16-bit allocation gives a high bit of 11.
                get { return _HighBit ?? (_HighBit = new DicomTableItem(0x280102, "High Bit", "HighBit", VR.US, 1, 1)); }
            }
            public static DicomTableItem PixelRepresentation
            {
                // In DICOM, a value of 0 means unsigned samples and 1 means two's-complement
                // signed samples. This is what decides whether the VR.XS entries below are read as
                // US or SS.
                get { return _PixelRepresentation ?? (_PixelRepresentation = new DicomTableItem(0x280103, "Pixel Representation", "PixelRepresentation", VR.US, 1, 1)); }
            }
            public static DicomTableItem SmallestValidPixelValue
            {
                // Smallest and Largest Valid Pixel Value use VR.XS, since their binary type
                // follows the signedness set by Pixel Representation.
                get { return _SmallestValidPixelValue ?? (_SmallestValidPixelValue = new DicomTableItem(0x280104, "Smallest Valid Pixel Value", "SmallestValidPixelValue", VR.XS, 1, 1)); }
            }
            public static DicomTableItem LargestValidPixelValue
            {
                get { return _LargestValidPixelValue ?? (_LargestValidPixelValue = new DicomTableItem(0x280105, "Largest Valid Pixel Value", "LargestValidPixelValue", VR.XS, 1, 1)); }
            }
            public static DicomTableItem SmallestImagePixelValue
            {
                get { return _SmallestImagePixelValue ?? (_SmallestImagePixelValue = new DicomTableItem(0x280106, "Smallest Image Pixel Value", "SmallestImagePixelValue", VR.XS, 1, 1)); }
            }
            public static DicomTableItem LargestImagePixelValue
            {
                // The image, series and plane minimum and maximum entries from 0x280106 to
                // 0x280111 all share VR.XS with a multiplicity of 1 and 1. They differ only in
                // tag, name and keyword.
                get { return _LargestImagePixelValue ?? (_LargestImagePixelValue = new DicomTableItem(0x280107, "Largest Image Pixel Value", "LargestImagePixelValue", VR.XS, 1, 1)); }
            }
            public static DicomTableItem SmallestPixelValueInSeries
            {
                get { return _SmallestPixelValueInSeries ?? (_SmallestPixelValueInSeries = new DicomTableItem(0x280108, "Smallest Pixel Value in Series", "SmallestPixelValueInSeries", VR.XS, 1, 1)); }
            }
            public static DicomTableItem LargestPixelValueInSeries
            {
                get { return _LargestPixelValueInSeries ?? (_LargestPixelValueInSeries = new DicomTableItem(0x280109, "Largest Pixel Value in Series", "LargestPixelValueInSeries", VR.XS, 1, 1)); }
            }
            public static DicomTableItem SmallestImagePixelValueInPlane
            {
                get { return _SmallestImagePixelValueInPlane ?? (_SmallestImagePixelValueInPlane = new DicomTableItem(0x280110, "Smallest Image Pixel Value in Plane", "SmallestImagePixelValueInPlane", VR.XS, 1, 1)); }
            }
            public static DicomTableItem LargestImagePixelValueInPlane
            {
                get { return _LargestImagePixelValueInPlane ?? (_LargestImagePixelValueInPlane = new DicomTableItem(0x280111, "Largest Image Pixel Value in Plane", "LargestImagePixelValueInPlane", VR.XS, 1, 1)); }
            }
            public static DicomTableItem PixelPaddingValue
            {
                // Pixel Padding Value marks stored values that are not real image data. It is
                // typed VR.XS because it must match the signedness of the pixel samples.
                get { return _PixelPaddingValue ?? (_PixelPaddingValue = new DicomTableItem(0x280120, "Pixel Padding Value", "PixelPaddingValue", VR.XS, 1, 1)); }
            }
            public static DicomTableItem PixelPaddingRangeLimit
            {
                // With Pixel Padding Value, this gives the other end of a padded range. In DICOM,
                // a value of 0 and a limit of 10 mark every stored value from 0 to 10 as padding.
                get { return _PixelPaddingRangeLimit ?? (_PixelPaddingRangeLimit = new DicomTableItem(0x280121, "Pixel Padding Range Limit", "PixelPaddingRangeLimit", VR.XS, 1, 1)); }
            }
            public static DicomTableItem FloatPixelPaddingValue
            {
                // The float padding entries (0x280122 to 0x280125) use VR.FL for single-precision
                // and VR.FD for double-precision pixel data, instead of the VR.XS integer form.
                get { return _FloatPixelPaddingValue ?? (_FloatPixelPaddingValue = new DicomTableItem(0x280122, "Float Pixel Padding Value", "FloatPixelPaddingValue", VR.FL, 1, 1)); }
            }
            public static DicomTableItem DoubleFloatPixelPaddingValue
            {
                // VR.FD is a 64-bit float, while the FL neighbours at 0x280122 and 0x280124 are
                // 32-bit.
                get { return _DoubleFloatPixelPaddingValue ?? (_DoubleFloatPixelPaddingValue = new DicomTableItem(0x280123, "Double Float Pixel Padding Value", "DoubleFloatPixelPaddingValue", VR.FD, 1, 1)); }
            }
            public static DicomTableItem FloatPixelPaddingRangeLimit
            {
                get { return _FloatPixelPaddingRangeLimit ?? (_FloatPixelPaddingRangeLimit = new DicomTableItem(0x280124, "Float Pixel Padding Range Limit", "FloatPixelPaddingRangeLimit", VR.FL, 1, 1)); }
            }
            public static DicomTableItem DoubleFloatPixelPaddingRangeLimit
            {
                get { return _DoubleFloatPixelPaddingRangeLimit ?? (_DoubleFloatPixelPaddingRangeLimit = new DicomTableItem(0x280125, "Double Float Pixel Padding Range Limit", "DoubleFloatPixelPaddingRangeLimit", VR.FD, 1, 1)); }
            }
            public static DicomTableItem ImageLocation
            {
                // A single unsigned 16-bit value, VR.US with multiplicity 1 and 1.
                get { return _ImageLocation ?? (_ImageLocation = new DicomTableItem(0x280200, "Image Location", "ImageLocation", VR.US, 1, 1)); }
            }
            public static DicomTableItem QualityControlImage
            {
                get { return _QualityControlImage ?? (_QualityControlImage = new DicomTableItem(0x280300, "Quality Control Image", "QualityControlImage", VR.CS, 1, 1)); }
            }
            public static DicomTableItem BurnedInAnnotation
            {
                // Burned In Annotation is a coded string. In DICOM its value is YES or NO, telling
                // whether text is drawn into the pixel data.
                get { return _BurnedInAnnotation ?? (_BurnedInAnnotation = new DicomTableItem(0x280301, "Burned In Annotation", "BurnedInAnnotation", VR.CS, 1, 1)); }
            }
            public static DicomTableItem RecognizableVisualFeatures
            {
                get { return _RecognizableVisualFeatures ?? (_RecognizableVisualFeatures = new DicomTableItem(0x280302, "Recognizable Visual Features", "RecognizableVisualFeatures", VR.CS, 1, 1)); }
            }
            public static DicomTableItem LongitudinalTemporalInformationModified
            {
                // Like the other entries from 0x280300 to 0x280303, this is a single coded-string
                // flag, VR.CS with multiplicity 1 and 1.
                get { return _LongitudinalTemporalInformationModified ?? (_LongitudinalTemporalInformationModified = new DicomTableItem(0x280303, "Longitudinal Temporal Information Modified", "LongitudinalTemporalInformationModified", VR.CS, 1, 1)); }
            }
            public static DicomTableItem ReferencedColorPaletteInstanceUID
            {
                // Typed VR.UI, a UID string made of dot-separated digit groups, holding a single
                // value.
                get { return _ReferencedColorPaletteInstanceUID ?? (_ReferencedColorPaletteInstanceUID = new DicomTableItem(0x280304, "Referenced Color Palette Instance UID", "ReferencedColorPaletteInstanceUID", VR.UI, 1, 1)); }
            }
            public static DicomTableItem TransformLabel
            {
                get { return _TransformLabel ?? (_TransformLabel = new DicomTableItem(0x280400, "Transform Label", "TransformLabel", VR.LO, 1, 1)); }
            }
            public static DicomTableItem TransformVersionNumber
            {
                get { return _TransformVersionNumber ?? (_TransformVersionNumber = new DicomTableItem(0x280401, "Transform Version Number", "TransformVersionNumber", VR.LO, 1, 1)); }
            }
            public static DicomTableItem NumberOfTransformSteps
            {
                get { return _NumberOfTransformSteps ?? (_NumberOfTransformSteps = new DicomTableItem(0x280402, "Number of Transform Steps", "NumberOfTransformSteps", VR.US, 1, 1)); }
            }
            public static DicomTableItem SequenceOfCompressedData
            {
                // Despite the word Sequence in its name, this entry is a long string with a
                // multiplicity of 1 and -1, not VR.SQ.
                get { return _SequenceOfCompressedData ?? (_SequenceOfCompressedData = new DicomTableItem(0x280403, "Sequence of Compressed Data", "SequenceOfCompressedData", VR.LO, 1, -1)); }
            }
            public static DicomTableItem DetailsOfCoefficients
            {
                // Another attribute-tag list entry, VR.AT with 1 and -1, like the Data Block and
                // Zonal Map Location entries further down.
                get { return _DetailsOfCoefficients ?? (_DetailsOfCoefficients = new DicomTableItem(0x280404, "Details of Coefficients", "DetailsOfCoefficients", VR.AT, 1, -1)); }
            }
            public static DicomTableItem DCTLabel
            {
                get { return _DCTLabel ?? (_DCTLabel = new DicomTableItem(0x280700, "DCT Label", "DCTLabel", VR.LO, 1, 1)); }
            }
            public static DicomTableItem DataBlockDescription
            {
                // Data Block Description pairs coded strings with the tag list at 0x280702. Both
                // take 1 and -1, so both may hold many values.
                get { return _DataBlockDescription ?? (_DataBlockDescription = new DicomTableItem(0x280701, "Data Block Description", "DataBlockDescription", VR.CS, 1, -1)); }
            }
            public static DicomTableItem DataBlock
            {
                get { return _DataBlock ?? (_DataBlock = new DicomTableItem(0x280702, "Data Block", "DataBlock", VR.AT, 1, -1)); }
            }
            public static DicomTableItem NormalizationFactorFormat
            {
                get { return _NormalizationFactorFormat ?? (_NormalizationFactorFormat = new DicomTableItem(0x280710, "Normalization Factor Format", "NormalizationFactorFormat", VR.US, 1, 1)); }
            }
            public static DicomTableItem ZonalMapNumberFormat
            {
                get { return _ZonalMapNumberFormat ?? (_ZonalMapNumberFormat = new DicomTableItem(0x280720, "Zonal Map Number Format", "ZonalMapNumberFormat", VR.US, 1, 1)); }
            }
            public static DicomTableItem ZonalMapLocation
            {
                // Zonal Map Location lists attribute tags, so it takes VR.AT with an open upper
                // multiplicity, unlike the single US format fields around it.
                get { return _ZonalMapLocation ?? (_ZonalMapLocation = new DicomTableItem(0x280721, "Zonal Map Location", "ZonalMapLocation", VR.AT, 1, -1)); }
            }
            public static DicomTableItem ZonalMapFormat
            {
                get { return _ZonalMapFormat ?? (_ZonalMapFormat = new DicomTableItem(0x280722, "Zonal Map Format", "ZonalMapFormat", VR.US, 1, 1)); }
            }
            public static DicomTableItem AdaptiveMapFormat
            {
                get { return _AdaptiveMapFormat ?? (_AdaptiveMapFormat = new DicomTableItem(0x280730, "Adaptive Map Format", "AdaptiveMapFormat", VR.US, 1, 1)); }
            }
            public static DicomTableItem CodeNumberFormat
            {
                get { return _CodeNumberFormat ?? (_CodeNumberFormat = new DicomTableItem(0x280740, "Code Number Format", "CodeNumberFormat", VR.US, 1, 1)); }
            }
            public static DicomTableItem CodeLabel
            {
                // This entry and those at 0x280802, 0x280803, 0x280804 and 0x280808 are the only
                // ones in this part that pass the extra DicomTableItem.TagMaskEnum.Code argument.
                // Every other entry uses the six-argument constructor.
                get { return _CodeLabel ?? (_CodeLabel = new DicomTableItem(0x280800, "Code Label", "CodeLabel", VR.CS, 1, -1, DicomTableItem.TagMaskEnum.Code)); }
            }
            public static DicomTableItem NumberOfTables
            {
                // Passes the same TagMaskEnum.Code argument as Code Label, with a single VR.US
                // value.
                get { return _NumberOfTables ?? (_NumberOfTables = new DicomTableItem(0x280802, "Number of Tables", "NumberOfTables", VR.US, 1, 1, DicomTableItem.TagMaskEnum.Code)); }
            }
            public static DicomTableItem CodeTableLocation
            {
                // Combines the Code mask with VR.AT and an open upper multiplicity of -1.
                get { return _CodeTableLocation ?? (_CodeTableLocation = new DicomTableItem(0x280803, "Code Table Location", "CodeTableLocation", VR.AT, 1, -1, DicomTableItem.TagMaskEnum.Code)); }
            }
            public static DicomTableItem BitsForCodeWord
            {
                get { return _BitsForCodeWord ?? (_BitsForCodeWord = new DicomTableItem(0x280804, "Bits For Code Word", "BitsForCodeWord", VR.US, 1, 1, DicomTableItem.TagMaskEnum.Code)); }
            }
            public static DicomTableItem ImageDataLocation
            {
                // The last entry that passes TagMaskEnum.Code. Entries from 0x280A02 onward return
                // to the six-argument form.
                get { return _ImageDataLocation ?? (_ImageDataLocation = new DicomTableItem(0x280808, "Image Data Location", "ImageDataLocation", VR.AT, 1, -1, DicomTableItem.TagMaskEnum.Code)); }
            }
            public static DicomTableItem PixelSpacingCalibrationType
            {
                // The element number 0x0A02 is hexadecimal, so this tag (0x280A02) sorts after
                // 0x280808 and before 0x281040.
                get { return _PixelSpacingCalibrationType ?? (_PixelSpacingCalibrationType = new DicomTableItem(0x280A02, "Pixel Spacing Calibration Type", "PixelSpacingCalibrationType", VR.CS, 1, 1)); }
            }
            public static DicomTableItem PixelSpacingCalibrationDescription
            {
                get { return _PixelSpacingCalibrationDescription ?? (_PixelSpacingCalibrationDescription = new DicomTableItem(0x280A04, "Pixel Spacing Calibration Description", "PixelSpacingCalibrationDescription", VR.LO, 1, 1)); }
            }
            public static DicomTableItem PixelIntensityRelationship
            {
                get { return _PixelIntensityRelationship ?? (_PixelIntensityRelationship = new DicomTableItem(0x281040, "Pixel Intensity Relationship", "PixelIntensityRelationship", VR.CS, 1, 1)); }
            }
            public static DicomTableItem PixelIntensityRelationshipSign
            {
                // Typed VR.SS, a signed 16-bit value. In DICOM, +1 or -1 gives the direction of
                // the pixel intensity relationship.
                get { return _PixelIntensityRelationshipSign ?? (_PixelIntensityRelationshipSign = new DicomTableItem(0x281041, "Pixel Intensity Relationship Sign", "PixelIntensityRelationshipSign", VR.SS, 1, 1)); }
            }
            public static DicomTableItem WindowCenter
            {
                // Window Center and Window Width both take 1 and -1. In DICOM, several values form
                // matching pairs by position, so center 40 with width 400 shows stored values from
                // about -160 to 240.
                get { return _WindowCenter ?? (_WindowCenter = new DicomTableItem(0x281050, "Window Center", "WindowCenter", VR.DS, 1, -1)); }
            }
            public static DicomTableItem WindowWidth
            {
                get { return _WindowWidth ?? (_WindowWidth = new DicomTableItem(0x281051, "Window Width", "WindowWidth", VR.DS, 1, -1)); }
            }
            public static DicomTableItem RescaleIntercept
            {
                // In DICOM, output equals stored value times Rescale Slope plus Rescale Intercept.
                // For example, a stored value of 1000 with a slope of 1 and an intercept of -1024
                // gives -24.
                get { return _RescaleIntercept ?? (_RescaleIntercept = new DicomTableItem(0x281052, "Rescale Intercept", "RescaleIntercept", VR.DS, 1, 1)); }
            }
            public static DicomTableItem RescaleSlope
            {
                // A single decimal string. Both slope and intercept hold exactly one value each,
                // unlike the multi-valued window entries.
                get { return _RescaleSlope ?? (_RescaleSlope = new DicomTableItem(0x281053, "Rescale Slope", "RescaleSlope", VR.DS, 1, 1)); }
            }
            public static DicomTableItem RescaleType
            {
                get { return _RescaleType ?? (_RescaleType = new DicomTableItem(0x281054, "Rescale Type", "RescaleType", VR.LO, 1, 1)); }
            }
            public static DicomTableItem WindowCenterWidthExplanation
            {
                // The display name contains an ampersand that the keyword drops. Lookups by
                // keyword must use the form without the ampersand.
                get { return _WindowCenterWidthExplanation ?? (_WindowCenterWidthExplanation = new DicomTableItem(0x281055, "Window Center & Width Explanation", "WindowCenterWidthExplanation", VR.LO, 1, -1)); }
            }
            public static DicomTableItem VOILUTFunction
            {
                // The last entry here and the highest tag, 0x281056. It is a single coded string,
                // such as LINEAR or SIGMOID in DICOM, that selects how Window Center and Width are
                // applied.
                get { return _VOILUTFunction ?? (_VOILUTFunction = new DicomTableItem(0x281056, "VOI LUT Function", "VOILUTFunction", VR.CS, 1, 1)); }
            }
		}
	}
}
