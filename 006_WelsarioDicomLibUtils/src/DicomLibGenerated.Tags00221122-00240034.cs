
/*
 * Supplies DICOM attribute descriptors for tags 0x00221122 through 0x00240034 as static properties
 * named after each attribute's keyword. Each property builds its DicomTableItem on first read from
 * fixed arguments: packed tag number, display name, keyword, value representation, two integers
 * and a mask. It then caches the item in a backing field, so later reads return the same object.
 * No entry depends on another, so the properties can be read in any order. Entries run in
 * ascending tag order, with a blank line where group 0x0022 gives way to group 0x0024.
 */
namespace Welsario.Dicom.Lib.Utils {
    partial class DicomLibGenerated {
        public static partial class ItemByKeyword {
            /// <summary>
            /// On the first read the backing field is null, so the right side of ?? runs: a new
            /// item is built and stored, and the assignment's value is returned. Later reads find
            /// the field set and return that same instance. 2232610u in hex is 0x00221122: the high
            /// 16 bits 0x0022 are the DICOM group, the low 16 bits 0x1122 are the element, and this
            /// matches the first tag in the path's range. FD is DICOM's 64-bit floating-point
            /// representation.
            /// </summary>
            public static DicomTableItem IOLPowerForExactTargetRefraction => _IOLPowerForExactTargetRefraction ?? (_IOLPowerForExactTargetRefraction = new DicomTableItem(2232610u , "IOL Power For Exact Target Refraction", "IOLPowerForExactTargetRefraction", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// SQ marks a sequence attribute, whose value in a data set is a list of nested items
            /// rather than a scalar; the descriptor holds only the attribute's metadata. 2232613u
            /// is 0x00221125.
            /// </summary>
            public static DicomTableItem AnteriorChamberDepthDefinitionCodeSequence => _AnteriorChamberDepthDefinitionCodeSequence ?? (_AnteriorChamberDepthDefinitionCodeSequence = new DicomTableItem(2232613u , "Anterior Chamber Depth Definition Code Sequence", "AnteriorChamberDepthDefinitionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2232615u minus the group base 0x00220000 (2228224) leaves 4391, which is 0x1127, so
            /// this tag is 0x00221127, one below the next entry's 0x00221128.
            /// </summary>
            public static DicomTableItem LensThicknessSequence => _LensThicknessSequence ?? (_LensThicknessSequence = new DicomTableItem(2232615u , "Lens Thickness Sequence", "LensThicknessSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Each property is expression-bodied with no setter, so callers can read the cached
            /// item but cannot assign a different one through the property.
            /// </summary>
            public static DicomTableItem AnteriorChamberDepthSequence => _AnteriorChamberDepthSequence ?? (_AnteriorChamberDepthSequence = new DicomTableItem(2232616u , "Anterior Chamber Depth Sequence", "AnteriorChamberDepthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2232624u leaves 4400 above the group base, which is 0x1130. Element numbers skip
            /// from 0x1128 to 0x1130 here, so each number has to be copied as given rather than
            /// derived from its neighbour.
            /// </summary>
            public static DicomTableItem LensThickness => _LensThickness ?? (_LensThickness = new DicomTableItem(2232624u , "Lens Thickness", "LensThickness", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AnteriorChamberDepth => _AnteriorChamberDepth ?? (_AnteriorChamberDepth = new DicomTableItem(2232625u , "Anterior Chamber Depth", "AnteriorChamberDepth", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This line and the next three take consecutive elements 0x1132 through 0x1135, and
            /// all four are SQ.
            /// </summary>
            public static DicomTableItem SourceOfLensThicknessDataCodeSequence => _SourceOfLensThicknessDataCodeSequence ?? (_SourceOfLensThicknessDataCodeSequence = new DicomTableItem(2232626u , "Source of Lens Thickness Data Code Sequence", "SourceOfLensThicknessDataCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SourceOfAnteriorChamberDepthDataCodeSequence => _SourceOfAnteriorChamberDepthDataCodeSequence ?? (_SourceOfAnteriorChamberDepthDataCodeSequence = new DicomTableItem(2232627u , "Source of Anterior Chamber Depth Data Code Sequence", "SourceOfAnteriorChamberDepthDataCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SourceOfRefractiveMeasurementsSequence => _SourceOfRefractiveMeasurementsSequence ?? (_SourceOfRefractiveMeasurementsSequence = new DicomTableItem(2232628u , "Source of Refractive Measurements Sequence", "SourceOfRefractiveMeasurementsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SourceOfRefractiveMeasurementsCodeSequence => _SourceOfRefractiveMeasurementsCodeSequence ?? (_SourceOfRefractiveMeasurementsCodeSequence = new DicomTableItem(2232629u , "Source of Refractive Measurements Code Sequence", "SourceOfRefractiveMeasurementsCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// CS is DICOM's code string representation, a short uppercase defined term rather than
            /// free text. 2232640u is 0x00221140.
            /// </summary>
            public static DicomTableItem OphthalmicAxialLengthMeasurementModified => _OphthalmicAxialLengthMeasurementModified ?? (_OphthalmicAxialLengthMeasurementModified = new DicomTableItem(2232640u , "Ophthalmic Axial Length Measurement Modified", "OphthalmicAxialLengthMeasurementModified", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2232656u is 0x00221150, sixteen above the previous entry's 0x00221140.
            /// </summary>
            public static DicomTableItem OphthalmicAxialLengthDataSourceCodeSequence => _OphthalmicAxialLengthDataSourceCodeSequence ?? (_OphthalmicAxialLengthDataSourceCodeSequence = new DicomTableItem(2232656u , "Ophthalmic Axial Length Data Source Code Sequence", "OphthalmicAxialLengthDataSourceCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicAxialLengthAcquisitionMethodCodeSequence => _OphthalmicAxialLengthAcquisitionMethodCodeSequence ?? (_OphthalmicAxialLengthAcquisitionMethodCodeSequence = new DicomTableItem(2232659u , "Ophthalmic Axial Length Acquisition Method Code Sequence", "OphthalmicAxialLengthAcquisitionMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Single FD value at 0x00221155: 2232661 minus 2228224 is 4437, which is 0x1155.
            /// </summary>
            public static DicomTableItem SignalToNoiseRatio => _SignalToNoiseRatio ?? (_SignalToNoiseRatio = new DicomTableItem(2232661u , "Signal to Noise Ratio", "SignalToNoiseRatio", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// LO is DICOM's long string representation, free text of up to 64 characters per
            /// value. Tag 0x00221159 is the last entry before the jump to 0x00221210.
            /// </summary>
            public static DicomTableItem OphthalmicAxialLengthDataSourceDescription => _OphthalmicAxialLengthDataSourceDescription ?? (_OphthalmicAxialLengthDataSourceDescription = new DicomTableItem(2232665u , "Ophthalmic Axial Length Data Source Description", "OphthalmicAxialLengthDataSourceDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2232848u is 0x00221210 (4624 above 0x00220000, and 4624 is 0x1210). This line and
            /// the next two take consecutive elements 0x1210, 0x1211 and 0x1212.
            /// </summary>
            public static DicomTableItem OphthalmicAxialLengthMeasurementsTotalLengthSequence => _OphthalmicAxialLengthMeasurementsTotalLengthSequence ?? (_OphthalmicAxialLengthMeasurementsTotalLengthSequence = new DicomTableItem(2232848u , "Ophthalmic Axial Length Measurements Total Length Sequence", "OphthalmicAxialLengthMeasurementsTotalLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicAxialLengthMeasurementsSegmentalLengthSequence => _OphthalmicAxialLengthMeasurementsSegmentalLengthSequence ?? (_OphthalmicAxialLengthMeasurementsSegmentalLengthSequence = new DicomTableItem(2232849u , "Ophthalmic Axial Length Measurements Segmental Length Sequence", "OphthalmicAxialLengthMeasurementsSegmentalLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicAxialLengthMeasurementsLengthSummationSequence => _OphthalmicAxialLengthMeasurementsLengthSummationSequence ?? (_OphthalmicAxialLengthMeasurementsLengthSummationSequence = new DicomTableItem(2232850u , "Ophthalmic Axial Length Measurements Length Summation Sequence", "OphthalmicAxialLengthMeasurementsLengthSummationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The ultrasound and optical measurement sequences use 0x00221220 and 0x00221225
            /// (2232864u and 2232869u), five apart.
            /// </summary>
            public static DicomTableItem UltrasoundOphthalmicAxialLengthMeasurementsSequence => _UltrasoundOphthalmicAxialLengthMeasurementsSequence ?? (_UltrasoundOphthalmicAxialLengthMeasurementsSequence = new DicomTableItem(2232864u , "Ultrasound Ophthalmic Axial Length Measurements Sequence", "UltrasoundOphthalmicAxialLengthMeasurementsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OpticalOphthalmicAxialLengthMeasurementsSequence => _OpticalOphthalmicAxialLengthMeasurementsSequence ?? (_OpticalOphthalmicAxialLengthMeasurementsSequence = new DicomTableItem(2232869u , "Optical Ophthalmic Axial Length Measurements Sequence", "OpticalOphthalmicAxialLengthMeasurementsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 0x00221230 here, then 0x00221250 and 0x00221255 on the following lines, all SQ.
            /// </summary>
            public static DicomTableItem UltrasoundSelectedOphthalmicAxialLengthSequence => _UltrasoundSelectedOphthalmicAxialLengthSequence ?? (_UltrasoundSelectedOphthalmicAxialLengthSequence = new DicomTableItem(2232880u , "Ultrasound Selected Ophthalmic Axial Length Sequence", "UltrasoundSelectedOphthalmicAxialLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicAxialLengthSelectionMethodCodeSequence => _OphthalmicAxialLengthSelectionMethodCodeSequence ?? (_OphthalmicAxialLengthSelectionMethodCodeSequence = new DicomTableItem(2232912u , "Ophthalmic Axial Length Selection Method Code Sequence", "OphthalmicAxialLengthSelectionMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OpticalSelectedOphthalmicAxialLengthSequence => _OpticalSelectedOphthalmicAxialLengthSequence ?? (_OpticalSelectedOphthalmicAxialLengthSequence = new DicomTableItem(2232917u , "Optical Selected Ophthalmic Axial Length Sequence", "OpticalSelectedOphthalmicAxialLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This entry is 0x00221257 and the next is 0x00221260. The hex digits look close, but
            /// 2232919 and 2232928 differ by 9, since 0x57 to 0x60 spans nine.
            /// </summary>
            public static DicomTableItem SelectedSegmentalOphthalmicAxialLengthSequence => _SelectedSegmentalOphthalmicAxialLengthSequence ?? (_SelectedSegmentalOphthalmicAxialLengthSequence = new DicomTableItem(2232919u , "Selected Segmental Ophthalmic Axial Length Sequence", "SelectedSegmentalOphthalmicAxialLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SelectedTotalOphthalmicAxialLengthSequence => _SelectedTotalOphthalmicAxialLengthSequence ?? (_SelectedTotalOphthalmicAxialLengthSequence = new DicomTableItem(2232928u , "Selected Total Ophthalmic Axial Length Sequence", "SelectedTotalOphthalmicAxialLengthSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The quality-metric entries occupy 0x00221262, 0x00221265 and 0x00221273. The last
            /// one uses LO for its free-text description; the other two are SQ.
            /// </summary>
            public static DicomTableItem OphthalmicAxialLengthQualityMetricSequence => _OphthalmicAxialLengthQualityMetricSequence ?? (_OphthalmicAxialLengthQualityMetricSequence = new DicomTableItem(2232930u , "Ophthalmic Axial Length Quality Metric Sequence", "OphthalmicAxialLengthQualityMetricSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicAxialLengthQualityMetricTypeCodeSequence => _OphthalmicAxialLengthQualityMetricTypeCodeSequence ?? (_OphthalmicAxialLengthQualityMetricTypeCodeSequence = new DicomTableItem(2232933u , "Ophthalmic Axial Length Quality Metric Type Code Sequence", "OphthalmicAxialLengthQualityMetricTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicAxialLengthQualityMetricTypeDescription => _OphthalmicAxialLengthQualityMetricTypeDescription ?? (_OphthalmicAxialLengthQualityMetricTypeDescription = new DicomTableItem(2232947u , "Ophthalmic Axial Length Quality Metric Type Description", "OphthalmicAxialLengthQualityMetricTypeDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The right-eye and left-eye sequences sit at 0x00221300 and 0x00221310 (2233088u and
            /// 2233104u), sixteen apart. Apart from their names, they pass identical arguments: SQ,
            /// 1, 1, None.
            /// </summary>
            public static DicomTableItem IntraocularLensCalculationsRightEyeSequence => _IntraocularLensCalculationsRightEyeSequence ?? (_IntraocularLensCalculationsRightEyeSequence = new DicomTableItem(2233088u , "Intraocular Lens Calculations Right Eye Sequence", "IntraocularLensCalculationsRightEyeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem IntraocularLensCalculationsLeftEyeSequence => _IntraocularLensCalculationsLeftEyeSequence ?? (_IntraocularLensCalculationsLeftEyeSequence = new DicomTableItem(2233104u , "Intraocular Lens Calculations Left Eye Sequence", "IntraocularLensCalculationsLeftEyeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2233136u is 0x00221330, the last entry before the jump to 0x00221415.
            /// </summary>
            public static DicomTableItem ReferencedOphthalmicAxialLengthMeasurementQCImageSequence => _ReferencedOphthalmicAxialLengthMeasurementQCImageSequence ?? (_ReferencedOphthalmicAxialLengthMeasurementQCImageSequence = new DicomTableItem(2233136u , "Referenced Ophthalmic Axial Length Measurement QC Image Sequence", "ReferencedOphthalmicAxialLengthMeasurementQCImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// CS at 0x00221415: 5141 above the group base is 0x1415.
            /// </summary>
            public static DicomTableItem OphthalmicMappingDeviceType => _OphthalmicMappingDeviceType ?? (_OphthalmicMappingDeviceType = new DicomTableItem(2233365u , "Ophthalmic Mapping Device Type", "OphthalmicMappingDeviceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 0x00221420 here and 0x00221423 next, both SQ.
            /// </summary>
            public static DicomTableItem AcquisitionMethodCodeSequence => _AcquisitionMethodCodeSequence ?? (_AcquisitionMethodCodeSequence = new DicomTableItem(2233376u , "Acquisition Method Code Sequence", "AcquisitionMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AcquisitionMethodAlgorithmSequence => _AcquisitionMethodAlgorithmSequence ?? (_AcquisitionMethodAlgorithmSequence = new DicomTableItem(2233379u , "Acquisition Method Algorithm Sequence", "AcquisitionMethodAlgorithmSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicThicknessMapTypeCodeSequence => _OphthalmicThicknessMapTypeCodeSequence ?? (_OphthalmicThicknessMapTypeCodeSequence = new DicomTableItem(2233398u , "Ophthalmic Thickness Map Type Code Sequence", "OphthalmicThicknessMapTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicThicknessMappingNormalsSequence => _OphthalmicThicknessMappingNormalsSequence ?? (_OphthalmicThicknessMappingNormalsSequence = new DicomTableItem(2233411u , "Ophthalmic Thickness Mapping Normals Sequence", "OphthalmicThicknessMappingNormalsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RetinalThicknessDefinitionCodeSequence => _RetinalThicknessDefinitionCodeSequence ?? (_RetinalThicknessDefinitionCodeSequence = new DicomTableItem(2233413u , "Retinal Thickness Definition Code Sequence", "RetinalThicknessDefinitionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 0x00221450. It is followed by the mapped pixel value at 0x00221452 and its LO
            /// explanation at 0x00221454.
            /// </summary>
            public static DicomTableItem PixelValueMappingToCodedConceptSequence => _PixelValueMappingToCodedConceptSequence ?? (_PixelValueMappingToCodedConceptSequence = new DicomTableItem(2233424u , "Pixel Value Mapping to Coded Concept Sequence", "PixelValueMappingToCodedConceptSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// US_SS is the only value representation in this table that names two codes; in DICOM,
            /// US and SS are unsigned and signed 16-bit integers.
            /// </summary>
            public static DicomTableItem MappedPixelValue => _MappedPixelValue ?? (_MappedPixelValue = new DicomTableItem(2233426u , "Mapped Pixel Value", "MappedPixelValue", DicomLib.VR.US_SS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PixelValueMappingExplanation => _PixelValueMappingExplanation ?? (_PixelValueMappingExplanation = new DicomTableItem(2233428u , "Pixel Value Mapping Explanation", "PixelValueMappingExplanation", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicThicknessMapQualityThresholdSequence => _OphthalmicThicknessMapQualityThresholdSequence ?? (_OphthalmicThicknessMapQualityThresholdSequence = new DicomTableItem(2233432u , "Ophthalmic Thickness Map Quality Threshold Sequence", "OphthalmicThicknessMapQualityThresholdSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Single FD value at 0x00221460. The threshold sequence one line up is 0x00221458, and
            /// 0x58 to 0x60 is a step of eight (2233432 to 2233440).
            /// </summary>
            public static DicomTableItem OphthalmicThicknessMapThresholdQualityRating => _OphthalmicThicknessMapThresholdQualityRating ?? (_OphthalmicThicknessMapThresholdQualityRating = new DicomTableItem(2233440u , "Ophthalmic Thickness Map Threshold Quality Rating", "OphthalmicThicknessMapThresholdQualityRating", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The two integers here are 2 and 2 instead of the usual 1 and 1; the two corner
            /// entries below pass the same pair, and all three use FD. Tag 0x00221463.
            /// </summary>
            public static DicomTableItem AnatomicStructureReferencePoint => _AnatomicStructureReferencePoint ?? (_AnatomicStructureReferencePoint = new DicomTableItem(2233443u , "Anatomic Structure Reference Point", "AnatomicStructureReferencePoint", DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This line and the next three take consecutive elements 0x1465 through 0x1468. The
            /// units entry is CS, and both corner entries are FD with 2, 2.
            /// </summary>
            public static DicomTableItem RegistrationToLocalizerSequence => _RegistrationToLocalizerSequence ?? (_RegistrationToLocalizerSequence = new DicomTableItem(2233445u , "Registration to Localizer Sequence", "RegistrationToLocalizerSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RegisteredLocalizerUnits => _RegisteredLocalizerUnits ?? (_RegisteredLocalizerUnits = new DicomTableItem(2233446u , "Registered Localizer Units", "RegisteredLocalizerUnits", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RegisteredLocalizerTopLeftHandCorner => _RegisteredLocalizerTopLeftHandCorner ?? (_RegisteredLocalizerTopLeftHandCorner = new DicomTableItem(2233447u , "Registered Localizer Top Left Hand Corner", "RegisteredLocalizerTopLeftHandCorner", DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RegisteredLocalizerBottomRightHandCorner => _RegisteredLocalizerBottomRightHandCorner ?? (_RegisteredLocalizerBottomRightHandCorner = new DicomTableItem(2233448u , "Registered Localizer Bottom Right Hand Corner", "RegisteredLocalizerBottomRightHandCorner", DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 0x00221470 here and 0x00221472 on the next line.
            /// </summary>
            public static DicomTableItem OphthalmicThicknessMapQualityRatingSequence => _OphthalmicThicknessMapQualityRatingSequence ?? (_OphthalmicThicknessMapQualityRatingSequence = new DicomTableItem(2233456u , "Ophthalmic Thickness Map Quality Rating Sequence", "OphthalmicThicknessMapQualityRatingSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RelevantOPTAttributesSequence => _RelevantOPTAttributesSequence ?? (_RelevantOPTAttributesSequence = new DicomTableItem(2233458u , "Relevant OPT Attributes Sequence", "RelevantOPTAttributesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2233618u is 0x00221512. Its distance from 0x00221472 on the previous line is 160 in
            /// decimal, 0xA0 in hex.
            /// </summary>
            public static DicomTableItem TransformationMethodCodeSequence => _TransformationMethodCodeSequence ?? (_TransformationMethodCodeSequence = new DicomTableItem(2233618u , "Transformation Method Code Sequence", "TransformationMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem TransformationAlgorithmSequence => _TransformationAlgorithmSequence ?? (_TransformationAlgorithmSequence = new DicomTableItem(2233619u , "Transformation Algorithm Sequence", "TransformationAlgorithmSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// CS at 0x00221515, followed by an FD entry at 0x00221517.
            /// </summary>
            public static DicomTableItem OphthalmicAxialLengthMethod => _OphthalmicAxialLengthMethod ?? (_OphthalmicAxialLengthMethod = new DicomTableItem(2233621u , "Ophthalmic Axial Length Method", "OphthalmicAxialLengthMethod", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OphthalmicFOV => _OphthalmicFOV ?? (_OphthalmicFOV = new DicomTableItem(2233623u , "Ophthalmic FOV", "OphthalmicFOV", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2233624u is 0x00221518.
            /// </summary>
            public static DicomTableItem TwoDimensionalToThreeDimensionalMapSequence => _TwoDimensionalToThreeDimensionalMapSequence ?? (_TwoDimensionalToThreeDimensionalMapSequence = new DicomTableItem(2233624u , "Two Dimensional to Three Dimensional Map Sequence", "TwoDimensionalToThreeDimensionalMapSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The rating and threshold sequences are 0x00221525 and 0x00221526, and the FD rating
            /// follows at 0x00221527.
            /// </summary>
            public static DicomTableItem WideFieldOphthalmicPhotographyQualityRatingSequence => _WideFieldOphthalmicPhotographyQualityRatingSequence ?? (_WideFieldOphthalmicPhotographyQualityRatingSequence = new DicomTableItem(2233637u , "Wide Field Ophthalmic Photography Quality Rating Sequence", "WideFieldOphthalmicPhotographyQualityRatingSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem WideFieldOphthalmicPhotographyQualityThresholdSequence => _WideFieldOphthalmicPhotographyQualityThresholdSequence ?? (_WideFieldOphthalmicPhotographyQualityThresholdSequence = new DicomTableItem(2233638u , "Wide Field Ophthalmic Photography Quality Threshold Sequence", "WideFieldOphthalmicPhotographyQualityThresholdSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem WideFieldOphthalmicPhotographyThresholdQualityRating => _WideFieldOphthalmicPhotographyThresholdQualityRating ?? (_WideFieldOphthalmicPhotographyThresholdQualityRating = new DicomTableItem(2233639u , "Wide Field Ophthalmic Photography  Threshold Quality Rating", "WideFieldOphthalmicPhotographyThresholdQualityRating", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The X and Y entries, 0x00221528 and 0x00221529, differ only in tag and names: both
            /// are FD, 1, 1.
            /// </summary>
            public static DicomTableItem XCoordinatesCenterPixelViewAngle => _XCoordinatesCenterPixelViewAngle ?? (_XCoordinatesCenterPixelViewAngle = new DicomTableItem(2233640u , "X Coordinates Center Pixel View Angle", "XCoordinatesCenterPixelViewAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem YCoordinatesCenterPixelViewAngle => _YCoordinatesCenterPixelViewAngle ?? (_YCoordinatesCenterPixelViewAngle = new DicomTableItem(2233641u , "Y Coordinates Center Pixel View Angle", "YCoordinatesCenterPixelViewAngle", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// UL is DICOM's unsigned 32-bit integer representation. 2233648u is 0x00221530.
            /// </summary>
            public static DicomTableItem NumberOfMapPoints => _NumberOfMapPoints ?? (_NumberOfMapPoints = new DicomTableItem(2233648u , "Number of Map Points", "NumberOfMapPoints", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This is the only entry here that passes -1 as its second integer and the only one
            /// using OF, DICOM's "other float" representation for a run of 32-bit floats. Its tag,
            /// 0x00221531, is the last in group 0x0022.
            /// </summary>
            public static DicomTableItem TwoDimensionalToThreeDimensionalMapData => _TwoDimensionalToThreeDimensionalMapData ?? (_TwoDimensionalToThreeDimensionalMapData = new DicomTableItem(2233649u , "Two Dimensional to Three Dimensional Map Data", "TwoDimensionalToThreeDimensionalMapData", DicomLib.VR.OF, 1, -1, DicomTableItem.TagMaskEnum.None));

            /// <summary>
            /// First entry of group 0x0024: 0x00240000 is 2359296, and 2359312 minus that leaves
            /// 16, which is 0x0010, so the tag is 0x00240010.
            /// </summary>
            public static DicomTableItem VisualFieldHorizontalExtent => _VisualFieldHorizontalExtent ?? (_VisualFieldHorizontalExtent = new DicomTableItem(2359312u , "Visual Field Horizontal Extent", "VisualFieldHorizontalExtent", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem VisualFieldVerticalExtent => _VisualFieldVerticalExtent ?? (_VisualFieldVerticalExtent = new DicomTableItem(2359313u , "Visual Field Vertical Extent", "VisualFieldVerticalExtent", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// CS at 0x00240012, after the two FD extents at 0x00240010 and 0x00240011.
            /// </summary>
            public static DicomTableItem VisualFieldShape => _VisualFieldShape ?? (_VisualFieldShape = new DicomTableItem(2359314u , "Visual Field Shape", "VisualFieldShape", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2359318u leaves 22 above 0x00240000, which is 0x16, giving 0x00240016.
            /// </summary>
            public static DicomTableItem ScreeningTestModeCodeSequence => _ScreeningTestModeCodeSequence ?? (_ScreeningTestModeCodeSequence = new DicomTableItem(2359318u , "Screening Test Mode Code Sequence", "ScreeningTestModeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem MaximumStimulusLuminance => _MaximumStimulusLuminance ?? (_MaximumStimulusLuminance = new DicomTableItem(2359320u , "Maximum Stimulus Luminance", "MaximumStimulusLuminance", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The FD entries sit at 0x00240018 and 0x00240020. Since 0x18 is 24 and 0x20 is 32,
            /// the decimal tags differ by 8.
            /// </summary>
            public static DicomTableItem BackgroundLuminance => _BackgroundLuminance ?? (_BackgroundLuminance = new DicomTableItem(2359328u , "Background Luminance", "BackgroundLuminance", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem StimulusColorCodeSequence => _StimulusColorCodeSequence ?? (_StimulusColorCodeSequence = new DicomTableItem(2359329u , "Stimulus Color Code Sequence", "StimulusColorCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2359332u is 0x00240024; the stimulus area follows at 0x00240025.
            /// </summary>
            public static DicomTableItem BackgroundIlluminationColorCodeSequence => _BackgroundIlluminationColorCodeSequence ?? (_BackgroundIlluminationColorCodeSequence = new DicomTableItem(2359332u , "Background Illumination Color Code Sequence", "BackgroundIlluminationColorCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem StimulusArea => _StimulusArea ?? (_StimulusArea = new DicomTableItem(2359333u , "Stimulus Area", "StimulusArea", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2359336u is 0x00240028.
            /// </summary>
            public static DicomTableItem StimulusPresentationTime => _StimulusPresentationTime ?? (_StimulusPresentationTime = new DicomTableItem(2359336u , "Stimulus Presentation Time", "StimulusPresentationTime", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This line and the next two hold three consecutive SQ elements, 0x00240032,
            /// 0x00240033 and 0x00240034, which finish the table.
            /// </summary>
            public static DicomTableItem FixationSequence => _FixationSequence ?? (_FixationSequence = new DicomTableItem(2359346u , "Fixation Sequence", "FixationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem FixationMonitoringCodeSequence => _FixationMonitoringCodeSequence ?? (_FixationMonitoringCodeSequence = new DicomTableItem(2359347u , "Fixation Monitoring Code Sequence", "FixationMonitoringCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 2359348u is 0x00240034, the last tag in the path's range. To keep the ascending
            /// order, any later tag goes after this line.
            /// </summary>
            public static DicomTableItem VisualFieldCatchTrialSequence => _VisualFieldCatchTrialSequence ?? (_VisualFieldCatchTrialSequence = new DicomTableItem(2359348u , "Visual Field Catch Trial Sequence", "VisualFieldCatchTrialSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
        }
    }
}
