/*
 * Holds one lazily built DicomTableItem per DICOM attribute as static read-only properties of the
 * nested ItemByKeyword class, covering tags 0x00287013 through 0x0038001D in ascending order. Each
 * getter returns its underscore-prefixed backing field when that field is non-null. Otherwise it
 * constructs the item, stores it in the field and returns it, so items for tags that are never
 * read are never allocated. Each item receives the 32-bit tag, a display name, a keyword equal to
 * the property name, a value representation from DicomLib.VR, two integers that line up with the
 * standard's value multiplicity, and a mask that is None in every entry. No getter reads another,
 * so they can be called in any order.
 */
using System;

namespace Welsario.Dicom.Lib.Utils
{
  internal partial class DicomLibGenerated
  {
    public static partial class ItemByKeyword
    {
      /// <summary>
      /// The tag 0x00287013 packs group 0x0028 into the high 16 bits and element 0x7013 into the
      /// low 16 bits, giving the standard's (0028,7013). CS is a code string. The pair 1, -1
      /// matches the dictionary's multiplicity of 1-n for this attribute; entries allowing exactly
      /// one value use 1, 1 instead.
      /// </summary>
      public static DicomTableItem            MeasurementFunctions { get { return _MeasurementFunctions ?? (_MeasurementFunctions = new DicomTableItem(0x00287013, "Measurement Functions", "MeasurementFunctions", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Same shape as the previous entry, but the pair is 1, 1, which matches a multiplicity of
      /// exactly one code string.
      /// </summary>
      public static DicomTableItem            MeasurementEquipmentType { get { return _MeasurementEquipmentType ?? (_MeasurementEquipmentType = new DicomTableItem(0x00287014, "Measurement Equipment Type", "MeasurementEquipmentType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// SQ marks a sequence, whose value is a list of nested item data sets rather than scalars.
      /// Sequences in this table always carry 1, 1, because the sequence element itself counts as a
      /// single value however many items it holds.
      /// </summary>
      public static DicomTableItem            VisualEvaluationResultSequence { get { return _VisualEvaluationResultSequence ?? (_VisualEvaluationResultSequence = new DicomTableItem(0x00287015, "Visual Evaluation Result Sequence", "VisualEvaluationResultSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            DisplayCalibrationResultSequence { get { return _DisplayCalibrationResultSequence ?? (_DisplayCalibrationResultSequence = new DicomTableItem(0x00287016, "Display Calibration Result Sequence", "DisplayCalibrationResultSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// US is a 16-bit unsigned integer, so a stored value ranges from 0 to 65535.
      /// </summary>
      public static DicomTableItem            DDLValue { get { return _DDLValue ?? (_DDLValue = new DicomTableItem(0x00287017, "DDL Value", "DDLValue", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// FD with 2, 2 means exactly two 64-bit floating-point values, which the standard defines as
      /// the x and y chromaticity coordinates. It is one of the few entries here whose minimum
      /// multiplicity is above 1.
      /// </summary>
      public static DicomTableItem            CIExyWhitePoint { get { return _CIExyWhitePoint ?? (_CIExyWhitePoint = new DicomTableItem(0x00287018, "CIExy White Point", "CIExyWhitePoint", DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Single code string; the VR is the same as the measurement entries above, and only the tag
      /// and names differ.
      /// </summary>
      public static DicomTableItem            DisplayFunctionType { get { return _DisplayFunctionType ?? (_DisplayFunctionType = new DicomTableItem(0x00287019, "Display Function Type", "DisplayFunctionType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// A single 64-bit float; a gamma of 2.2 would be stored as the double 2.2 rather than as
      /// text.
      /// </summary>
      public static DicomTableItem            GammaValue { get { return _GammaValue ?? (_GammaValue = new DicomTableItem(0x0028701A, "Gamma Value", "GammaValue", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The display name keeps the lowercase "of" while the keyword and property capitalize it as
      /// "Of". Each keyword is the display name with spaces removed and words capitalized, and the
      /// lookup property must keep that exact spelling.
      /// </summary>
      public static DicomTableItem            NumberOfLuminancePoints { get { return _NumberOfLuminancePoints ?? (_NumberOfLuminancePoints = new DicomTableItem(0x0028701B, "Number of Luminance Points", "NumberOfLuminancePoints", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Sequence element at (0028,701C); its items are nested data sets, and entries such as the
      /// luminance value below describe attributes that can appear inside them.
      /// </summary>
      public static DicomTableItem            LuminanceResponseSequence { get { return _LuminanceResponseSequence ?? (_LuminanceResponseSequence = new DicomTableItem(0x0028701C, "Luminance Response Sequence", "LuminanceResponseSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Minimum and maximum target luminance are separate FD attributes with consecutive element
      /// numbers 0x701D and 0x701E. Each holds one double.
      /// </summary>
      public static DicomTableItem            TargetMinimumLuminance { get { return _TargetMinimumLuminance ?? (_TargetMinimumLuminance = new DicomTableItem(0x0028701D, "Target Minimum Luminance", "TargetMinimumLuminance", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            TargetMaximumLuminance { get { return _TargetMaximumLuminance ?? (_TargetMaximumLuminance = new DicomTableItem(0x0028701E, "Target Maximum Luminance", "TargetMaximumLuminance", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// A single FD value; this is the last of the run of floating-point luminance entries before
      /// the description at 0x7020.
      /// </summary>
      public static DicomTableItem            LuminanceValue { get { return _LuminanceValue ?? (_LuminanceValue = new DicomTableItem(0x0028701F, "Luminance Value", "LuminanceValue", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// LO is a long string, limited by the standard to 64 characters per value, with exactly one
      /// value here.
      /// </summary>
      public static DicomTableItem            LuminanceResponseDescription { get { return _LuminanceResponseDescription ?? (_LuminanceResponseDescription = new DicomTableItem(0x00287020, "Luminance Response Description", "LuminanceResponseDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// A flag stored as a code string, not as a boolean VR; readers compare its text value.
      /// </summary>
      public static DicomTableItem            WhitePointFlag { get { return _WhitePointFlag ?? (_WhitePointFlag = new DicomTableItem(0x00287021, "White Point Flag", "WhitePointFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            DisplayDeviceTypeCodeSequence { get { return _DisplayDeviceTypeCodeSequence ?? (_DisplayDeviceTypeCodeSequence = new DicomTableItem(0x00287022, "Display Device Type Code Sequence", "DisplayDeviceTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            DisplaySubsystemSequence { get { return _DisplaySubsystemSequence ?? (_DisplaySubsystemSequence = new DicomTableItem(0x00287023, "Display Subsystem Sequence", "DisplaySubsystemSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Sequence entries in this area alternate with scalar code strings, but every one carries
      /// the same multiplicity pair and mask.
      /// </summary>
      public static DicomTableItem            LuminanceResultSequence { get { return _LuminanceResultSequence ?? (_LuminanceResultSequence = new DicomTableItem(0x00287024, "Luminance Result Sequence", "LuminanceResultSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            AmbientLightValueSource { get { return _AmbientLightValueSource ?? (_AmbientLightValueSource = new DicomTableItem(0x00287025, "Ambient Light Value Source", "AmbientLightValueSource", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Like Measurement Functions, the pair is 1, -1, so several code strings separated by
      /// backslashes in the encoded value are allowed.
      /// </summary>
      public static DicomTableItem            MeasuredCharacteristics { get { return _MeasuredCharacteristics ?? (_MeasuredCharacteristics = new DicomTableItem(0x00287026, "Measured Characteristics", "MeasuredCharacteristics", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            LuminanceUniformityResultSequence { get { return _LuminanceUniformityResultSequence ?? (_LuminanceUniformityResultSequence = new DicomTableItem(0x00287027, "Luminance Uniformity Result Sequence", "LuminanceUniformityResultSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            VisualEvaluationTestSequence { get { return _VisualEvaluationTestSequence ?? (_VisualEvaluationTestSequence = new DicomTableItem(0x00287028, "Visual Evaluation Test Sequence", "VisualEvaluationTestSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The test result is a code string; its free-text companion is the LO entry at the next
      /// element, 0x702A.
      /// </summary>
      public static DicomTableItem            TestResult { get { return _TestResult ?? (_TestResult = new DicomTableItem(0x00287029, "Test Result", "TestResult", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            TestResultComment { get { return _TestResultComment ?? (_TestResultComment = new DicomTableItem(0x0028702A, "Test Result Comment", "TestResultComment", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            TestImageValidation { get { return _TestImageValidation ?? (_TestImageValidation = new DicomTableItem(0x0028702B, "Test Image Validation", "TestImageValidation", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            TestPatternCodeSequence { get { return _TestPatternCodeSequence ?? (_TestPatternCodeSequence = new DicomTableItem(0x0028702C, "Test Pattern Code Sequence", "TestPatternCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            MeasurementPatternCodeSequence { get { return _MeasurementPatternCodeSequence ?? (_MeasurementPatternCodeSequence = new DicomTableItem(0x0028702D, "Measurement Pattern Code Sequence", "MeasurementPatternCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            VisualEvaluationMethodCodeSequence { get { return _VisualEvaluationMethodCodeSequence ?? (_VisualEvaluationMethodCodeSequence = new DicomTableItem(0x0028702E, "Visual Evaluation Method Code Sequence", "VisualEvaluationMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Element 0x7FE0 jumps past the 0x70xx run, but it is still greater than 0x702E, so
      /// ascending tag order holds. UR is the universal resource identifier VR, with exactly one
      /// value.
      /// </summary>
      public static DicomTableItem            PixelDataProviderURL { get { return _PixelDataProviderURL ?? (_PixelDataProviderURL = new DicomTableItem(0x00287FE0, "Pixel Data Provider URL", "PixelDataProviderURL", DicomLib.VR.UR, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// UL is a 32-bit unsigned integer. The element number jumps to 0x9001, which starts the
      /// 0x90xx block of this group.
      /// </summary>
      public static DicomTableItem            DataPointRows { get { return _DataPointRows ?? (_DataPointRows = new DicomTableItem(0x00289001, "Data Point Rows", "DataPointRows", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Paired with Data Point Rows; it has the same VR and multiplicity, and the element is one
      /// higher.
      /// </summary>
      public static DicomTableItem            DataPointColumns { get { return _DataPointColumns ?? (_DataPointColumns = new DicomTableItem(0x00289002, "Data Point Columns", "DataPointColumns", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Although the name suggests a count, the VR is CS, so the value is a code string, not a
      /// number. Its row counterpart is at element 0x9235 further down, not next to it.
      /// </summary>
      public static DicomTableItem            SignalDomainColumns { get { return _SignalDomainColumns ?? (_SignalDomainColumns = new DicomTableItem(0x00289003, "Signal Domain Columns", "SignalDomainColumns", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// US limits the stored value to 0 to 65535.
      /// </summary>
      public static DicomTableItem            LargestMonochromePixelValue { get { return _LargestMonochromePixelValue ?? (_LargestMonochromePixelValue = new DicomTableItem(0x00289099, "Largest Monochrome Pixel Value", "LargestMonochromePixelValue", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Single code string; the element jumps from 0x9099 to 0x9108, which keeps the list in
      /// ascending order.
      /// </summary>
      public static DicomTableItem            DataRepresentation { get { return _DataRepresentation ?? (_DataRepresentation = new DicomTableItem(0x00289108, "Data Representation", "DataRepresentation", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The following entries at 0x9110, 0x9132 and 0x9145 are all sequences with the same 1, 1
      /// multiplicity.
      /// </summary>
      public static DicomTableItem            PixelMeasuresSequence { get { return _PixelMeasuresSequence ?? (_PixelMeasuresSequence = new DicomTableItem(0x00289110, "Pixel Measures Sequence", "PixelMeasuresSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            FrameVOILUTSequence { get { return _FrameVOILUTSequence ?? (_FrameVOILUTSequence = new DicomTableItem(0x00289132, "Frame VOI LUT Sequence", "FrameVOILUTSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            PixelValueTransformationSequence { get { return _PixelValueTransformationSequence ?? (_PixelValueTransformationSequence = new DicomTableItem(0x00289145, "Pixel Value Transformation Sequence", "PixelValueTransformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Same VR and multiplicity as Signal Domain Columns at 0x00289003, so both are code strings
      /// despite their row and column names.
      /// </summary>
      public static DicomTableItem            SignalDomainRows { get { return _SignalDomainRows ?? (_SignalDomainRows = new DicomTableItem(0x00289235, "Signal Domain Rows", "SignalDomainRows", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// FD holds the percentage as a 64-bit float, for example 50.0, not as an integer.
      /// </summary>
      public static DicomTableItem            DisplayFilterPercentage { get { return _DisplayFilterPercentage ?? (_DisplayFilterPercentage = new DicomTableItem(0x00289411, "Display Filter Percentage", "DisplayFilterPercentage", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            FramePixelShiftSequence { get { return _FramePixelShiftSequence ?? (_FramePixelShiftSequence = new DicomTableItem(0x00289415, "Frame Pixel Shift Sequence", "FramePixelShiftSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Despite the "ID" suffix, the VR is US, so the identifier is a 16-bit unsigned number, not
      /// a string.
      /// </summary>
      public static DicomTableItem            SubtractionItemID { get { return _SubtractionItemID ?? (_SubtractionItemID = new DicomTableItem(0x00289416, "Subtraction Item ID", "SubtractionItemID", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            PixelIntensityRelationshipLUTSequence { get { return _PixelIntensityRelationshipLUTSequence ?? (_PixelIntensityRelationshipLUTSequence = new DicomTableItem(0x00289422, "Pixel Intensity Relationship LUT Sequence", "PixelIntensityRelationshipLUTSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            FramePixelDataPropertiesSequence { get { return _FramePixelDataPropertiesSequence ?? (_FramePixelDataPropertiesSequence = new DicomTableItem(0x00289443, "Frame Pixel Data Properties Sequence", "FramePixelDataPropertiesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Single code string; the next element, 0x9445, holds the related numeric distortion value
      /// as FD.
      /// </summary>
      public static DicomTableItem            GeometricalProperties { get { return _GeometricalProperties ?? (_GeometricalProperties = new DicomTableItem(0x00289444, "Geometrical Properties", "GeometricalProperties", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            GeometricMaximumDistortion { get { return _GeometricMaximumDistortion ?? (_GeometricMaximumDistortion = new DicomTableItem(0x00289445, "Geometric Maximum Distortion", "GeometricMaximumDistortion", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The pair 1, -1 allows several code strings, one for each processing step listed.
      /// </summary>
      public static DicomTableItem            ImageProcessingApplied { get { return _ImageProcessingApplied ?? (_ImageProcessingApplied = new DicomTableItem(0x00289446, "Image Processing Applied", "ImageProcessingApplied", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            MaskSelectionMode { get { return _MaskSelectionMode ?? (_MaskSelectionMode = new DicomTableItem(0x00289454, "Mask Selection Mode", "MaskSelectionMode", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            LUTFunction { get { return _LUTFunction ?? (_LUTFunction = new DicomTableItem(0x00289474, "LUT Function", "LUTFunction", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Like Display Filter Percentage, it holds a single 64-bit float.
      /// </summary>
      public static DicomTableItem            MaskVisibilityPercentage { get { return _MaskVisibilityPercentage ?? (_MaskVisibilityPercentage = new DicomTableItem(0x00289478, "Mask Visibility Percentage", "MaskVisibilityPercentage", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            PixelShiftSequence { get { return _PixelShiftSequence ?? (_PixelShiftSequence = new DicomTableItem(0x00289501, "Pixel Shift Sequence", "PixelShiftSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            RegionPixelShiftSequence { get { return _RegionPixelShiftSequence ?? (_RegionPixelShiftSequence = new DicomTableItem(0x00289502, "Region Pixel Shift Sequence", "RegionPixelShiftSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// SS is a 16-bit signed integer, so coordinates may be negative. The pair 2, -2 matches the
      /// standard's 2-2n: the count must be even and at least two. For example, a triangle's three
      /// vertices are stored as six values, x1 y1 x2 y2 x3 y3.
      /// </summary>
      public static DicomTableItem            VerticesOfTheRegion { get { return _VerticesOfTheRegion ?? (_VerticesOfTheRegion = new DicomTableItem(0x00289503, "Vertices of the Region", "VerticesOfTheRegion", DicomLib.VR.SS, 2, -2, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The display name has a hyphen in "Multi-frame", while the keyword and property drop it and
      /// capitalize "Frame".
      /// </summary>
      public static DicomTableItem            MultiFramePresentationSequence { get { return _MultiFramePresentationSequence ?? (_MultiFramePresentationSequence = new DicomTableItem(0x00289505, "Multi-frame Presentation Sequence", "MultiFramePresentationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// US with 2, -2 matches 2-2n. Values come in pairs of 16-bit unsigned numbers, so two pairs
      /// take four values.
      /// </summary>
      public static DicomTableItem            PixelShiftFrameRange { get { return _PixelShiftFrameRange ?? (_PixelShiftFrameRange = new DicomTableItem(0x00289506, "Pixel Shift Frame Range", "PixelShiftFrameRange", DicomLib.VR.US, 2, -2, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Same shape as Pixel Shift Frame Range: an even count of US values, at least two.
      /// </summary>
      public static DicomTableItem            LUTFrameRange { get { return _LUTFrameRange ?? (_LUTFrameRange = new DicomTableItem(0x00289507, "LUT Frame Range", "LUTFrameRange", DicomLib.VR.US, 2, -2, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// DS is a decimal string, with each number stored as text. The pair 16, 16 requires exactly
      /// sixteen values, which the standard lays out as a 4 by 4 matrix. It has the highest fixed
      /// multiplicity in this range.
      /// </summary>
      public static DicomTableItem            ImageToEquipmentMappingMatrix { get { return _ImageToEquipmentMappingMatrix ?? (_ImageToEquipmentMappingMatrix = new DicomTableItem(0x00289520, "Image to Equipment Mapping Matrix", "ImageToEquipmentMappingMatrix", DicomLib.VR.DS, 16, 16, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// This is the last entry in group 0x0028. It holds a single code string.
      /// </summary>
      public static DicomTableItem            EquipmentCoordinateSystemIdentification { get { return _EquipmentCoordinateSystemIdentification ?? (_EquipmentCoordinateSystemIdentification = new DicomTableItem(0x00289537, "Equipment Coordinate System Identification", "EquipmentCoordinateSystemIdentification", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The group changes to 0x0032 here. The element numbers restart low at 0x000A, and the
      /// overall tag value still increases.
      /// </summary>
      public static DicomTableItem            StudyStatusID { get { return _StudyStatusID ?? (_StudyStatusID = new DicomTableItem(0x0032000A, "Study Status ID", "StudyStatusID", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            StudyPriorityID { get { return _StudyPriorityID ?? (_StudyPriorityID = new DicomTableItem(0x0032000C, "Study Priority ID", "StudyPriorityID", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            StudyIDIssuer { get { return _StudyIDIssuer ?? (_StudyIDIssuer = new DicomTableItem(0x00320012, "Study ID Issuer", "StudyIDIssuer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// DA is the date VR, encoded as YYYYMMDD text. It pairs with the TM entry at the next
      /// element.
      /// </summary>
      public static DicomTableItem            StudyVerifiedDate { get { return _StudyVerifiedDate ?? (_StudyVerifiedDate = new DicomTableItem(0x00320032, "Study Verified Date", "StudyVerifiedDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// TM is the time VR. The date and time are separate attributes, so a full timestamp needs
      /// both.
      /// </summary>
      public static DicomTableItem            StudyVerifiedTime { get { return _StudyVerifiedTime ?? (_StudyVerifiedTime = new DicomTableItem(0x00320033, "Study Verified Time", "StudyVerifiedTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The read date and time follow the same DA/TM pairing at elements 0x0034 and 0x0035.
      /// </summary>
      public static DicomTableItem            StudyReadDate { get { return _StudyReadDate ?? (_StudyReadDate = new DicomTableItem(0x00320034, "Study Read Date", "StudyReadDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            StudyReadTime { get { return _StudyReadTime ?? (_StudyReadTime = new DicomTableItem(0x00320035, "Study Read Time", "StudyReadTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Scheduled start and stop each come as a DA and TM pair, at elements 0x1000/0x1001 and
      /// 0x1010/0x1011.
      /// </summary>
      public static DicomTableItem            ScheduledStudyStartDate { get { return _ScheduledStudyStartDate ?? (_ScheduledStudyStartDate = new DicomTableItem(0x00321000, "Scheduled Study Start Date", "ScheduledStudyStartDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            ScheduledStudyStartTime { get { return _ScheduledStudyStartTime ?? (_ScheduledStudyStartTime = new DicomTableItem(0x00321001, "Scheduled Study Start Time", "ScheduledStudyStartTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            ScheduledStudyStopDate { get { return _ScheduledStudyStopDate ?? (_ScheduledStudyStopDate = new DicomTableItem(0x00321010, "Scheduled Study Stop Date", "ScheduledStudyStopDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            ScheduledStudyStopTime { get { return _ScheduledStudyStopTime ?? (_ScheduledStudyStopTime = new DicomTableItem(0x00321011, "Scheduled Study Stop Time", "ScheduledStudyStopTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// A single LO string; the AE-typed entry for the same location follows at 0x1021.
      /// </summary>
      public static DicomTableItem            ScheduledStudyLocation { get { return _ScheduledStudyLocation ?? (_ScheduledStudyLocation = new DicomTableItem(0x00321020, "Scheduled Study Location", "ScheduledStudyLocation", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// AE is an application entity title, limited by the standard to 16 characters. The pair 1,
      /// -1 allows several titles in one element.
      /// </summary>
      public static DicomTableItem            ScheduledStudyLocationAETitle { get { return _ScheduledStudyLocationAETitle ?? (_ScheduledStudyLocationAETitle = new DicomTableItem(0x00321021, "Scheduled Study Location AE Title", "ScheduledStudyLocationAETitle", DicomLib.VR.AE, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            ReasonForStudy { get { return _ReasonForStudy ?? (_ReasonForStudy = new DicomTableItem(0x00321030, "Reason for Study", "ReasonForStudy", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// A sequence that sits next to the PN entry at 0x1032. The two are separate attributes with
      /// separate tags.
      /// </summary>
      public static DicomTableItem            RequestingPhysicianIdentificationSequence { get { return _RequestingPhysicianIdentificationSequence ?? (_RequestingPhysicianIdentificationSequence = new DicomTableItem(0x00321031, "Requesting Physician Identification Sequence", "RequestingPhysicianIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// PN is the person name VR, with exactly one name value.
      /// </summary>
      public static DicomTableItem            RequestingPhysician { get { return _RequestingPhysician ?? (_RequestingPhysician = new DicomTableItem(0x00321032, "Requesting Physician", "RequestingPhysician", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            RequestingService { get { return _RequestingService ?? (_RequestingService = new DicomTableItem(0x00321033, "Requesting Service", "RequestingService", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The coded counterpart of Requesting Service, stored as a sequence at the next element.
      /// </summary>
      public static DicomTableItem            RequestingServiceCodeSequence { get { return _RequestingServiceCodeSequence ?? (_RequestingServiceCodeSequence = new DicomTableItem(0x00321034, "Requesting Service Code Sequence", "RequestingServiceCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Arrival and completion each follow the DA then TM pattern with consecutive element
      /// numbers.
      /// </summary>
      public static DicomTableItem            StudyArrivalDate { get { return _StudyArrivalDate ?? (_StudyArrivalDate = new DicomTableItem(0x00321040, "Study Arrival Date", "StudyArrivalDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            StudyArrivalTime { get { return _StudyArrivalTime ?? (_StudyArrivalTime = new DicomTableItem(0x00321041, "Study Arrival Time", "StudyArrivalTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            StudyCompletionDate { get { return _StudyCompletionDate ?? (_StudyCompletionDate = new DicomTableItem(0x00321050, "Study Completion Date", "StudyCompletionDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            StudyCompletionTime { get { return _StudyCompletionTime ?? (_StudyCompletionTime = new DicomTableItem(0x00321051, "Study Completion Time", "StudyCompletionTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Single code string at element 0x1055, which sits between the completion time and the
      /// procedure description.
      /// </summary>
      public static DicomTableItem            StudyComponentStatusID { get { return _StudyComponentStatusID ?? (_StudyComponentStatusID = new DicomTableItem(0x00321055, "Study Component Status ID", "StudyComponentStatusID", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            RequestedProcedureDescription { get { return _RequestedProcedureDescription ?? (_RequestedProcedureDescription = new DicomTableItem(0x00321060, "Requested Procedure Description", "RequestedProcedureDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The sequence at 0x1064 is the coded counterpart of the LO description at 0x1060.
      /// </summary>
      public static DicomTableItem            RequestedProcedureCodeSequence { get { return _RequestedProcedureCodeSequence ?? (_RequestedProcedureCodeSequence = new DicomTableItem(0x00321064, "Requested Procedure Code Sequence", "RequestedProcedureCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            RequestedContrastAgent { get { return _RequestedContrastAgent ?? (_RequestedContrastAgent = new DicomTableItem(0x00321070, "Requested Contrast Agent", "RequestedContrastAgent", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// LT is long text, which allows much longer free text than LO. Multiplicity is exactly one.
      /// </summary>
      public static DicomTableItem            StudyComments { get { return _StudyComments ?? (_StudyComments = new DicomTableItem(0x00324000, "Study Comments", "StudyComments", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The group changes to 0x0038 here. This is the first entry of that group in this range.
      /// </summary>
      public static DicomTableItem            ReferencedPatientAliasSequence { get { return _ReferencedPatientAliasSequence ?? (_ReferencedPatientAliasSequence = new DicomTableItem(0x00380004, "Referenced Patient Alias Sequence", "ReferencedPatientAliasSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            VisitStatusID { get { return _VisitStatusID ?? (_VisitStatusID = new DicomTableItem(0x00380008, "Visit Status ID", "VisitStatusID", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            AdmissionID { get { return _AdmissionID ?? (_AdmissionID = new DicomTableItem(0x00380010, "Admission ID", "AdmissionID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The issuer appears twice, as an LO string here and as a sequence at element 0x0014. They
      /// are distinct tags with distinct DicomTableItem instances.
      /// </summary>
      public static DicomTableItem            IssuerOfAdmissionID { get { return _IssuerOfAdmissionID ?? (_IssuerOfAdmissionID = new DicomTableItem(0x00380011, "Issuer of Admission ID", "IssuerOfAdmissionID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            IssuerOfAdmissionIDSequence { get { return _IssuerOfAdmissionIDSequence ?? (_IssuerOfAdmissionIDSequence = new DicomTableItem(0x00380014, "Issuer of Admission ID Sequence", "IssuerOfAdmissionIDSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Single LO value; the element 0x0016 falls between the issuer sequence and the scheduled
      /// admission entries.
      /// </summary>
      public static DicomTableItem            RouteOfAdmissions { get { return _RouteOfAdmissions ?? (_RouteOfAdmissions = new DicomTableItem(0x00380016, "Route of Admissions", "RouteOfAdmissions", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Admission follows the DA then TM pairing at 0x001A and 0x001B.
      /// </summary>
      public static DicomTableItem            ScheduledAdmissionDate { get { return _ScheduledAdmissionDate ?? (_ScheduledAdmissionDate = new DicomTableItem(0x0038001A, "Scheduled Admission Date", "ScheduledAdmissionDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            ScheduledAdmissionTime { get { return _ScheduledAdmissionTime ?? (_ScheduledAdmissionTime = new DicomTableItem(0x0038001B, "Scheduled Admission Time", "ScheduledAdmissionTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Discharge repeats the date and time pairing. The following TM entry at 0x0038001D is the
      /// highest tag in this range.
      /// </summary>
      public static DicomTableItem            ScheduledDischargeDate { get { return _ScheduledDischargeDate ?? (_ScheduledDischargeDate = new DicomTableItem(0x0038001C, "Scheduled Discharge Date", "ScheduledDischargeDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem            ScheduledDischargeTime { get { return _ScheduledDischargeTime ?? (_ScheduledDischargeTime = new DicomTableItem(0x0038001D, "Scheduled Discharge Time", "ScheduledDischargeTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
    }
  }
}
