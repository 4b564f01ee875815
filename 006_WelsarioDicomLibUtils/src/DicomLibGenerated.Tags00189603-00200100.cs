/*
 * Supplies DICOM data-dictionary entries for tags 0x00189603 through 0x00200100 as static
 * properties of the nested ItemByKeyword class. Each property builds one DicomTableItem the first
 * time it is read and stores it in a matching underscore field. The constructor arguments are
 * constants: the packed tag number, a display name, a keyword, a value representation from
 * DicomLib.VR, two value-count bounds and a mask flag. Properties share no state with each other
 * and need no call order. Entries run in ascending numeric tag order, group 0x0018 first and then
 * group 0x0020.
 */
using Welsario.Dicom.Lib;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Welsario.Dicom.Lib.Utils {
    internal partial class DicomLibGenerated{


        public static partial class ItemByKeyword {
            
            /// <summary>
            /// Accessor for tag 0x00189603. The 32-bit constant packs group 0x0018 in its high 16
            /// bits and element 0x9603 in its low 16 bits, so tag &gt;&gt; 16 yields 0x0018 and tag
            /// &amp; 0xFFFF yields 0x9603.
            /// </summary>
            public static DicomTableItem DiffusionBValueXY {
                get {
                    // The null-coalescing assignment calls the constructor only while
                    // _DiffusionBValueXY is null. The first read stores the new item, and later
                    // reads return that stored object without building another, as long as the
                    // field is not reset.
                    return _DiffusionBValueXY ??
                    (_DiffusionBValueXY = new DicomTableItem(0x00189603, "Diffusion b-value XY", "DiffusionBValueXY", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.FD is the DICOM 8-byte floating-point double representation. The 1, 1 pair allows
            /// exactly one value, as in every b-value entry here.
            /// </summary>
            public static DicomTableItem DiffusionBValueXZ {
                get {
                    return _DiffusionBValueXZ ??
                    (_DiffusionBValueXZ = new DicomTableItem(0x00189604, "Diffusion b-value XZ", "DiffusionBValueXZ", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element numbers step by one across the b-value set: XY 0x9603, XZ 0x9604, YY 0x9605,
            /// YZ 0x9606, ZZ 0x9607. This keeps the class sorted by tag.
            /// </summary>
            public static DicomTableItem DiffusionBValueYY {
                get {
                    return _DiffusionBValueYY ??
                    (_DiffusionBValueYY = new DicomTableItem(0x00189605, "Diffusion b-value YY", "DiffusionBValueYY", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Matches the other b-value components: FD, one value, no mask flag. Only the last hex
            /// digit of the tag and the axis suffix differ.
            /// </summary>
            public static DicomTableItem DiffusionBValueYZ {
                get {
                    return _DiffusionBValueYZ ??
                    (_DiffusionBValueYZ = new DicomTableItem(0x00189606, "Diffusion b-value YZ", "DiffusionBValueYZ", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The keyword "DiffusionBValueZZ" comes from the display name "Diffusion b-value ZZ"
            /// with the spaces and hyphen dropped and each word capitalised.
            /// </summary>
            public static DicomTableItem DiffusionBValueZZ {
                get {
                    return _DiffusionBValueZZ ??
                    (_DiffusionBValueZZ = new DicomTableItem(0x00189607, "Diffusion b-value ZZ", "DiffusionBValueZZ", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9701 follows 0x9607 in numeric order. VR.DT marks a DICOM date-time text
            /// value rather than a binary number.
            /// </summary>
            public static DicomTableItem DecayCorrectionDateTime {
                get {
                    return _DecayCorrectionDateTime ??
                    (_DecayCorrectionDateTime = new DicomTableItem(0x00189701, "Decay Correction DateTime", "DecayCorrectionDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Begins a block of threshold entries, 0x9715 through 0x9724. Each one in the block is
            /// FD with a 1, 1 value count and TagMaskEnum.None.
            /// </summary>
            public static DicomTableItem StartDensityThreshold {
                get {
                    return _StartDensityThreshold ??
                    (_StartDensityThreshold = new DicomTableItem(0x00189715, "Start Density Threshold", "StartDensityThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The property name, the keyword string and the display name with spaces removed all
            /// read the same here, so lookups by either spelling meet one entry.
            /// </summary>
            public static DicomTableItem StartRelativeDensityDifferenceThreshold {
                get {
                    return _StartRelativeDensityDifferenceThreshold ??
                    (_StartRelativeDensityDifferenceThreshold = new DicomTableItem(0x00189716, "Start Relative Density Difference Threshold", "StartRelativeDensityDifferenceThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Despite "Count" in its name, this threshold is declared VR.FD, a double, not an
            /// integer representation.
            /// </summary>
            public static DicomTableItem StartCardiacTriggerCountThreshold {
                get {
                    return _StartCardiacTriggerCountThreshold ??
                    (_StartCardiacTriggerCountThreshold = new DicomTableItem(0x00189717, "Start Cardiac Trigger Count Threshold", "StartCardiacTriggerCountThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9718 directly follows the cardiac counterpart 0x9717. The start-threshold
            /// pairs keep the cardiac entry first.
            /// </summary>
            public static DicomTableItem StartRespiratoryTriggerCountThreshold {
                get {
                    return _StartRespiratoryTriggerCountThreshold ??
                    (_StartRespiratoryTriggerCountThreshold = new DicomTableItem(0x00189718, "Start Respiratory Trigger Count Threshold", "StartRespiratoryTriggerCountThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Tag 0x00189719 is the first of the termination thresholds. The start thresholds
            /// occupy 0x9715 through 0x9718.
            /// </summary>
            public static DicomTableItem TerminationCountsThreshold {
                get {
                    return _TerminationCountsThreshold ??
                    (_TerminationCountsThreshold = new DicomTableItem(0x00189719, "Termination Counts Threshold", "TerminationCountsThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9720 follows 0x9719 because these are hex digits: 0x9720 - 0x9719 = 7. The
            /// order is numeric even though the digits read like decimals.
            /// </summary>
            public static DicomTableItem TerminationDensityThreshold {
                get {
                    return _TerminationDensityThreshold ??
                    (_TerminationDensityThreshold = new DicomTableItem(0x00189720, "Termination Density Threshold", "TerminationDensityThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// FD with one value, like the surrounding thresholds. The cached object is built only
            /// when this property is first read.
            /// </summary>
            public static DicomTableItem TerminationRelativeDensityThreshold {
                get {
                    return _TerminationRelativeDensityThreshold ??
                    (_TerminationRelativeDensityThreshold = new DicomTableItem(0x00189721, "Termination Relative Density Threshold", "TerminationRelativeDensityThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// A time threshold still uses VR.FD here. Callers converting it must treat the stored
            /// value as a double.
            /// </summary>
            public static DicomTableItem TerminationTimeThreshold {
                get {
                    return _TerminationTimeThreshold ??
                    (_TerminationTimeThreshold = new DicomTableItem(0x00189722, "Termination Time Threshold", "TerminationTimeThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The termination cardiac and respiratory counts, 0x9723 and 0x9724, mirror the start
            /// pair 0x9717 and 0x9718, offset by 0x000C in the element.
            /// </summary>
            public static DicomTableItem TerminationCardiacTriggerCountThreshold {
                get {
                    return _TerminationCardiacTriggerCountThreshold ??
                    (_TerminationCardiacTriggerCountThreshold = new DicomTableItem(0x00189723, "Termination Cardiac Trigger Count Threshold", "TerminationCardiacTriggerCountThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Closes the threshold block at element 0x9724. The next entry switches from FD to CS.
            /// </summary>
            public static DicomTableItem TerminationRespiratoryTriggerCountThreshold {
                get {
                    return _TerminationRespiratoryTriggerCountThreshold ??
                    (_TerminationRespiratoryTriggerCountThreshold = new DicomTableItem(0x00189724, "Termination Respiratory Trigger Count Threshold", "TerminationRespiratoryTriggerCountThreshold", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.CS is the DICOM code-string representation, a short upper-case token, with one
            /// value allowed.
            /// </summary>
            public static DicomTableItem DetectorGeometry {
                get {
                    return _DetectorGeometry ??
                    (_DetectorGeometry = new DicomTableItem(0x00189725, "Detector Geometry", "DetectorGeometry", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Back to FD with one value. A detector spacing is held as a double, not as a decimal
            /// string.
            /// </summary>
            public static DicomTableItem TransverseDetectorSeparation {
                get {
                    return _TransverseDetectorSeparation ??
                    (_TransverseDetectorSeparation = new DicomTableItem(0x00189726, "Transverse Detector Separation", "TransverseDetectorSeparation", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9727 is the last FD entry before the PET sequence block.
            /// </summary>
            public static DicomTableItem AxialDetectorDimension {
                get {
                    return _AxialDetectorDimension ??
                    (_AxialDetectorDimension = new DicomTableItem(0x00189727, "Axial Detector Dimension", "AxialDetectorDimension", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.US is a 16-bit unsigned integer, so a stored agent number lies in 0 through
            /// 65535.
            /// </summary>
            public static DicomTableItem RadiopharmaceuticalAgentNumber {
                get {
                    return _RadiopharmaceuticalAgentNumber ??
                    (_RadiopharmaceuticalAgentNumber = new DicomTableItem(0x00189729, "Radiopharmaceutical Agent Number", "RadiopharmaceuticalAgentNumber", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.SQ marks a sequence whose value is a list of nested item datasets. The 1, 1 count
            /// refers to the one sequence value, not to how many items it holds.
            /// </summary>
            public static DicomTableItem PETFrameAcquisitionSequence {
                get {
                    return _PETFrameAcquisitionSequence ??
                    (_PETFrameAcquisitionSequence = new DicomTableItem(0x00189732, "PET Frame Acquisition Sequence", "PETFrameAcquisitionSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// One of six consecutive PET sequence entries, 0x9732 through 0x9737, each declared SQ
            /// with a 1, 1 count.
            /// </summary>
            public static DicomTableItem PETDetectorMotionDetailsSequence {
                get {
                    return _PETDetectorMotionDetailsSequence ??
                    (_PETDetectorMotionDetailsSequence = new DicomTableItem(0x00189733, "PET Detector Motion Details Sequence", "PETDetectorMotionDetailsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Reading this property alone creates only this entry. The neighbouring sequence
            /// entries stay uncreated until they are read themselves.
            /// </summary>
            public static DicomTableItem PETTableDynamicsSequence {
                get {
                    return _PETTableDynamicsSequence ??
                    (_PETTableDynamicsSequence = new DicomTableItem(0x00189734, "PET Table Dynamics Sequence", "PETTableDynamicsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9735. The display name "PET Position Sequence" maps to the keyword by
            /// dropping spaces, keeping the upper-case acronym PET.
            /// </summary>
            public static DicomTableItem PETPositionSequence {
                get {
                    return _PETPositionSequence ??
                    (_PETPositionSequence = new DicomTableItem(0x00189735, "PET Position Sequence", "PETPositionSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The sequence element for frame correction factors, 0x9736. Its individual factor
            /// attributes are declared under their own tags, not inside this item.
            /// </summary>
            public static DicomTableItem PETFrameCorrectionFactorsSequence {
                get {
                    return _PETFrameCorrectionFactorsSequence ??
                    (_PETFrameCorrectionFactorsSequence = new DicomTableItem(0x00189736, "PET Frame Correction Factors Sequence", "PETFrameCorrectionFactorsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Last of the PET sequence run. The tag after it, 0x9738, returns to a coded string.
            /// </summary>
            public static DicomTableItem RadiopharmaceuticalUsageSequence {
                get {
                    return _RadiopharmaceuticalUsageSequence ??
                    (_RadiopharmaceuticalUsageSequence = new DicomTableItem(0x00189737, "Radiopharmaceutical Usage Sequence", "RadiopharmaceuticalUsageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// CS with one value. Only a single code token is allowed, not a list.
            /// </summary>
            public static DicomTableItem AttenuationCorrectionSource {
                get {
                    return _AttenuationCorrectionSource ??
                    (_AttenuationCorrectionSource = new DicomTableItem(0x00189738, "Attenuation Correction Source", "AttenuationCorrectionSource", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.US, 16-bit unsigned. The keyword capitalises "of", turning "Number of Iterations"
            /// into "NumberOfIterations".
            /// </summary>
            public static DicomTableItem NumberOfIterations {
                get {
                    return _NumberOfIterations ??
                    (_NumberOfIterations = new DicomTableItem(0x00189739, "Number of Iterations", "NumberOfIterations", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Tag 0x9740 comes right after 0x9739 in numeric order, because 0x973A through 0x973F
            /// lie between them and none is declared here.
            /// </summary>
            public static DicomTableItem NumberOfSubsets {
                get {
                    return _NumberOfSubsets ??
                    (_NumberOfSubsets = new DicomTableItem(0x00189740, "Number of Subsets", "NumberOfSubsets", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// An SQ entry at 0x9749. Its nested items carry their own tags, such as the iteration
            /// and subset counts.
            /// </summary>
            public static DicomTableItem PETReconstructionSequence {
                get {
                    return _PETReconstructionSequence ??
                    (_PETReconstructionSequence = new DicomTableItem(0x00189749, "PET Reconstruction Sequence", "PETReconstructionSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9751, another sequence with the 1, 1 count used for every SQ entry in this
            /// class.
            /// </summary>
            public static DicomTableItem PETFrameTypeSequence {
                get {
                    return _PETFrameTypeSequence ??
                    (_PETFrameTypeSequence = new DicomTableItem(0x00189751, "PET Frame Type Sequence", "PETFrameTypeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// CS with one value. The keyword capitalises "Of" from the display name "Time of
            /// Flight Information Used".
            /// </summary>
            public static DicomTableItem TimeOfFlightInformationUsed {
                get {
                    return _TimeOfFlightInformationUsed ??
                    (_TimeOfFlightInformationUsed = new DicomTableItem(0x00189755, "Time of Flight Information Used", "TimeOfFlightInformationUsed", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9756, a single code string.
            /// </summary>
            public static DicomTableItem ReconstructionType {
                get {
                    return _ReconstructionType ??
                    (_ReconstructionType = new DicomTableItem(0x00189756, "Reconstruction Type", "ReconstructionType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Starts a run of "...Corrected" flags, 0x9758 through 0x9768. Every entry in the run
            /// is CS, 1, 1.
            /// </summary>
            public static DicomTableItem DecayCorrected {
                get {
                    return _DecayCorrected ??
                    (_DecayCorrected = new DicomTableItem(0x00189758, "Decay Corrected", "DecayCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9759, one of the CS correction flags. Only its tag, name and keyword
            /// differ from the entries on either side.
            /// </summary>
            public static DicomTableItem AttenuationCorrected {
                get {
                    return _AttenuationCorrected ??
                    (_AttenuationCorrected = new DicomTableItem(0x00189759, "Attenuation Corrected", "AttenuationCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Tag 0x9760 follows 0x9759; in hex the step between them is 7.
            /// </summary>
            public static DicomTableItem ScatterCorrected {
                get {
                    return _ScatterCorrected ??
                    (_ScatterCorrected = new DicomTableItem(0x00189760, "Scatter Corrected", "ScatterCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9761, a CS correction flag with one value.
            /// </summary>
            public static DicomTableItem DeadTimeCorrected {
                get {
                    return _DeadTimeCorrected ??
                    (_DeadTimeCorrected = new DicomTableItem(0x00189761, "Dead Time Corrected", "DeadTimeCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9762. The name, keyword and property are identical apart from the spacing
            /// in the display name.
            /// </summary>
            public static DicomTableItem GantryMotionCorrected {
                get {
                    return _GantryMotionCorrected ??
                    (_GantryMotionCorrected = new DicomTableItem(0x00189762, "Gantry Motion Corrected", "GantryMotionCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9763, CS, 1, 1, built lazily like the rest.
            /// </summary>
            public static DicomTableItem PatientMotionCorrected {
                get {
                    return _PatientMotionCorrected ??
                    (_PatientMotionCorrected = new DicomTableItem(0x00189763, "Patient Motion Corrected", "PatientMotionCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9764. The keyword runs the four words together with no separator.
            /// </summary>
            public static DicomTableItem CountLossNormalizationCorrected {
                get {
                    return _CountLossNormalizationCorrected ??
                    (_CountLossNormalizationCorrected = new DicomTableItem(0x00189764, "Count Loss Normalization Corrected", "CountLossNormalizationCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9765, a single-valued CS flag.
            /// </summary>
            public static DicomTableItem RandomsCorrected {
                get {
                    return _RandomsCorrected ??
                    (_RandomsCorrected = new DicomTableItem(0x00189765, "Randoms Corrected", "RandomsCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The hyphen and lower-case "uniform" in "Non-uniform" become "NonUniform" in the
            /// keyword, so name and keyword differ in more than spaces here.
            /// </summary>
            public static DicomTableItem NonUniformRadialSamplingCorrected {
                get {
                    return _NonUniformRadialSamplingCorrected ??
                    (_NonUniformRadialSamplingCorrected = new DicomTableItem(0x00189766, "Non-uniform Radial Sampling Corrected", "NonUniformRadialSamplingCorrected", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9767, a CS correction flag.
            /// </summary>
            public static DicomTableItem SensitivityCalibrated {
                get {
                    return _SensitivityCalibrated ??
                    (_SensitivityCalibrated = new DicomTableItem(0x00189767, "Sensitivity Calibrated", "SensitivityCalibrated", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9768 closes the correction-flag run. Like the others it allows one code
            /// value.
            /// </summary>
            public static DicomTableItem DetectorNormalizationCorrection {
                get {
                    return _DetectorNormalizationCorrection ??
                    (_DetectorNormalizationCorrection = new DicomTableItem(0x00189768, "Detector Normalization Correction", "DetectorNormalizationCorrection", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9769, CS with one value, naming a reconstruction method as a code token.
            /// </summary>
            public static DicomTableItem IterativeReconstructionMethod {
                get {
                    return _IterativeReconstructionMethod ??
                    (_IterativeReconstructionMethod = new DicomTableItem(0x00189769, "Iterative Reconstruction Method", "IterativeReconstructionMethod", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9770 follows 0x9769 in numeric order. Like the other entries in this part
            /// of the class, it stores a single code token.
            /// </summary>
            public static DicomTableItem AttenuationCorrectionTemporalRelationship {
                get {
                    return _AttenuationCorrectionTemporalRelationship ??
                    (_AttenuationCorrectionTemporalRelationship = new DicomTableItem(0x00189770, "Attenuation Correction Temporal Relationship", "AttenuationCorrectionTemporalRelationship", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9771 is SQ. The code-sequence entry right after it is a separate tag, not
            /// a nested part of this item.
            /// </summary>
            public static DicomTableItem PatientPhysiologicalStateSequence {
                get {
                    return _PatientPhysiologicalStateSequence ??
                    (_PatientPhysiologicalStateSequence = new DicomTableItem(0x00189771, "Patient Physiological State Sequence", "PatientPhysiologicalStateSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9772, the last entry in the 0x97xx range.
            /// </summary>
            public static DicomTableItem PatientPhysiologicalStateCodeSequence {
                get {
                    return _PatientPhysiologicalStateCodeSequence ??
                    (_PatientPhysiologicalStateCodeSequence = new DicomTableItem(0x00189772, "Patient Physiological State Code Sequence", "PatientPhysiologicalStateCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Upper bound -1 with lower bound 1 marks an open-ended value count: at least one
            /// double, with no fixed maximum. The keyword drops the parentheses from "Depth(s)".
            /// </summary>
            public static DicomTableItem DepthsOfFocus {
                get {
                    return _DepthsOfFocus ??
                    (_DepthsOfFocus = new DicomTableItem(0x00189801, "Depth(s) of Focus", "DepthsOfFocus", DicomLib.VR.FD, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9803, an SQ entry with the usual 1, 1 count, unlike the open-ended entry
            /// just before it.
            /// </summary>
            public static DicomTableItem ExcludedIntervalsSequence {
                get {
                    return _ExcludedIntervalsSequence ??
                    (_ExcludedIntervalsSequence = new DicomTableItem(0x00189803, "Excluded Intervals Sequence", "ExcludedIntervalsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.DT like the decay correction date-time entry, one value.
            /// </summary>
            public static DicomTableItem ExclusionStartDateTime {
                get {
                    return _ExclusionStartDateTime ??
                    (_ExclusionStartDateTime = new DicomTableItem(0x00189804, "Exclusion Start DateTime", "ExclusionStartDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// FD with one value. A duration is held as a double, not as a DICOM time string.
            /// </summary>
            public static DicomTableItem ExclusionDuration {
                get {
                    return _ExclusionDuration ??
                    (_ExclusionDuration = new DicomTableItem(0x00189805, "Exclusion Duration", "ExclusionDuration", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The upper-case acronym "US" is kept as written in the keyword
            /// "USImageDescriptionSequence".
            /// </summary>
            public static DicomTableItem USImageDescriptionSequence {
                get {
                    return _USImageDescriptionSequence ??
                    (_USImageDescriptionSequence = new DicomTableItem(0x00189806, "US Image Description Sequence", "USImageDescriptionSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9807, a sequence entry.
            /// </summary>
            public static DicomTableItem ImageDataTypeSequence {
                get {
                    return _ImageDataTypeSequence ??
                    (_ImageDataTypeSequence = new DicomTableItem(0x00189807, "Image Data Type Sequence", "ImageDataTypeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9808, a single CS value.
            /// </summary>
            public static DicomTableItem DataType {
                get {
                    return _DataType ??
                    (_DataType = new DicomTableItem(0x00189808, "Data Type", "DataType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x9809, SQ, 1, 1.
            /// </summary>
            public static DicomTableItem TransducerScanPatternCodeSequence {
                get {
                    return _TransducerScanPatternCodeSequence ??
                    (_TransducerScanPatternCodeSequence = new DicomTableItem(0x00189809, "Transducer Scan Pattern Code Sequence", "TransducerScanPatternCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x980B sorts after 0x9809 because hex B is 11. The letter digits continue
            /// the numeric order through 0x980F.
            /// </summary>
            public static DicomTableItem AliasedDataType {
                get {
                    return _AliasedDataType ??
                    (_AliasedDataType = new DicomTableItem(0x0018980B, "Aliased Data Type", "AliasedDataType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x980C, one code string.
            /// </summary>
            public static DicomTableItem PositionMeasuringDeviceUsed {
                get {
                    return _PositionMeasuringDeviceUsed ??
                    (_PositionMeasuringDeviceUsed = new DicomTableItem(0x0018980C, "Position Measuring Device Used", "PositionMeasuringDeviceUsed", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x980D. "Code Sequence" entries here are SQ like the plain sequences.
            /// </summary>
            public static DicomTableItem TransducerGeometryCodeSequence {
                get {
                    return _TransducerGeometryCodeSequence ??
                    (_TransducerGeometryCodeSequence = new DicomTableItem(0x0018980D, "Transducer Geometry Code Sequence", "TransducerGeometryCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x980E, SQ.
            /// </summary>
            public static DicomTableItem TransducerBeamSteeringCodeSequence {
                get {
                    return _TransducerBeamSteeringCodeSequence ??
                    (_TransducerBeamSteeringCodeSequence = new DicomTableItem(0x0018980E, "Transducer Beam Steering Code Sequence", "TransducerBeamSteeringCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x980F, the last sequence before 0x9810.
            /// </summary>
            public static DicomTableItem TransducerApplicationCodeSequence {
                get {
                    return _TransducerApplicationCodeSequence ??
                    (_TransducerApplicationCodeSequence = new DicomTableItem(0x0018980F, "Transducer Application Code Sequence", "TransducerApplicationCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The only entry in this range declared with VR.US_SS instead of a single
            /// representation, so code reading its value must handle both the US and the SS form.
            /// </summary>
            public static DicomTableItem ZeroVelocityPixelValue {
                get {
                    return _ZeroVelocityPixelValue ??
                    (_ZeroVelocityPixelValue = new DicomTableItem(0x00189810, "Zero Velocity Pixel Value", "ZeroVelocityPixelValue", DicomLib.VR.US_SS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0xA001 sorts after 0x9810 because hex A is greater than 9. It is the first
            /// entry with an element above 0x9FFF.
            /// </summary>
            public static DicomTableItem ContributingEquipmentSequence {
                get {
                    return _ContributingEquipmentSequence ??
                    (_ContributingEquipmentSequence = new DicomTableItem(0x0018A001, "Contributing Equipment Sequence", "ContributingEquipmentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.DT, one date-time value, inside the contributing-equipment element range 0xA001
            /// through 0xA003.
            /// </summary>
            public static DicomTableItem ContributionDateTime {
                get {
                    return _ContributionDateTime ??
                    (_ContributionDateTime = new DicomTableItem(0x0018A002, "Contribution DateTime", "ContributionDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.ST is the DICOM short-text representation, one free-text value.
            /// </summary>
            public static DicomTableItem ContributionDescription {
                get {
                    return _ContributionDescription ??
                    (_ContributionDescription = new DicomTableItem(0x0018A003, "Contribution Description", "ContributionDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Tag 0x0020000D begins group 0x0020. As a 32-bit number it exceeds every 0x0018xxxx
            /// tag, so the ascending order holds across the group change.
            /// </summary>
            public static DicomTableItem StudyInstanceUID {
                get {
                    return _StudyInstanceUID ??
                    (_StudyInstanceUID = new DicomTableItem(0x0020000D, "Study Instance UID", "StudyInstanceUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.UI is a dotted-numeric unique identifier string, one value. It sits at element
            /// 0x000E, right after the study identifier at 0x000D.
            /// </summary>
            public static DicomTableItem SeriesInstanceUID {
                get {
                    return _SeriesInstanceUID ??
                    (_SeriesInstanceUID = new DicomTableItem(0x0020000E, "Series Instance UID", "SeriesInstanceUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.SH, the DICOM short-string representation, one value.
            /// </summary>
            public static DicomTableItem StudyID {
                get {
                    return _StudyID ??
                    (_StudyID = new DicomTableItem(0x00200010, "Study ID", "StudyID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.IS stores an integer as decimal text, so a value read from this entry must be
            /// parsed rather than read as a binary number.
            /// </summary>
            public static DicomTableItem SeriesNumber {
                get {
                    return _SeriesNumber ??
                    (_SeriesNumber = new DicomTableItem(0x00200011, "Series Number", "SeriesNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0012, IS with one value.
            /// </summary>
            public static DicomTableItem AcquisitionNumber {
                get {
                    return _AcquisitionNumber ??
                    (_AcquisitionNumber = new DicomTableItem(0x00200012, "Acquisition Number", "AcquisitionNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0013, the next IS entry in the 0x0011 through 0x0019 run of numbered
            /// identifiers.
            /// </summary>
            public static DicomTableItem InstanceNumber {
                get {
                    return _InstanceNumber ??
                    (_InstanceNumber = new DicomTableItem(0x00200013, "Instance Number", "InstanceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0014, IS.
            /// </summary>
            public static DicomTableItem IsotopeNumber {
                get {
                    return _IsotopeNumber ??
                    (_IsotopeNumber = new DicomTableItem(0x00200014, "Isotope Number", "IsotopeNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0015, IS, single value.
            /// </summary>
            public static DicomTableItem PhaseNumber {
                get {
                    return _PhaseNumber ??
                    (_PhaseNumber = new DicomTableItem(0x00200015, "Phase Number", "PhaseNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0016, IS.
            /// </summary>
            public static DicomTableItem IntervalNumber {
                get {
                    return _IntervalNumber ??
                    (_IntervalNumber = new DicomTableItem(0x00200016, "Interval Number", "IntervalNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0017, IS.
            /// </summary>
            public static DicomTableItem TimeSlotNumber {
                get {
                    return _TimeSlotNumber ??
                    (_TimeSlotNumber = new DicomTableItem(0x00200017, "Time Slot Number", "TimeSlotNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0018 in group 0x0020. The packed tag is 0x00200018, distinct from any
            /// group-0x0018 tag such as 0x00189603.
            /// </summary>
            public static DicomTableItem AngleNumber {
                get {
                    return _AngleNumber ??
                    (_AngleNumber = new DicomTableItem(0x00200018, "Angle Number", "AngleNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0019 ends the run of numbered IS entries.
            /// </summary>
            public static DicomTableItem ItemNumber {
                get {
                    return _ItemNumber ??
                    (_ItemNumber = new DicomTableItem(0x00200019, "Item Number", "ItemNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// A fixed count of 2, 2: exactly two code-string values, one per image axis.
            /// </summary>
            public static DicomTableItem PatientOrientation {
                get {
                    return _PatientOrientation ??
                    (_PatientOrientation = new DicomTableItem(0x00200020, "Patient Orientation", "PatientOrientation", DicomLib.VR.CS, 2, 2, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0022, IS with one value.
            /// </summary>
            public static DicomTableItem OverlayNumber {
                get {
                    return _OverlayNumber ??
                    (_OverlayNumber = new DicomTableItem(0x00200022, "Overlay Number", "OverlayNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0024, IS.
            /// </summary>
            public static DicomTableItem CurveNumber {
                get {
                    return _CurveNumber ??
                    (_CurveNumber = new DicomTableItem(0x00200024, "Curve Number", "CurveNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// The keyword keeps the acronym: "LUT Number" becomes "LUTNumber".
            /// </summary>
            public static DicomTableItem LUTNumber {
                get {
                    return _LUTNumber ??
                    (_LUTNumber = new DicomTableItem(0x00200026, "LUT Number", "LUTNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Fixed count 3, 3: exactly three decimal-string values, as for a point given by three
            /// coordinates.
            /// </summary>
            public static DicomTableItem ImagePosition {
                get {
                    return _ImagePosition ??
                    (_ImagePosition = new DicomTableItem(0x00200030, "Image Position", "ImagePosition", DicomLib.VR.DS, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Same VR and 3, 3 count as the entry at 0x0030. The parentheses in "Image Position
            /// (Patient)" are dropped to form the keyword "ImagePositionPatient".
            /// </summary>
            public static DicomTableItem ImagePositionPatient {
                get {
                    return _ImagePositionPatient ??
                    (_ImagePositionPatient = new DicomTableItem(0x00200032, "Image Position (Patient)", "ImagePositionPatient", DicomLib.VR.DS, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Fixed count 6, 6: six decimal-string values, for example two three-component
            /// direction vectors.
            /// </summary>
            public static DicomTableItem ImageOrientation {
                get {
                    return _ImageOrientation ??
                    (_ImageOrientation = new DicomTableItem(0x00200035, "Image Orientation", "ImageOrientation", DicomLib.VR.DS, 6, 6, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Same 6, 6 DS shape as 0x0035, at element 0x0037.
            /// </summary>
            public static DicomTableItem ImageOrientationPatient {
                get {
                    return _ImageOrientationPatient ??
                    (_ImageOrientationPatient = new DicomTableItem(0x00200037, "Image Orientation (Patient)", "ImageOrientationPatient", DicomLib.VR.DS, 6, 6, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.DS with a single decimal-string value.
            /// </summary>
            public static DicomTableItem Location {
                get {
                    return _Location ??
                    (_Location = new DicomTableItem(0x00200050, "Location", "Location", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.UI, one identifier value at element 0x0052.
            /// </summary>
            public static DicomTableItem FrameOfReferenceUID {
                get {
                    return _FrameOfReferenceUID ??
                    (_FrameOfReferenceUID = new DicomTableItem(0x00200052, "Frame of Reference UID", "FrameOfReferenceUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0060, a single code string.
            /// </summary>
            public static DicomTableItem Laterality {
                get {
                    return _Laterality ??
                    (_Laterality = new DicomTableItem(0x00200060, "Laterality", "Laterality", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x0062, CS with one value.
            /// </summary>
            public static DicomTableItem ImageLaterality {
                get {
                    return _ImageLaterality ??
                    (_ImageLaterality = new DicomTableItem(0x00200062, "Image Laterality", "ImageLaterality", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// VR.LO is the DICOM long-string representation. It is the only LO entry in this
            /// range.
            /// </summary>
            public static DicomTableItem ImageGeometryType {
                get {
                    return _ImageGeometryType ??
                    (_ImageGeometryType = new DicomTableItem(0x00200070, "Image Geometry Type", "ImageGeometryType", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Lower bound 1 and upper bound -1 allow one or more code strings. Only this entry and
            /// the depths-of-focus entry use the open-ended bound here.
            /// </summary>
            public static DicomTableItem MaskingImage {
                get {
                    return _MaskingImage ??
                    (_MaskingImage = new DicomTableItem(0x00200080, "Masking Image", "MaskingImage", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Element 0x00AA, IS with one value.
            /// </summary>
            public static DicomTableItem ReportNumber {
                get {
                    return _ReportNumber ??
                    (_ReportNumber = new DicomTableItem(0x002000AA, "Report Number", "ReportNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
            
            /// <summary>
            /// Last entry, element 0x0100, an IS value. It matches the upper tag 00200100 in the
            /// file name.
            /// </summary>
            public static DicomTableItem TemporalPositionIdentifier {
                get {
                    return _TemporalPositionIdentifier ??
                    (_TemporalPositionIdentifier = new DicomTableItem(0x00200100, "Temporal Position Identifier", "TemporalPositionIdentifier", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
        }
    }
}
