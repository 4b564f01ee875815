/*
 * Supplies DICOM data-dictionary entries for tags 0x00189227 through 0x00189423 as static
 * properties looked up by keyword. Each getter checks its own static backing field. Only when that
 * field is null does it build a DicomTableItem from the tag number, display name, keyword, value
 * representation, two integers and a mask, store it and return it. An entry is therefore created
 * on first read and reused afterwards. The properties share no state with one another, need no
 * call order, and reading one never builds another. Tag numbers are written in decimal, with the
 * DICOM group in the high 16 bits and the element in the low 16 bits.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// Tag 1610279 is 0x00189227: 1610279 = 24 × 65536 + 37415, giving group 0x0018 (24)
            /// and element 0x9227 (37415), the lowest tag in this list. VR.SQ marks a sequence, so
            /// the attribute's value is a list of nested item data sets rather than a scalar. Every
            /// SQ entry here passes the pair 1, 1.
            /// </summary>
            public static DicomTableItem MRSpectroscopyFrameTypeSequence
            {
                get
                {
                    // The ?? operator reads the backing field first and evaluates the right-hand
                    // assignment only when the field is null. An assignment expression yields the
                    // assigned value, so the first call both stores and returns the new item. Once
                    // the field holds an item, later reads return it without building another. A
                    // bare new in place of ?? would give each read a distinct object, so two reads
                    // would no longer be reference-equal.
                    return _MRSpectroscopyFrameTypeSequence ?? (_MRSpectroscopyFrameTypeSequence = new DicomTableItem(1610279u, "MR Spectroscopy Frame Type Sequence", "MRSpectroscopyFrameTypeSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610289 − 1572864 = 37425 = 0x9231, so this is tag 0x00189231. The keyword drops the
            /// spaces and the hyphen from the display name, turning "in-plane" into "InPlane", and
            /// a keyword lookup has to use that joined form. VR.US is a 16-bit unsigned binary
            /// value, so the count it holds runs from 0 to 65535.
            /// </summary>
            public static DicomTableItem MRAcquisitionPhaseEncodingStepsInPlane
            {
                get
                {
                    return _MRAcquisitionPhaseEncodingStepsInPlane ?? (_MRAcquisitionPhaseEncodingStepsInPlane = new DicomTableItem(1610289u, "MR Acquisition Phase Encoding Steps in-plane", "MRAcquisitionPhaseEncodingStepsInPlane", Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Element 0x9232 directly follows 0x9231, so the decimal tag steps by one, from
            /// 1610289 to 1610290. The keyword turns "out-of-plane" into "OutOfPlane", capitalising
            /// each word once the hyphens are removed.
            /// </summary>
            public static DicomTableItem MRAcquisitionPhaseEncodingStepsOutOfPlane
            {
                get
                {
                    return _MRAcquisitionPhaseEncodingStepsOutOfPlane ?? (_MRAcquisitionPhaseEncodingStepsOutOfPlane = new DicomTableItem(1610290u, "MR Acquisition Phase Encoding Steps out-of-plane", "MRAcquisitionPhaseEncodingStepsOutOfPlane", Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// VR.UL is a 32-bit unsigned value, so this count can go past the 65535 ceiling of the
            /// US entries just above it. Tag 1610292 is 0x00189234, which leaves element 0x9233
            /// without an entry between it and 0x9232.
            /// </summary>
            public static DicomTableItem SpectroscopyAcquisitionPhaseColumns
            {
                get
                {
                    return _SpectroscopyAcquisitionPhaseColumns ?? (_SpectroscopyAcquisitionPhaseColumns = new DicomTableItem(1610292u, "Spectroscopy Acquisition Phase Columns", "SpectroscopyAcquisitionPhaseColumns", Welsario.Dicom.Lib.DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// VR.CS is a code string: a short upper-case token from a defined set, not free text.
            /// Tag 1610294 − 1572864 = 37430 = 0x9236.
            /// </summary>
            public static DicomTableItem CardiacCyclePosition
            {
                get
                {
                    return _CardiacCyclePosition ?? (_CardiacCyclePosition = new DicomTableItem(1610294u, "Cardiac Cycle Position", "CardiacCyclePosition", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610297 is 0x00189239, another SQ entry whose value is a list of nested item
            /// data sets.
            /// </summary>
            public static DicomTableItem SpecificAbsorptionRateSequence
            {
                get
                {
                    return _SpecificAbsorptionRateSequence ?? (_SpecificAbsorptionRateSequence = new DicomTableItem(1610297u, "Specific Absorption Rate Sequence", "SpecificAbsorptionRateSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610304 − 1610297 = 7, so elements 0x923A through 0x923F lie between this entry and
            /// the one above and have no entry in this list. Tag 1610304 − 1572864 = 37440 =
            /// 0x9240, a 16-bit unsigned count.
            /// </summary>
            public static DicomTableItem RFEchoTrainLength
            {
                get
                {
                    return _RFEchoTrainLength ?? (_RFEchoTrainLength = new DicomTableItem(1610304u, "RF Echo Train Length", "RFEchoTrainLength", Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610305 = 0x00189241, the element right after RFEchoTrainLength. Like that entry
            /// it is VR.US with the pair 1, 1, so one 16-bit unsigned value is expected.
            /// </summary>
            public static DicomTableItem GradientEchoTrainLength
            {
                get
                {
                    return _GradientEchoTrainLength ?? (_GradientEchoTrainLength = new DicomTableItem(1610305u, "Gradient Echo Train Length", "GradientEchoTrainLength", Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610320 − 1572864 = 37456 = 0x9250. This begins a run of consecutive
            /// arterial-spin-labeling entries that runs without a gap up to ASLSlabSequence at
            /// 0x9260.
            /// </summary>
            public static DicomTableItem ArterialSpinLabelingContrast
            {
                get
                {
                    return _ArterialSpinLabelingContrast ?? (_ArterialSpinLabelingContrast = new DicomTableItem(1610320u, "Arterial Spin Labeling Contrast", "ArterialSpinLabelingContrast", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610321 = 0x00189251. As with the other SQ entries, the value is a list of
            /// nested items, not a single scalar.
            /// </summary>
            public static DicomTableItem MRArterialSpinLabelingSequence
            {
                get
                {
                    return _MRArterialSpinLabelingSequence ?? (_MRArterialSpinLabelingSequence = new DicomTableItem(1610321u, "MR Arterial Spin Labeling Sequence", "MRArterialSpinLabelingSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// VR.LO is a long string of free text, unlike the CS code entries that surround it in
            /// this run. Tag 1610322 is 0x00189252.
            /// </summary>
            public static DicomTableItem ASLTechniqueDescription
            {
                get
                {
                    return _ASLTechniqueDescription ?? (_ASLTechniqueDescription = new DicomTableItem(1610322u, "ASL Technique Description", "ASLTechniqueDescription", Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610323 = 0x00189253. The slab number is a 16-bit unsigned binary value (VR.US).
            /// </summary>
            public static DicomTableItem ASLSlabNumber
            {
                get
                {
                    return _ASLSlabNumber ?? (_ASLSlabNumber = new DicomTableItem(1610323u, "ASL Slab Number", "ASLSlabNumber", Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610324 = 0x00189254. VR.FD stores one IEEE 754 64-bit float, so the single
            /// value takes 8 bytes.
            /// </summary>
            public static DicomTableItem ASLSlabThickness
            {
                get
                {
                    return _ASLSlabThickness ?? (_ASLSlabThickness = new DicomTableItem(1610324u, "ASL Slab Thickness", "ASLSlabThickness", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The pair 3, 3 here, rather than 1, 1, matches the value multiplicity of 3 that the
            /// DICOM standard gives this attribute, a three-component direction. With VR.FD each
            /// component is a 64-bit float, so a complete value is 3 × 8 = 24 bytes. Tag 1610325 is
            /// 0x00189255.
            /// </summary>
            public static DicomTableItem ASLSlabOrientation
            {
                get
                {
                    return _ASLSlabOrientation ?? (_ASLSlabOrientation = new DicomTableItem(1610325u, "ASL Slab Orientation", "ASLSlabOrientation", Welsario.Dicom.Lib.DicomLib.VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Like ASLSlabOrientation, this carries three 64-bit floats (3, 3 with VR.FD), here a
            /// position, so a complete value is 24 bytes. Tag 1610326 = 0x00189256.
            /// </summary>
            public static DicomTableItem ASLMidSlabPosition
            {
                get
                {
                    return _ASLMidSlabPosition ?? (_ASLMidSlabPosition = new DicomTableItem(1610326u, "ASL Mid Slab Position", "ASLMidSlabPosition", Welsario.Dicom.Lib.DicomLib.VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610327 = 0x00189257, a single code string.
            /// </summary>
            public static DicomTableItem ASLContext
            {
                get
                {
                    return _ASLContext ?? (_ASLContext = new DicomTableItem(1610327u, "ASL Context", "ASLContext", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// VR.UL holds one 32-bit unsigned integer, so the duration is an unsigned whole
            /// number. Tag 1610328 = 0x00189258.
            /// </summary>
            public static DicomTableItem ASLPulseTrainDuration
            {
                get
                {
                    return _ASLPulseTrainDuration ?? (_ASLPulseTrainDuration = new DicomTableItem(1610328u, "ASL Pulse Train Duration", "ASLPulseTrainDuration", Welsario.Dicom.Lib.DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610329 = 0x00189259. The flag is a code string (VR.CS), not a boolean binary
            /// field.
            /// </summary>
            public static DicomTableItem ASLCrusherFlag
            {
                get
                {
                    return _ASLCrusherFlag ?? (_ASLCrusherFlag = new DicomTableItem(1610329u, "ASL Crusher Flag", "ASLCrusherFlag", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610330 − 1572864 = 37466 = 0x925A. Decimal 1610330 follows 1610329 by one, just as
            /// hex 0x925A follows 0x9259.
            /// </summary>
            public static DicomTableItem ASLCrusherFlowLimit
            {
                get
                {
                    return _ASLCrusherFlowLimit ?? (_ASLCrusherFlowLimit = new DicomTableItem(1610330u, "ASL Crusher Flow Limit", "ASLCrusherFlowLimit", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 0x0018925B, free-text VR.LO, one value.
            /// </summary>
            public static DicomTableItem ASLCrusherDescription
            {
                get
                {
                    return _ASLCrusherDescription ?? (_ASLCrusherDescription = new DicomTableItem(1610331u, "ASL Crusher Description", "ASLCrusherDescription", Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The keyword drops the hyphen from "Cut-off" and keeps the lower-case "off", giving
            /// "Cutoff" and not "CutOff". A keyword lookup must match that spelling exactly. Tag
            /// 1610332 = 0x0018925C.
            /// </summary>
            public static DicomTableItem ASLBolusCutoffFlag
            {
                get
                {
                    return _ASLBolusCutoffFlag ?? (_ASLBolusCutoffFlag = new DicomTableItem(1610332u, "ASL Bolus Cut-off Flag", "ASLBolusCutoffFlag", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610333 = 0x0018925D, a sequence whose items hold nested data sets.
            /// </summary>
            public static DicomTableItem ASLBolusCutoffTimingSequence
            {
                get
                {
                    return _ASLBolusCutoffTimingSequence ?? (_ASLBolusCutoffTimingSequence = new DicomTableItem(1610333u, "ASL Bolus Cut-off Timing Sequence", "ASLBolusCutoffTimingSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610334 = 0x0018925E, a single LO text value.
            /// </summary>
            public static DicomTableItem ASLBolusCutoffTechnique
            {
                get
                {
                    return _ASLBolusCutoffTechnique ?? (_ASLBolusCutoffTechnique = new DicomTableItem(1610334u, "ASL Bolus Cut-off Technique", "ASLBolusCutoffTechnique", Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610335 = 0x0018925F. The delay time is one 32-bit unsigned integer (VR.UL).
            /// </summary>
            public static DicomTableItem ASLBolusCutoffDelayTime
            {
                get
                {
                    return _ASLBolusCutoffDelayTime ?? (_ASLBolusCutoffDelayTime = new DicomTableItem(1610335u, "ASL Bolus Cut-off Delay Time", "ASLBolusCutoffDelayTime", Welsario.Dicom.Lib.DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610336 − 1572864 = 37472 = 0x9260, the last entry of the unbroken run that began at
            /// 0x9250.
            /// </summary>
            public static DicomTableItem ASLSlabSequence
            {
                get
                {
                    return _ASLSlabSequence ?? (_ASLSlabSequence = new DicomTableItem(1610336u, "ASL Slab Sequence", "ASLSlabSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610389 − 1572864 = 37525 = 0x9295, so elements 0x9261 through 0x9294 have no entry
            /// in this list. The unit "in ppm" becomes "Inppm" in the keyword, keeping the unit's
            /// lower-case letters, so the keyword must be written exactly that way.
            /// </summary>
            public static DicomTableItem ChemicalShiftMinimumIntegrationLimitInppm
            {
                get
                {
                    return _ChemicalShiftMinimumIntegrationLimitInppm ?? (_ChemicalShiftMinimumIntegrationLimitInppm = new DicomTableItem(1610389u, "Chemical Shift Minimum Integration Limit in ppm", "ChemicalShiftMinimumIntegrationLimitInppm", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// This forms a pair with the minimum limit above: both are single 64-bit floats, at
            /// consecutive tags 0x00189295 and 0x00189296.
            /// </summary>
            public static DicomTableItem ChemicalShiftMaximumIntegrationLimitInppm
            {
                get
                {
                    return _ChemicalShiftMaximumIntegrationLimitInppm ?? (_ChemicalShiftMaximumIntegrationLimitInppm = new DicomTableItem(1610390u, "Chemical Shift Maximum Integration Limit in ppm", "ChemicalShiftMaximumIntegrationLimitInppm", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610391 = 0x00189297, a code-string value.
            /// </summary>
            public static DicomTableItem WaterReferenceAcquisition
            {
                get
                {
                    return _WaterReferenceAcquisition ?? (_WaterReferenceAcquisition = new DicomTableItem(1610391u, "Water Reference Acquisition", "WaterReferenceAcquisition", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// VR.IS is an integer written as decimal text, so unlike US or UL the value is stored
            /// as characters and has to be parsed. Tag 1610392 is 0x00189298.
            /// </summary>
            public static DicomTableItem EchoPeakPosition
            {
                get
                {
                    return _EchoPeakPosition ?? (_EchoPeakPosition = new DicomTableItem(1610392u, "Echo Peak Position", "EchoPeakPosition", Welsario.Dicom.Lib.DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610497 − 1572864 = 37633 = 0x9301. This opens a run of CT entries that ends at
            /// CTAdditionalXRaySourceSequence, 0x9360.
            /// </summary>
            public static DicomTableItem CTAcquisitionTypeSequence
            {
                get
                {
                    return _CTAcquisitionTypeSequence ?? (_CTAcquisitionTypeSequence = new DicomTableItem(1610497u, "CT Acquisition Type Sequence", "CTAcquisitionTypeSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610498 = 0x00189302, one code string.
            /// </summary>
            public static DicomTableItem AcquisitionType
            {
                get
                {
                    return _AcquisitionType ?? (_AcquisitionType = new DicomTableItem(1610498u, "Acquisition Type", "AcquisitionType", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610499 = 0x00189303, one 64-bit float.
            /// </summary>
            public static DicomTableItem TubeAngle
            {
                get
                {
                    return _TubeAngle ?? (_TubeAngle = new DicomTableItem(1610499u, "Tube Angle", "TubeAngle", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTAcquisitionDetailsSequence
            {
                get
                {
                    return _CTAcquisitionDetailsSequence ?? (_CTAcquisitionDetailsSequence = new DicomTableItem(1610500u, "CT Acquisition Details Sequence", "CTAcquisitionDetailsSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610501 = 0x00189305, a single FD value.
            /// </summary>
            public static DicomTableItem RevolutionTime
            {
                get
                {
                    return _RevolutionTime ?? (_RevolutionTime = new DicomTableItem(1610501u, "Revolution Time", "RevolutionTime", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem SingleCollimationWidth
            {
                get
                {
                    return _SingleCollimationWidth ?? (_SingleCollimationWidth = new DicomTableItem(1610502u, "Single Collimation Width", "SingleCollimationWidth", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tags 0x00189306 and 0x00189307 carry a single and a total collimation width, each
            /// one 64-bit float.
            /// </summary>
            public static DicomTableItem TotalCollimationWidth
            {
                get
                {
                    return _TotalCollimationWidth ?? (_TotalCollimationWidth = new DicomTableItem(1610503u, "Total Collimation Width", "TotalCollimationWidth", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTTableDynamicsSequence
            {
                get
                {
                    return _CTTableDynamicsSequence ?? (_CTTableDynamicsSequence = new DicomTableItem(1610504u, "CT Table Dynamics Sequence", "CTTableDynamicsSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610505 = 0x00189309, a single 64-bit float.
            /// </summary>
            public static DicomTableItem TableSpeed
            {
                get
                {
                    return _TableSpeed ?? (_TableSpeed = new DicomTableItem(1610505u, "Table Speed", "TableSpeed", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610512 − 1610505 = 7, so elements 0x930A through 0x930F are skipped. 1610512 −
            /// 1572864 = 37648 = 0x9310.
            /// </summary>
            public static DicomTableItem TableFeedPerRotation
            {
                get
                {
                    return _TableFeedPerRotation ?? (_TableFeedPerRotation = new DicomTableItem(1610512u, "Table Feed per Rotation", "TableFeedPerRotation", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610513 = 0x00189311, one FD value.
            /// </summary>
            public static DicomTableItem SpiralPitchFactor
            {
                get
                {
                    return _SpiralPitchFactor ?? (_SpiralPitchFactor = new DicomTableItem(1610513u, "Spiral Pitch Factor", "SpiralPitchFactor", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTGeometrySequence
            {
                get
                {
                    return _CTGeometrySequence ?? (_CTGeometrySequence = new DicomTableItem(1610514u, "CT Geometry Sequence", "CTGeometrySequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The keyword removes the parentheses and space from "(Patient)", giving
            /// "DataCollectionCenterPatient". The pair 3, 3 with VR.FD means three 64-bit floats,
            /// 24 bytes in all. Tag 1610515 is 0x00189313.
            /// </summary>
            public static DicomTableItem DataCollectionCenterPatient
            {
                get
                {
                    return _DataCollectionCenterPatient ?? (_DataCollectionCenterPatient = new DicomTableItem(1610515u, "Data Collection Center (Patient)", "DataCollectionCenterPatient", Welsario.Dicom.Lib.DicomLib.VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTReconstructionSequence
            {
                get
                {
                    return _CTReconstructionSequence ?? (_CTReconstructionSequence = new DicomTableItem(1610516u, "CT Reconstruction Sequence", "CTReconstructionSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610517 = 0x00189315, one code string.
            /// </summary>
            public static DicomTableItem ReconstructionAlgorithm
            {
                get
                {
                    return _ReconstructionAlgorithm ?? (_ReconstructionAlgorithm = new DicomTableItem(1610517u, "Reconstruction Algorithm", "ReconstructionAlgorithm", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ConvolutionKernelGroup
            {
                get
                {
                    return _ConvolutionKernelGroup ?? (_ConvolutionKernelGroup = new DicomTableItem(1610518u, "Convolution Kernel Group", "ConvolutionKernelGroup", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The pair 2, 2 here matches the two-value multiplicity the DICOM standard gives this
            /// attribute. With VR.FD a complete value is 2 × 8 = 16 bytes. Tag 1610519 =
            /// 0x00189317.
            /// </summary>
            public static DicomTableItem ReconstructionFieldOfView
            {
                get
                {
                    return _ReconstructionFieldOfView ?? (_ReconstructionFieldOfView = new DicomTableItem(1610519u, "Reconstruction Field of View", "ReconstructionFieldOfView", Welsario.Dicom.Lib.DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Like DataCollectionCenterPatient, the parenthesised "(Patient)" is folded into the
            /// keyword, and the entry expects three 64-bit floats. Tag 1610520 = 0x00189318.
            /// </summary>
            public static DicomTableItem ReconstructionTargetCenterPatient
            {
                get
                {
                    return _ReconstructionTargetCenterPatient ?? (_ReconstructionTargetCenterPatient = new DicomTableItem(1610520u, "Reconstruction Target Center (Patient)", "ReconstructionTargetCenterPatient", Welsario.Dicom.Lib.DicomLib.VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ReconstructionAngle
            {
                get
                {
                    return _ReconstructionAngle ?? (_ReconstructionAngle = new DicomTableItem(1610521u, "Reconstruction Angle", "ReconstructionAngle", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610528 − 1572864 = 37664 = 0x9320, so elements 0x931A through 0x931F have no entry.
            /// VR.SH is a short string, a tighter text type than LO.
            /// </summary>
            public static DicomTableItem ImageFilter
            {
                get
                {
                    return _ImageFilter ?? (_ImageFilter = new DicomTableItem(1610528u, "Image Filter", "ImageFilter", Welsario.Dicom.Lib.DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTExposureSequence
            {
                get
                {
                    return _CTExposureSequence ?? (_CTExposureSequence = new DicomTableItem(1610529u, "CT Exposure Sequence", "CTExposureSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Another two-value FD entry (2, 2), 16 bytes in all. Tag 1610530 = 0x00189322.
            /// </summary>
            public static DicomTableItem ReconstructionPixelSpacing
            {
                get
                {
                    return _ReconstructionPixelSpacing ?? (_ReconstructionPixelSpacing = new DicomTableItem(1610530u, "Reconstruction Pixel Spacing", "ReconstructionPixelSpacing", Welsario.Dicom.Lib.DicomLib.VR.FD, 2, 2, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ExposureModulationType
            {
                get
                {
                    return _ExposureModulationType ?? (_ExposureModulationType = new DicomTableItem(1610531u, "Exposure Modulation Type", "ExposureModulationType", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610532 = 0x00189324, one 64-bit float.
            /// </summary>
            public static DicomTableItem EstimatedDoseSaving
            {
                get
                {
                    return _EstimatedDoseSaving ?? (_EstimatedDoseSaving = new DicomTableItem(1610532u, "Estimated Dose Saving", "EstimatedDoseSaving", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The keyword drops the hyphen in "X-Ray" and joins it as "XRay". Tag 1610533 =
            /// 0x00189325, a sequence.
            /// </summary>
            public static DicomTableItem CTXRayDetailsSequence
            {
                get
                {
                    return _CTXRayDetailsSequence ?? (_CTXRayDetailsSequence = new DicomTableItem(1610533u, "CT X-Ray Details Sequence", "CTXRayDetailsSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTPositionSequence
            {
                get
                {
                    return _CTPositionSequence ?? (_CTPositionSequence = new DicomTableItem(1610534u, "CT Position Sequence", "CTPositionSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem TablePosition
            {
                get
                {
                    return _TablePosition ?? (_TablePosition = new DicomTableItem(1610535u, "Table Position", "TablePosition", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The unit "in ms" becomes "Inms" in the keyword, keeping the unit's lower case. Tag
            /// 1610536 = 0x00189328.
            /// </summary>
            public static DicomTableItem ExposureTimeInms
            {
                get
                {
                    return _ExposureTimeInms ?? (_ExposureTimeInms = new DicomTableItem(1610536u, "Exposure Time in ms", "ExposureTimeInms", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTImageFrameTypeSequence
            {
                get
                {
                    return _CTImageFrameTypeSequence ?? (_CTImageFrameTypeSequence = new DicomTableItem(1610537u, "CT Image Frame Type Sequence", "CTImageFrameTypeSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610544 − 1572864 = 37680 = 0x9330. The unit "in mA" becomes "InmA", keeping the
            /// capital A of the unit.
            /// </summary>
            public static DicomTableItem XRayTubeCurrentInmA
            {
                get
                {
                    return _XRayTubeCurrentInmA ?? (_XRayTubeCurrentInmA = new DicomTableItem(1610544u, "X-Ray Tube Current in mA", "XRayTubeCurrentInmA", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610546 = 0x00189332, so element 0x9331 sits between this entry and the
            /// tube-current entry and has no entry of its own here.
            /// </summary>
            public static DicomTableItem ExposureInmAs
            {
                get
                {
                    return _ExposureInmAs ?? (_ExposureInmAs = new DicomTableItem(1610546u, "Exposure in mAs", "ExposureInmAs", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ConstantVolumeFlag
            {
                get
                {
                    return _ConstantVolumeFlag ?? (_ConstantVolumeFlag = new DicomTableItem(1610547u, "Constant Volume Flag", "ConstantVolumeFlag", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem FluoroscopyFlag
            {
                get
                {
                    return _FluoroscopyFlag ?? (_FluoroscopyFlag = new DicomTableItem(1610548u, "Fluoroscopy Flag", "FluoroscopyFlag", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610549 = 0x00189335, a single 64-bit float.
            /// </summary>
            public static DicomTableItem DistanceSourceToDataCollectionCenter
            {
                get
                {
                    return _DistanceSourceToDataCollectionCenter ?? (_DistanceSourceToDataCollectionCenter = new DicomTableItem(1610549u, "Distance Source to Data Collection Center", "DistanceSourceToDataCollectionCenter", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The slash in "Contrast/Bolus" is dropped from the keyword, giving "ContrastBolus".
            /// The agent number is one 16-bit unsigned value (VR.US). Tag 1610551 = 0x00189337.
            /// </summary>
            public static DicomTableItem ContrastBolusAgentNumber
            {
                get
                {
                    return _ContrastBolusAgentNumber ?? (_ContrastBolusAgentNumber = new DicomTableItem(1610551u, "Contrast/Bolus Agent Number", "ContrastBolusAgentNumber", Welsario.Dicom.Lib.DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ContrastBolusIngredientCodeSequence
            {
                get
                {
                    return _ContrastBolusIngredientCodeSequence ?? (_ContrastBolusIngredientCodeSequence = new DicomTableItem(1610552u, "Contrast/Bolus Ingredient Code Sequence", "ContrastBolusIngredientCodeSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610560 − 1572864 = 37696 = 0x9340, so elements 0x9339 through 0x933F are not
            /// listed.
            /// </summary>
            public static DicomTableItem ContrastAdministrationProfileSequence
            {
                get
                {
                    return _ContrastAdministrationProfileSequence ?? (_ContrastAdministrationProfileSequence = new DicomTableItem(1610560u, "Contrast Administration Profile Sequence", "ContrastAdministrationProfileSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ContrastBolusUsageSequence
            {
                get
                {
                    return _ContrastBolusUsageSequence ?? (_ContrastBolusUsageSequence = new DicomTableItem(1610561u, "Contrast/Bolus Usage Sequence", "ContrastBolusUsageSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tags 0x00189342 through 0x00189344 are three consecutive code-string entries for the
            /// administered, detected and phase attributes.
            /// </summary>
            public static DicomTableItem ContrastBolusAgentAdministered
            {
                get
                {
                    return _ContrastBolusAgentAdministered ?? (_ContrastBolusAgentAdministered = new DicomTableItem(1610562u, "Contrast/Bolus Agent Administered", "ContrastBolusAgentAdministered", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ContrastBolusAgentDetected
            {
                get
                {
                    return _ContrastBolusAgentDetected ?? (_ContrastBolusAgentDetected = new DicomTableItem(1610563u, "Contrast/Bolus Agent Detected", "ContrastBolusAgentDetected", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem ContrastBolusAgentPhase
            {
                get
                {
                    return _ContrastBolusAgentPhase ?? (_ContrastBolusAgentPhase = new DicomTableItem(1610564u, "Contrast/Bolus Agent Phase", "ContrastBolusAgentPhase", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Here the display name and the keyword are the same string, "CTDIvol", because the
            /// name has no spaces or punctuation to remove. Tag 1610565 = 0x00189345.
            /// </summary>
            public static DicomTableItem CTDIvol
            {
                get
                {
                    return _CTDIvol ?? (_CTDIvol = new DicomTableItem(1610565u, "CTDIvol", "CTDIvol", Welsario.Dicom.Lib.DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CTDIPhantomTypeCodeSequence
            {
                get
                {
                    return _CTDIPhantomTypeCodeSequence ?? (_CTDIPhantomTypeCodeSequence = new DicomTableItem(1610566u, "CTDI Phantom Type Code Sequence", "CTDIPhantomTypeCodeSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610577 − 1572864 = 37713 = 0x9351. VR.FL is a 32-bit float, half the width of the
            /// FD entries above.
            /// </summary>
            public static DicomTableItem CalciumScoringMassFactorPatient
            {
                get
                {
                    return _CalciumScoringMassFactorPatient ?? (_CalciumScoringMassFactorPatient = new DicomTableItem(1610577u, "Calcium Scoring Mass Factor Patient", "CalciumScoringMassFactorPatient", Welsario.Dicom.Lib.DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The pair 3, 3 with VR.FL means three 32-bit floats, 3 × 4 = 12 bytes. Tag 1610578 =
            /// 0x00189352.
            /// </summary>
            public static DicomTableItem CalciumScoringMassFactorDevice
            {
                get
                {
                    return _CalciumScoringMassFactorDevice ?? (_CalciumScoringMassFactorDevice = new DicomTableItem(1610578u, "Calcium Scoring Mass Factor Device", "CalciumScoringMassFactorDevice", Welsario.Dicom.Lib.DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610579 = 0x00189353, one 32-bit float.
            /// </summary>
            public static DicomTableItem EnergyWeightingFactor
            {
                get
                {
                    return _EnergyWeightingFactor ?? (_EnergyWeightingFactor = new DicomTableItem(1610579u, "Energy Weighting Factor", "EnergyWeightingFactor", Welsario.Dicom.Lib.DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610592 − 1572864 = 37728 = 0x9360, the last CT entry in this list.
            /// </summary>
            public static DicomTableItem CTAdditionalXRaySourceSequence
            {
                get
                {
                    return _CTAdditionalXRaySourceSequence ?? (_CTAdditionalXRaySourceSequence = new DicomTableItem(1610592u, "CT Additional X-Ray Source Sequence", "CTAdditionalXRaySourceSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610753 − 1572864 = 37889 = 0x9401, opening a run of projection entries after a gap
            /// in which elements 0x9361 through 0x9400 have no entry.
            /// </summary>
            public static DicomTableItem ProjectionPixelCalibrationSequence
            {
                get
                {
                    return _ProjectionPixelCalibrationSequence ?? (_ProjectionPixelCalibrationSequence = new DicomTableItem(1610753u, "Projection Pixel Calibration Sequence", "ProjectionPixelCalibrationSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tags 0x00189402 and 0x00189403 are single 32-bit floats for the two distances.
            /// </summary>
            public static DicomTableItem DistanceSourceToIsocenter
            {
                get
                {
                    return _DistanceSourceToIsocenter ?? (_DistanceSourceToIsocenter = new DicomTableItem(1610754u, "Distance Source to Isocenter", "DistanceSourceToIsocenter", Welsario.Dicom.Lib.DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem DistanceObjectToTableTop
            {
                get
                {
                    return _DistanceObjectToTableTop ?? (_DistanceObjectToTableTop = new DicomTableItem(1610755u, "Distance Object to Table Top", "DistanceObjectToTableTop", Welsario.Dicom.Lib.DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The pair 2, 2 with VR.FL means two 32-bit floats, 8 bytes in all. Tag 1610756 =
            /// 0x00189404.
            /// </summary>
            public static DicomTableItem ObjectPixelSpacingInCenterOfBeam
            {
                get
                {
                    return _ObjectPixelSpacingInCenterOfBeam ?? (_ObjectPixelSpacingInCenterOfBeam = new DicomTableItem(1610756u, "Object Pixel Spacing in Center of Beam", "ObjectPixelSpacingInCenterOfBeam", Welsario.Dicom.Lib.DicomLib.VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem PositionerPositionSequence
            {
                get
                {
                    return _PositionerPositionSequence ?? (_PositionerPositionSequence = new DicomTableItem(1610757u, "Positioner Position Sequence", "PositionerPositionSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tags 0x00189405 through 0x00189407 are consecutive SQ entries, each holding nested
            /// item data sets.
            /// </summary>
            public static DicomTableItem TablePositionSequence
            {
                get
                {
                    return _TablePositionSequence ?? (_TablePositionSequence = new DicomTableItem(1610758u, "Table Position Sequence", "TablePositionSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            public static DicomTableItem CollimatorShapeSequence
            {
                get
                {
                    return _CollimatorShapeSequence ?? (_CollimatorShapeSequence = new DicomTableItem(1610759u, "Collimator Shape Sequence", "CollimatorShapeSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610768 − 1572864 = 37904 = 0x9410, so elements 0x9408 through 0x940F are not
            /// listed. One code string.
            /// </summary>
            public static DicomTableItem PlanesInAcquisition
            {
                get
                {
                    return _PlanesInAcquisition ?? (_PlanesInAcquisition = new DicomTableItem(1610768u, "Planes in Acquisition", "PlanesInAcquisition", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// The slash in "XA/XRF" is removed from the keyword, giving "XAXRF". Tag 1610770 =
            /// 0x00189412.
            /// </summary>
            public static DicomTableItem XAXRFFrameCharacteristicsSequence
            {
                get
                {
                    return _XAXRFFrameCharacteristicsSequence ?? (_XAXRFFrameCharacteristicsSequence = new DicomTableItem(1610770u, "XA/XRF Frame Characteristics Sequence", "XAXRFFrameCharacteristicsSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// Tag 1610775 = 0x00189417, a sequence.
            /// </summary>
            public static DicomTableItem FrameAcquisitionSequence
            {
                get
                {
                    return _FrameAcquisitionSequence ?? (_FrameAcquisitionSequence = new DicomTableItem(1610775u, "Frame Acquisition Sequence", "FrameAcquisitionSequence", Welsario.Dicom.Lib.DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610784 − 1572864 = 37920 = 0x9420. The keyword turns "X-Ray" into "XRay".
            /// </summary>
            public static DicomTableItem XRayReceptorType
            {
                get
                {
                    return _XRayReceptorType ?? (_XRayReceptorType = new DicomTableItem(1610784u, "X-Ray Receptor Type", "XRayReceptorType", Welsario.Dicom.Lib.DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }

            /// <summary>
            /// 1610787 − 1572864 = 37923 = 0x9423, the highest tag in this list. Like every entry
            /// above, it passes TagMaskEnum.None.
            /// </summary>
            public static DicomTableItem AcquisitionProtocolName
            {
                get
                {
                    return _AcquisitionProtocolName ?? (_AcquisitionProtocolName = new DicomTableItem(1610787u, "Acquisition Protocol Name", "AcquisitionProtocolName", Welsario.Dicom.Lib.DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            }
        }
    }
}
