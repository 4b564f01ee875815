#pragma warning disable CS1591

namespace Welsario.Dicom.Lib.Utils
{
    using static Welsario.Dicom.Lib.DicomLib;

    internal partial class
        DicomLibGenerated
    {
        /// <summary>
        /// Gets static instances of DicomTableItems by their keywords.
        /// </summary>
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The tag packs the group into the high 16 bits and the element into the low 16, so
            /// 0x240035u reads as group 0x0024, element 0x0035, written (0024,0035) in DICOM
            /// notation. On the first read the field is null, so the right side of ?? runs, and the
            /// assignment expression itself yields the new instance as the result. Later reads find
            /// the field set and return that same object. The parentheses are required because
            /// assignment binds more loosely than ??.
            /// </summary>
            public static DicomTableItem FixationCheckedQuantity { get { return _FixationCheckedQuantity ?? (_FixationCheckedQuantity = new DicomTableItem(0x240035u, "Fixation Checked Quantity", "FixationCheckedQuantity", VR.US, 1, 1, 0)); } }
            /// <summary>
            /// VR.US is the DICOM unsigned 16-bit representation, so a count under this tag ranges
            /// from 0 to 65535. Every keyword in the file that ends in Quantity uses US, as does
            /// NumberOfVisualStimuli, for 8 US entries in all.
            /// </summary>
            public static DicomTableItem PatientNotProperlyFixatedQuantity { get { return _PatientNotProperlyFixatedQuantity ?? (_PatientNotProperlyFixatedQuantity = new DicomTableItem(0x240036u, "Patient Not Properly Fixated Quantity", "PatientNotProperlyFixatedQuantity", VR.US, 1, 1, 0)); } }
            /// <summary>
            /// VR.CS marks a DICOM code string. Every entry whose keyword ends in Flag or
            /// Calculated uses CS, so a new entry of either kind would break that pattern if given
            /// another VR.
            /// </summary>
            public static DicomTableItem PresentedVisualStimuliDataFlag { get { return _PresentedVisualStimuliDataFlag ?? (_PresentedVisualStimuliDataFlag = new DicomTableItem(0x240037u, "Presented Visual Stimuli Data Flag", "PresentedVisualStimuliDataFlag", VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// The trailing 1, 1, 0 are the same in all 82 entries, so entries here differ only in
            /// tag, display name, keyword and VR.
            /// </summary>
            public static DicomTableItem NumberOfVisualStimuli { get { return _NumberOfVisualStimuli ?? (_NumberOfVisualStimuli = new DicomTableItem(0x240038u, "Number of Visual Stimuli", "NumberOfVisualStimuli", VR.US, 1, 1, 0)); } }
            /// <summary>
            /// After the first read, every later read of a property hands back the same
            /// DicomTableItem reference, so two reads of ExcessiveFixationLossesDataFlag compare
            /// equal by reference.
            /// </summary>
            public static DicomTableItem ExcessiveFixationLossesDataFlag { get { return _ExcessiveFixationLossesDataFlag ?? (_ExcessiveFixationLossesDataFlag = new DicomTableItem(0x240039u, "Excessive Fixation Losses Data Flag", "ExcessiveFixationLossesDataFlag", VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// Entries run in ascending tag order, but element numbers skip the hex digits A to F.
            /// 0x240039u is followed by 0x240040u, a numeric step of 7, and 0x240041u has no entry,
            /// so consecutive properties need not have adjacent tag numbers.
            /// </summary>
            public static DicomTableItem ExcessiveFixationLosses { get { return _ExcessiveFixationLosses ?? (_ExcessiveFixationLosses = new DicomTableItem(0x240040u, "Excessive Fixation Losses", "ExcessiveFixationLosses", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem StimuliRetestingQuantity { get { return _StimuliRetestingQuantity ?? (_StimuliRetestingQuantity = new DicomTableItem(0x240042u, "Stimuli Retesting Quantity", "StimuliRetestingQuantity", VR.US, 1, 1, 0)); } }
            /// <summary>
            /// The keyword is the display name with spaces and punctuation removed and each word
            /// capitalised. "Comments on Patient's Performance of Visual Field" loses the
            /// apostrophe and its s and becomes CommentsOnPatientPerformanceOfVisualField, and the
            /// property name repeats that keyword exactly. VR.LT is DICOM long text, the only LT
            /// entry in the file.
            /// </summary>
            public static DicomTableItem CommentsOnPatientPerformanceOfVisualField { get { return _CommentsOnPatientPerformanceOfVisualField ?? (_CommentsOnPatientPerformanceOfVisualField = new DicomTableItem(0x240044u, "Comments on Patient's Performance of Visual Field", "CommentsOnPatientPerformanceOfVisualField", VR.LT, 1, 1, 0)); } }
            public static DicomTableItem FalseNegativesEstimateFlag { get { return _FalseNegativesEstimateFlag ?? (_FalseNegativesEstimateFlag = new DicomTableItem(0x240045u, "False Negatives Estimate Flag", "FalseNegativesEstimateFlag", VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// VR.FL is a DICOM 32-bit IEEE float. This estimate sits one element after its CS flag
            /// at 0x0045, and the false-positive pair at 0x0053 and 0x0054 follows the same layout.
            /// </summary>
            public static DicomTableItem FalseNegativesEstimate { get { return _FalseNegativesEstimate ?? (_FalseNegativesEstimate = new DicomTableItem(0x240046u, "False Negatives Estimate", "FalseNegativesEstimate", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem NegativeCatchTrialsQuantity { get { return _NegativeCatchTrialsQuantity ?? (_NegativeCatchTrialsQuantity = new DicomTableItem(0x240048u, "Negative Catch Trials Quantity", "NegativeCatchTrialsQuantity", VR.US, 1, 1, 0)); } }
            /// <summary>
            /// 0x0048 is followed by 0x0050, a numeric step of 8, and 0x0049 has no entry.
            /// </summary>
            public static DicomTableItem FalseNegativesQuantity { get { return _FalseNegativesQuantity ?? (_FalseNegativesQuantity = new DicomTableItem(0x240050u, "False Negatives Quantity", "FalseNegativesQuantity", VR.US, 1, 1, 0)); } }
            public static DicomTableItem ExcessiveFalseNegativesDataFlag { get { return _ExcessiveFalseNegativesDataFlag ?? (_ExcessiveFalseNegativesDataFlag = new DicomTableItem(0x240051u, "Excessive False Negatives Data Flag", "ExcessiveFalseNegativesDataFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem ExcessiveFalseNegatives { get { return _ExcessiveFalseNegatives ?? (_ExcessiveFalseNegatives = new DicomTableItem(0x240052u, "Excessive False Negatives", "ExcessiveFalseNegatives", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem FalsePositivesEstimateFlag { get { return _FalsePositivesEstimateFlag ?? (_FalsePositivesEstimateFlag = new DicomTableItem(0x240053u, "False Positives Estimate Flag", "FalsePositivesEstimateFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem FalsePositivesEstimate { get { return _FalsePositivesEstimate ?? (_FalsePositivesEstimate = new DicomTableItem(0x240054u, "False Positives Estimate", "FalsePositivesEstimate", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem CatchTrialsDataFlag { get { return _CatchTrialsDataFlag ?? (_CatchTrialsDataFlag = new DicomTableItem(0x240055u, "Catch Trials Data Flag", "CatchTrialsDataFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem PositiveCatchTrialsQuantity { get { return _PositiveCatchTrialsQuantity ?? (_PositiveCatchTrialsQuantity = new DicomTableItem(0x240056u, "Positive Catch Trials Quantity", "PositiveCatchTrialsQuantity", VR.US, 1, 1, 0)); } }
            public static DicomTableItem TestPointNormalsDataFlag { get { return _TestPointNormalsDataFlag ?? (_TestPointNormalsDataFlag = new DicomTableItem(0x240057u, "Test Point Normals Data Flag", "TestPointNormalsDataFlag", VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// VR.SQ marks a sequence, whose value is a list of nested item datasets. This
            /// descriptor covers only the tag (0024,0058) itself, not the attributes inside its
            /// items.
            /// </summary>
            public static DicomTableItem TestPointNormalsSequence { get { return _TestPointNormalsSequence ?? (_TestPointNormalsSequence = new DicomTableItem(0x240058u, "Test Point Normals Sequence", "TestPointNormalsSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem GlobalDeviationProbabilityNormalsFlag { get { return _GlobalDeviationProbabilityNormalsFlag ?? (_GlobalDeviationProbabilityNormalsFlag = new DicomTableItem(0x240059u, "Global Deviation Probability Normals Flag", "GlobalDeviationProbabilityNormalsFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem FalsePositivesQuantity { get { return _FalsePositivesQuantity ?? (_FalsePositivesQuantity = new DicomTableItem(0x240060u, "False Positives Quantity", "FalsePositivesQuantity", VR.US, 1, 1, 0)); } }
            public static DicomTableItem ExcessiveFalsePositivesDataFlag { get { return _ExcessiveFalsePositivesDataFlag ?? (_ExcessiveFalsePositivesDataFlag = new DicomTableItem(0x240061u, "Excessive False Positives Data Flag", "ExcessiveFalsePositivesDataFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem ExcessiveFalsePositives { get { return _ExcessiveFalsePositives ?? (_ExcessiveFalsePositives = new DicomTableItem(0x240062u, "Excessive False Positives", "ExcessiveFalsePositives", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem VisualFieldTestNormalsFlag { get { return _VisualFieldTestNormalsFlag ?? (_VisualFieldTestNormalsFlag = new DicomTableItem(0x240063u, "Visual Field Test Normals Flag", "VisualFieldTestNormalsFlag", VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// All 13 entries whose keyword ends in Sequence use SQ, and no other entry does. Here
            /// (0024,0064) and the next tag (0024,0065) are both sequences.
            /// </summary>
            public static DicomTableItem ResultsNormalsSequence { get { return _ResultsNormalsSequence ?? (_ResultsNormalsSequence = new DicomTableItem(0x240064u, "Results Normals Sequence", "ResultsNormalsSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem AgeCorrectedSensitivityDeviationAlgorithmSequence { get { return _AgeCorrectedSensitivityDeviationAlgorithmSequence ?? (_AgeCorrectedSensitivityDeviationAlgorithmSequence = new DicomTableItem(0x240065u, "Age Corrected Sensitivity Deviation Algorithm Sequence", "AgeCorrectedSensitivityDeviationAlgorithmSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem GlobalDeviationFromNormal { get { return _GlobalDeviationFromNormal ?? (_GlobalDeviationFromNormal = new DicomTableItem(0x240066u, "Global Deviation From Normal", "GlobalDeviationFromNormal", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem GeneralizedDefectSensitivityDeviationAlgorithmSequence { get { return _GeneralizedDefectSensitivityDeviationAlgorithmSequence ?? (_GeneralizedDefectSensitivityDeviationAlgorithmSequence = new DicomTableItem(0x240067u, "Generalized Defect Sensitivity Deviation Algorithm Sequence", "GeneralizedDefectSensitivityDeviationAlgorithmSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem LocalizedDeviationFromNormal { get { return _LocalizedDeviationFromNormal ?? (_LocalizedDeviationFromNormal = new DicomTableItem(0x240068u, "Localized Deviation From Normal", "LocalizedDeviationFromNormal", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// VR.LO is DICOM long string, at most 64 characters. The last five entries, from
            /// 0x0202 on, use it too, making 6 LO entries.
            /// </summary>
            public static DicomTableItem PatientReliabilityIndicator { get { return _PatientReliabilityIndicator ?? (_PatientReliabilityIndicator = new DicomTableItem(0x240069u, "Patient Reliability Indicator", "PatientReliabilityIndicator", VR.LO, 1, 1, 0)); } }
            /// <summary>
            /// Until a property is read, its descriptor does not exist, so reading one property
            /// builds one object rather than the whole table.
            /// </summary>
            public static DicomTableItem VisualFieldMeanSensitivity { get { return _VisualFieldMeanSensitivity ?? (_VisualFieldMeanSensitivity = new DicomTableItem(0x240070u, "Visual Field Mean Sensitivity", "VisualFieldMeanSensitivity", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem GlobalDeviationProbability { get { return _GlobalDeviationProbability ?? (_GlobalDeviationProbability = new DicomTableItem(0x240071u, "Global Deviation Probability", "GlobalDeviationProbability", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem LocalDeviationProbabilityNormalsFlag { get { return _LocalDeviationProbabilityNormalsFlag ?? (_LocalDeviationProbabilityNormalsFlag = new DicomTableItem(0x240072u, "Local Deviation Probability Normals Flag", "LocalDeviationProbabilityNormalsFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem LocalizedDeviationProbability { get { return _LocalizedDeviationProbability ?? (_LocalizedDeviationProbability = new DicomTableItem(0x240073u, "Localized Deviation Probability", "LocalizedDeviationProbability", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// From element 0x0074 to 0x0081, entries alternate between a CS entry ending in
            /// Calculated and an FL entry holding the figure, each pair on consecutive tags:
            /// 0x0074/0x0075, 0x0076/0x0077, 0x0078/0x0079 and 0x0080/0x0081.
            /// </summary>
            public static DicomTableItem ShortTermFluctuationCalculated { get { return _ShortTermFluctuationCalculated ?? (_ShortTermFluctuationCalculated = new DicomTableItem(0x240074u, "Short Term Fluctuation Calculated", "ShortTermFluctuationCalculated", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem ShortTermFluctuation { get { return _ShortTermFluctuation ?? (_ShortTermFluctuation = new DicomTableItem(0x240075u, "Short Term Fluctuation", "ShortTermFluctuation", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem ShortTermFluctuationProbabilityCalculated { get { return _ShortTermFluctuationProbabilityCalculated ?? (_ShortTermFluctuationProbabilityCalculated = new DicomTableItem(0x240076u, "Short Term Fluctuation Probability Calculated", "ShortTermFluctuationProbabilityCalculated", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem ShortTermFluctuationProbability { get { return _ShortTermFluctuationProbability ?? (_ShortTermFluctuationProbability = new DicomTableItem(0x240077u, "Short Term Fluctuation Probability", "ShortTermFluctuationProbability", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem CorrectedLocalizedDeviationFromNormalCalculated { get { return _CorrectedLocalizedDeviationFromNormalCalculated ?? (_CorrectedLocalizedDeviationFromNormalCalculated = new DicomTableItem(0x240078u, "Corrected Localized Deviation From Normal Calculated", "CorrectedLocalizedDeviationFromNormalCalculated", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem CorrectedLocalizedDeviationFromNormal { get { return _CorrectedLocalizedDeviationFromNormal ?? (_CorrectedLocalizedDeviationFromNormal = new DicomTableItem(0x240079u, "Corrected Localized Deviation From Normal", "CorrectedLocalizedDeviationFromNormal", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// Here the element goes from 0x0079 to 0x0080, again a numeric step of 7 caused by the
            /// skipped A to F digits.
            /// </summary>
            public static DicomTableItem CorrectedLocalizedDeviationFromNormalProbabilityCalculated { get { return _CorrectedLocalizedDeviationFromNormalProbabilityCalculated ?? (_CorrectedLocalizedDeviationFromNormalProbabilityCalculated = new DicomTableItem(0x240080u, "Corrected Localized Deviation From Normal Probability Calculated", "CorrectedLocalizedDeviationFromNormalProbabilityCalculated", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem CorrectedLocalizedDeviationFromNormalProbability { get { return _CorrectedLocalizedDeviationFromNormalProbability ?? (_CorrectedLocalizedDeviationFromNormalProbability = new DicomTableItem(0x240081u, "Corrected Localized Deviation From Normal Probability", "CorrectedLocalizedDeviationFromNormalProbability", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// Elements 0x0082 and 0x0084 have no entry, so the tags step 0x0081, 0x0083, 0x0085.
            /// </summary>
            public static DicomTableItem GlobalDeviationProbabilitySequence { get { return _GlobalDeviationProbabilitySequence ?? (_GlobalDeviationProbabilitySequence = new DicomTableItem(0x240083u, "Global Deviation Probability Sequence", "GlobalDeviationProbabilitySequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem LocalizedDeviationProbabilitySequence { get { return _LocalizedDeviationProbabilitySequence ?? (_LocalizedDeviationProbabilitySequence = new DicomTableItem(0x240085u, "Localized Deviation Probability Sequence", "LocalizedDeviationProbabilitySequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem FovealSensitivityMeasured { get { return _FovealSensitivityMeasured ?? (_FovealSensitivityMeasured = new DicomTableItem(0x240086u, "Foveal Sensitivity Measured", "FovealSensitivityMeasured", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem FovealSensitivity { get { return _FovealSensitivity ?? (_FovealSensitivity = new DicomTableItem(0x240087u, "Foveal Sensitivity", "FovealSensitivity", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem VisualFieldTestDuration { get { return _VisualFieldTestDuration ?? (_VisualFieldTestDuration = new DicomTableItem(0x240088u, "Visual Field Test Duration", "VisualFieldTestDuration", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem VisualFieldTestPointSequence { get { return _VisualFieldTestPointSequence ?? (_VisualFieldTestPointSequence = new DicomTableItem(0x240089u, "Visual Field Test Point Sequence", "VisualFieldTestPointSequence", VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// The hyphen in "X-Coordinate" is dropped from the keyword, giving
            /// VisualFieldTestPointXCoordinate. The Y entry at 0x0091 and the blind-spot pair at
            /// 0x0107 and 0x0108 follow the same rule.
            /// </summary>
            public static DicomTableItem VisualFieldTestPointXCoordinate { get { return _VisualFieldTestPointXCoordinate ?? (_VisualFieldTestPointXCoordinate = new DicomTableItem(0x240090u, "Visual Field Test Point X-Coordinate", "VisualFieldTestPointXCoordinate", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem VisualFieldTestPointYCoordinate { get { return _VisualFieldTestPointYCoordinate ?? (_VisualFieldTestPointYCoordinate = new DicomTableItem(0x240091u, "Visual Field Test Point Y-Coordinate", "VisualFieldTestPointYCoordinate", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem AgeCorrectedSensitivityDeviationValue { get { return _AgeCorrectedSensitivityDeviationValue ?? (_AgeCorrectedSensitivityDeviationValue = new DicomTableItem(0x240092u, "Age Corrected Sensitivity Deviation Value", "AgeCorrectedSensitivityDeviationValue", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// StimulusResults and RetestStimulusSeen use CS, while the neighbouring sensitivity
            /// values at 0x0094 and 0x0096 use FL, so the VR does not follow tag parity.
            /// </summary>
            public static DicomTableItem StimulusResults { get { return _StimulusResults ?? (_StimulusResults = new DicomTableItem(0x240093u, "Stimulus Results", "StimulusResults", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem SensitivityValue { get { return _SensitivityValue ?? (_SensitivityValue = new DicomTableItem(0x240094u, "Sensitivity Value", "SensitivityValue", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem RetestStimulusSeen { get { return _RetestStimulusSeen ?? (_RetestStimulusSeen = new DicomTableItem(0x240095u, "Retest Stimulus Seen", "RetestStimulusSeen", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem RetestSensitivityValue { get { return _RetestSensitivityValue ?? (_RetestSensitivityValue = new DicomTableItem(0x240096u, "Retest Sensitivity Value", "RetestSensitivityValue", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem VisualFieldTestPointNormalsSequence { get { return _VisualFieldTestPointNormalsSequence ?? (_VisualFieldTestPointNormalsSequence = new DicomTableItem(0x240097u, "Visual Field Test Point Normals Sequence", "VisualFieldTestPointNormalsSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem QuantifiedDefect { get { return _QuantifiedDefect ?? (_QuantifiedDefect = new DicomTableItem(0x240098u, "Quantified Defect", "QuantifiedDefect", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// The element jumps from 0x0098 to 0x0100, a numeric difference of 0x68 or 104, and
            /// 0x0099 has no entry.
            /// </summary>
            public static DicomTableItem AgeCorrectedSensitivityDeviationProbabilityValue { get { return _AgeCorrectedSensitivityDeviationProbabilityValue ?? (_AgeCorrectedSensitivityDeviationProbabilityValue = new DicomTableItem(0x240100u, "Age Corrected Sensitivity Deviation Probability Value", "AgeCorrectedSensitivityDeviationProbabilityValue", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem GeneralizedDefectCorrectedSensitivityDeviationFlag { get { return _GeneralizedDefectCorrectedSensitivityDeviationFlag ?? (_GeneralizedDefectCorrectedSensitivityDeviationFlag = new DicomTableItem(0x240102u, "Generalized Defect Corrected Sensitivity Deviation Flag", "GeneralizedDefectCorrectedSensitivityDeviationFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem GeneralizedDefectCorrectedSensitivityDeviationValue { get { return _GeneralizedDefectCorrectedSensitivityDeviationValue ?? (_GeneralizedDefectCorrectedSensitivityDeviationValue = new DicomTableItem(0x240103u, "Generalized Defect Corrected Sensitivity Deviation Value", "GeneralizedDefectCorrectedSensitivityDeviationValue", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem GeneralizedDefectCorrectedSensitivityDeviationProbabilityValue { get { return _GeneralizedDefectCorrectedSensitivityDeviationProbabilityValue ?? (_GeneralizedDefectCorrectedSensitivityDeviationProbabilityValue = new DicomTableItem(0x240104u, "Generalized Defect Corrected Sensitivity Deviation Probability Value", "GeneralizedDefectCorrectedSensitivityDeviationProbabilityValue", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem MinimumSensitivityValue { get { return _MinimumSensitivityValue ?? (_MinimumSensitivityValue = new DicomTableItem(0x240105u, "Minimum Sensitivity Value", "MinimumSensitivityValue", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// BlindSpotLocalized is CS even though its keyword does not end in Flag, so the CS
            /// rule for Flag and Calculated keywords does not cover every CS entry.
            /// </summary>
            public static DicomTableItem BlindSpotLocalized { get { return _BlindSpotLocalized ?? (_BlindSpotLocalized = new DicomTableItem(0x240106u, "Blind Spot Localized", "BlindSpotLocalized", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem BlindSpotXCoordinate { get { return _BlindSpotXCoordinate ?? (_BlindSpotXCoordinate = new DicomTableItem(0x240107u, "Blind Spot X-Coordinate", "BlindSpotXCoordinate", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem BlindSpotYCoordinate { get { return _BlindSpotYCoordinate ?? (_BlindSpotYCoordinate = new DicomTableItem(0x240108u, "Blind Spot Y-Coordinate", "BlindSpotYCoordinate", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// 0x0108 is followed by 0x0110, a step of 8. Neither 0x0109 nor 0x0111 has an entry
            /// before 0x0112.
            /// </summary>
            public static DicomTableItem VisualAcuityMeasurementSequence { get { return _VisualAcuityMeasurementSequence ?? (_VisualAcuityMeasurementSequence = new DicomTableItem(0x240110u, "Visual Acuity Measurement Sequence", "VisualAcuityMeasurementSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem RefractiveParametersUsedOnPatientSequence { get { return _RefractiveParametersUsedOnPatientSequence ?? (_RefractiveParametersUsedOnPatientSequence = new DicomTableItem(0x240112u, "Refractive Parameters Used on Patient Sequence", "RefractiveParametersUsedOnPatientSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem MeasurementLaterality { get { return _MeasurementLaterality ?? (_MeasurementLaterality = new DicomTableItem(0x240113u, "Measurement Laterality", "MeasurementLaterality", VR.CS, 1, 1, 0)); } }
            /// <summary>
            /// The left-eye and right-eye sequences take adjacent elements 0x0114 and 0x0115, each
            /// with its own backing field and descriptor.
            /// </summary>
            public static DicomTableItem OphthalmicPatientClinicalInformationLeftEyeSequence { get { return _OphthalmicPatientClinicalInformationLeftEyeSequence ?? (_OphthalmicPatientClinicalInformationLeftEyeSequence = new DicomTableItem(0x240114u, "Ophthalmic Patient Clinical Information Left Eye Sequence", "OphthalmicPatientClinicalInformationLeftEyeSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem OphthalmicPatientClinicalInformationRightEyeSequence { get { return _OphthalmicPatientClinicalInformationRightEyeSequence ?? (_OphthalmicPatientClinicalInformationRightEyeSequence = new DicomTableItem(0x240115u, "Ophthalmic Patient Clinical Information Right Eye Sequence", "OphthalmicPatientClinicalInformationRightEyeSequence", VR.SQ, 1, 1, 0)); } }
            public static DicomTableItem FovealPointNormativeDataFlag { get { return _FovealPointNormativeDataFlag ?? (_FovealPointNormativeDataFlag = new DicomTableItem(0x240117u, "Foveal Point Normative Data Flag", "FovealPointNormativeDataFlag", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem FovealPointProbabilityValue { get { return _FovealPointProbabilityValue ?? (_FovealPointProbabilityValue = new DicomTableItem(0x240118u, "Foveal Point Probability Value", "FovealPointProbabilityValue", VR.FL, 1, 1, 0)); } }
            public static DicomTableItem ScreeningBaselineMeasured { get { return _ScreeningBaselineMeasured ?? (_ScreeningBaselineMeasured = new DicomTableItem(0x240120u, "Screening Baseline Measured", "ScreeningBaselineMeasured", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem ScreeningBaselineMeasuredSequence { get { return _ScreeningBaselineMeasuredSequence ?? (_ScreeningBaselineMeasuredSequence = new DicomTableItem(0x240122u, "Screening Baseline Measured Sequence", "ScreeningBaselineMeasuredSequence", VR.SQ, 1, 1, 0)); } }
            /// <summary>
            /// 0x0120, 0x0122, 0x0124 and 0x0126 step by 2, with the odd elements between them
            /// absent. ScreeningBaselineType is CS and ScreeningBaselineValue at 0x0126 is FL.
            /// </summary>
            public static DicomTableItem ScreeningBaselineType { get { return _ScreeningBaselineType ?? (_ScreeningBaselineType = new DicomTableItem(0x240124u, "Screening Baseline Type", "ScreeningBaselineType", VR.CS, 1, 1, 0)); } }
            public static DicomTableItem ScreeningBaselineValue { get { return _ScreeningBaselineValue ?? (_ScreeningBaselineValue = new DicomTableItem(0x240126u, "Screening Baseline Value", "ScreeningBaselineValue", VR.FL, 1, 1, 0)); } }
            /// <summary>
            /// Tags leap from 0x240126u to 0x240202u and then to 0x240306u, so the elements in this
            /// file do not form a dense block.
            /// </summary>
            public static DicomTableItem AlgorithmSource { get { return _AlgorithmSource ?? (_AlgorithmSource = new DicomTableItem(0x240202u, "Algorithm Source", "AlgorithmSource", VR.LO, 1, 1, 0)); } }
            /// <summary>
            /// Name, Version, Source and Description take consecutive elements 0x0306 to 0x0309,
            /// and all four use LO.
            /// </summary>
            public static DicomTableItem DataSetName { get { return _DataSetName ?? (_DataSetName = new DicomTableItem(0x240306u, "Data Set Name", "DataSetName", VR.LO, 1, 1, 0)); } }
            public static DicomTableItem DataSetVersion { get { return _DataSetVersion ?? (_DataSetVersion = new DicomTableItem(0x240307u, "Data Set Version", "DataSetVersion", VR.LO, 1, 1, 0)); } }
            public static DicomTableItem DataSetSource { get { return _DataSetSource ?? (_DataSetSource = new DicomTableItem(0x240308u, "Data Set Source", "DataSetSource", VR.LO, 1, 1, 0)); } }
            /// <summary>
            /// This is the highest tag in the file. Shifting 0x240309u right by 16 gives group
            /// 0x24, and masking it with 0xFFFF gives element 0x0309, the upper bound 00240309 in
            /// the file's path.
            /// </summary>
            public static DicomTableItem DataSetDescription { get { return _DataSetDescription ?? (_DataSetDescription = new DicomTableItem(0x240309u, "Data Set Description", "DataSetDescription", VR.LO, 1, 1, 0)); } }
        }
    }
}
