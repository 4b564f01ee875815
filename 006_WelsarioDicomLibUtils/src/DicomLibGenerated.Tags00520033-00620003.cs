/*
 * Supplies one lazily built DicomTableItem for each DICOM data element whose tag falls between
 * (0052,0033) and (0062,0003), exposed as a static property named after the element's keyword.
 * Each getter checks its own static backing field. When that field is still null, the getter
 * builds the item from a packed 32-bit tag, a display name, the keyword, a value representation
 * from DicomLib.VR, two integer counts and a tag mask, then stores it so later reads get the same
 * object. No getter reads any other getter or field, so items can be requested in any order, and
 * none is built until it is first asked for.
 */
using System;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The uint packs the group into the high 16 bits and the element into the low 16. Here
            /// 5374003 = 0x0052 × 65536 (5373952) + 0x0033 (51), which is tag (0052,0033). On the
            /// first read the field is null, so the parenthesised assignment builds the item,
            /// stores it and becomes the result of ??. Every later read finds the field set and
            /// returns that same instance.
            /// </summary>
            public static DicomTableItem SeamLineLocation => _SeamLineLocation ?? (_SeamLineLocation = new DicomTableItem(5374003u, "Seam Line Location", "SeamLineLocation", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5374004 is element 0x0034 in group 0x0052. The display string keeps the hyphen in
            /// "A-line", but the keyword drops it and matches the property name exactly, as it does
            /// for every entry in this file.
            /// </summary>
            public static DicomTableItem FirstALineLocation => _FirstALineLocation ?? (_FirstALineLocation = new DicomTableItem(5374004u, "First A-line Location", "FirstALineLocation", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5374006 − 5373952 = 54 = 0x0036. Tags rise from entry to entry but skip unused
            /// elements, so neighbouring properties do not hold consecutive numbers. Here 0x0035 is
            /// absent.
            /// </summary>
            public static DicomTableItem SeamLineIndex => _SeamLineIndex ?? (_SeamLineIndex = new DicomTableItem(5374006u, "Seam Line Index", "SeamLineIndex", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfPaddedALines => _NumberOfPaddedALines ?? (_NumberOfPaddedALines = new DicomTableItem(5374008u, "Number of Padded A-lines", "NumberOfPaddedALines", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem InterpolationType => _InterpolationType ?? (_InterpolationType = new DicomTableItem(5374009u, "Interpolation Type", "InterpolationType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5374010 − 5373952 = 58 = 0x003A, the last group 0x0052 tag in this file. Like most
            /// entries, it uses the counts 1, 1.
            /// </summary>
            public static DicomTableItem RefractiveIndexApplied => _RefractiveIndexApplied ?? (_RefractiveIndexApplied = new DicomTableItem(5374010u, "Refractive Index Applied", "RefractiveIndexApplied", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The group changes to 0x0054 here: 0x0054 × 65536 = 5505024, and adding element
            /// 0x0010 gives 5505040. This is the first entry whose second count is −1. In this
            /// file, the pair 1, −1 appears on each ...Vector entry and also on
            /// SecondaryCountsType, SecondaryCountsAccumulated, CountsIncluded and HistogramData.
            /// </summary>
            public static DicomTableItem EnergyWindowVector => _EnergyWindowVector ?? (_EnergyWindowVector = new DicomTableItem(5505040u, "Energy Window Vector", "EnergyWindowVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Element 0x0011 directly follows its vector at 0x0010 and takes counts 1, 1. The same
            /// vector/Number-of pairing repeats at 0x0020/0x0021, 0x0030/0x0031, 0x0050/0x0051,
            /// 0x0060/0x0061, 0x0070/0x0071, 0x0080/0x0081, 0x0100/0x0101 and 0x0210/0x0211.
            /// </summary>
            public static DicomTableItem NumberOfEnergyWindows => _NumberOfEnergyWindows ?? (_NumberOfEnergyWindows = new DicomTableItem(5505041u, "Number of Energy Windows", "NumberOfEnergyWindows", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Tag (0054,0012). Every SQ entry in this file is built with counts 1, 1, the same as
            /// the single-valued scalar entries.
            /// </summary>
            public static DicomTableItem EnergyWindowInformationSequence => _EnergyWindowInformationSequence ?? (_EnergyWindowInformationSequence = new DicomTableItem(5505042u, "Energy Window Information Sequence", "EnergyWindowInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem EnergyWindowRangeSequence => _EnergyWindowRangeSequence ?? (_EnergyWindowRangeSequence = new DicomTableItem(5505043u, "Energy Window Range Sequence", "EnergyWindowRangeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// (0054,0014) and the next entry, (0054,0015), both use DS. Each getter records only
            /// its own element, so nothing here links the lower limit to the upper one or checks
            /// their order.
            /// </summary>
            public static DicomTableItem EnergyWindowLowerLimit => _EnergyWindowLowerLimit ?? (_EnergyWindowLowerLimit = new DicomTableItem(5505044u, "Energy Window Lower Limit", "EnergyWindowLowerLimit", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem EnergyWindowUpperLimit => _EnergyWindowUpperLimit ?? (_EnergyWindowUpperLimit = new DicomTableItem(5505045u, "Energy Window Upper Limit", "EnergyWindowUpperLimit", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505046 − 5505024 = 22 = 0x0016. The property, the backing field and the keyword
            /// string all share one spelling. Renaming one without the others would make the
            /// keyword differ from the property name.
            /// </summary>
            public static DicomTableItem RadiopharmaceuticalInformationSequence => _RadiopharmaceuticalInformationSequence ?? (_RadiopharmaceuticalInformationSequence = new DicomTableItem(5505046u, "Radiopharmaceutical Information Sequence", "RadiopharmaceuticalInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ResidualSyringeCounts => _ResidualSyringeCounts ?? (_ResidualSyringeCounts = new DicomTableItem(5505047u, "Residual Syringe Counts", "ResidualSyringeCounts", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505048 is element 0x0018 and uses SH. It is the last entry in the 0x0010 block
            /// before the detector block starts at 0x0020.
            /// </summary>
            public static DicomTableItem EnergyWindowName => _EnergyWindowName ?? (_EnergyWindowName = new DicomTableItem(5505048u, "Energy Window Name", "EnergyWindowName", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505056 − 5505024 = 32 = 0x0020. Its counts 1, −1 match the energy window vector,
            /// and the next line holds the paired count element.
            /// </summary>
            public static DicomTableItem DetectorVector => _DetectorVector ?? (_DetectorVector = new DicomTableItem(5505056u, "Detector Vector", "DetectorVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfDetectors => _NumberOfDetectors ?? (_NumberOfDetectors = new DicomTableItem(5505057u, "Number of Detectors", "NumberOfDetectors", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DetectorInformationSequence => _DetectorInformationSequence ?? (_DetectorInformationSequence = new DicomTableItem(5505058u, "Detector Information Sequence", "DetectorInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505072 − 5505024 = 48 = 0x0030. This opens a block whose elements run 0x0030,
            /// 0x0031, 0x0032, 0x0033, 0x0036, 0x0038 and 0x0039, so the gaps fall at 0x0034–0x0035
            /// and 0x0037.
            /// </summary>
            public static DicomTableItem PhaseVector => _PhaseVector ?? (_PhaseVector = new DicomTableItem(5505072u, "Phase Vector", "PhaseVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfPhases => _NumberOfPhases ?? (_NumberOfPhases = new DicomTableItem(5505073u, "Number of Phases", "NumberOfPhases", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PhaseInformationSequence => _PhaseInformationSequence ?? (_PhaseInformationSequence = new DicomTableItem(5505074u, "Phase Information Sequence", "PhaseInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfFramesInPhase => _NumberOfFramesInPhase ?? (_NumberOfFramesInPhase = new DicomTableItem(5505075u, "Number of Frames in Phase", "NumberOfFramesInPhase", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505078 − 5505024 = 54 = 0x0036. It uses IS, and so does PauseBetweenFrames at
            /// 0x0038, whereas the frame and phase counts in this block use US.
            /// </summary>
            public static DicomTableItem PhaseDelay => _PhaseDelay ?? (_PhaseDelay = new DicomTableItem(5505078u, "Phase Delay", "PhaseDelay", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PauseBetweenFrames => _PauseBetweenFrames ?? (_PauseBetweenFrames = new DicomTableItem(5505080u, "Pause Between Frames", "PauseBetweenFrames", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PhaseDescription => _PhaseDescription ?? (_PhaseDescription = new DicomTableItem(5505081u, "Phase Description", "PhaseDescription", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505104 − 5505024 = 80 = 0x0050. Elements 0x0040–0x004F have no entry between the
            /// phase and rotation blocks.
            /// </summary>
            public static DicomTableItem RotationVector => _RotationVector ?? (_RotationVector = new DicomTableItem(5505104u, "Rotation Vector", "RotationVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfRotations => _NumberOfRotations ?? (_NumberOfRotations = new DicomTableItem(5505105u, "Number of Rotations", "NumberOfRotations", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RotationInformationSequence => _RotationInformationSequence ?? (_RotationInformationSequence = new DicomTableItem(5505106u, "Rotation Information Sequence", "RotationInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfFramesInRotation => _NumberOfFramesInRotation ?? (_NumberOfFramesInRotation = new DicomTableItem(5505107u, "Number of Frames in Rotation", "NumberOfFramesInRotation", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Element 0x0060. The display string "R-R Interval Vector" keeps its hyphen, while the
            /// keyword "RRIntervalVector" removes it. The following count entry does the same.
            /// </summary>
            public static DicomTableItem RRIntervalVector => _RRIntervalVector ?? (_RRIntervalVector = new DicomTableItem(5505120u, "R-R Interval Vector", "RRIntervalVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfRRIntervals => _NumberOfRRIntervals ?? (_NumberOfRRIntervals = new DicomTableItem(5505121u, "Number of R-R Intervals", "NumberOfRRIntervals", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem GatedInformationSequence => _GatedInformationSequence ?? (_GatedInformationSequence = new DicomTableItem(5505122u, "Gated Information Sequence", "GatedInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505123 − 5505024 = 99 = 0x0063, directly after the gated sequence at 0x0062. Both
            /// are SQ with counts 1, 1.
            /// </summary>
            public static DicomTableItem DataInformationSequence => _DataInformationSequence ?? (_DataInformationSequence = new DicomTableItem(5505123u, "Data Information Sequence", "DataInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem TimeSlotVector => _TimeSlotVector ?? (_TimeSlotVector = new DicomTableItem(5505136u, "Time Slot Vector", "TimeSlotVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfTimeSlots => _NumberOfTimeSlots ?? (_NumberOfTimeSlots = new DicomTableItem(5505137u, "Number of Time Slots", "NumberOfTimeSlots", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem TimeSlotInformationSequence => _TimeSlotInformationSequence ?? (_TimeSlotInformationSequence = new DicomTableItem(5505138u, "Time Slot Information Sequence", "TimeSlotInformationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505139 − 5505024 = 115 = 0x0073. It uses DS, and it is the one time-slot entry in
            /// the 0x0070 block that is not US or SQ.
            /// </summary>
            public static DicomTableItem TimeSlotTime => _TimeSlotTime ?? (_TimeSlotTime = new DicomTableItem(5505139u, "Time Slot Time", "TimeSlotTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SliceVector => _SliceVector ?? (_SliceVector = new DicomTableItem(5505152u, "Slice Vector", "SliceVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfSlices => _NumberOfSlices ?? (_NumberOfSlices = new DicomTableItem(5505153u, "Number of Slices", "NumberOfSlices", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505168 − 5505024 = 144 = 0x0090. Unlike the other vectors, it has no Number of ...
            /// entry at the following element. The next tag jumps to 0x0100.
            /// </summary>
            public static DicomTableItem AngularViewVector => _AngularViewVector ?? (_AngularViewVector = new DicomTableItem(5505168u, "Angular View Vector", "AngularViewVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505280 − 5505024 = 256 = 0x0100, with its count element at 0x0101 on the next line.
            /// </summary>
            public static DicomTableItem TimeSliceVector => _TimeSliceVector ?? (_TimeSliceVector = new DicomTableItem(5505280u, "Time Slice Vector", "TimeSliceVector", DicomLib.VR.US, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfTimeSlices => _NumberOfTimeSlices ?? (_NumberOfTimeSlices = new DicomTableItem(5505281u, "Number of Time Slices", "NumberOfTimeSlices", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505536 − 5505024 = 512 = 0x0200. TypeOfDetectorMotion follows at 0x0202, not
            /// 0x0201.
            /// </summary>
            public static DicomTableItem StartAngle => _StartAngle ?? (_StartAngle = new DicomTableItem(5505536u, "Start Angle", "StartAngle", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem TypeOfDetectorMotion => _TypeOfDetectorMotion ?? (_TypeOfDetectorMotion = new DicomTableItem(5505538u, "Type of Detector Motion", "TypeOfDetectorMotion", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Element 0x0210. This is the only ...Vector entry in this file built with IS rather
            /// than US. Its count element at 0x0211 still uses US.
            /// </summary>
            public static DicomTableItem TriggerVector => _TriggerVector ?? (_TriggerVector = new DicomTableItem(5505552u, "Trigger Vector", "TriggerVector", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem NumberOfTriggersInPhase => _NumberOfTriggersInPhase ?? (_NumberOfTriggersInPhase = new DicomTableItem(5505553u, "Number of Triggers in Phase", "NumberOfTriggersInPhase", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505568 − 5505024 = 544 = 0x0220. The modifier sequence follows at 0x0222, again
            /// with the odd element skipped.
            /// </summary>
            public static DicomTableItem ViewCodeSequence => _ViewCodeSequence ?? (_ViewCodeSequence = new DicomTableItem(5505568u, "View Code Sequence", "ViewCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ViewModifierCodeSequence => _ViewModifierCodeSequence ?? (_ViewModifierCodeSequence = new DicomTableItem(5505570u, "View Modifier Code Sequence", "ViewModifierCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5505792 − 5505024 = 768 = 0x0300. This starts a run of even elements, 0x0300,
            /// 0x0302, 0x0304, 0x0306 and 0x0308. The last of these, EnergyWindowNumber, is the
            /// only US entry in the run.
            /// </summary>
            public static DicomTableItem RadionuclideCodeSequence => _RadionuclideCodeSequence ?? (_RadionuclideCodeSequence = new DicomTableItem(5505792u, "Radionuclide Code Sequence", "RadionuclideCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AdministrationRouteCodeSequence => _AdministrationRouteCodeSequence ?? (_AdministrationRouteCodeSequence = new DicomTableItem(5505794u, "Administration Route Code Sequence", "AdministrationRouteCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RadiopharmaceuticalCodeSequence => _RadiopharmaceuticalCodeSequence ?? (_RadiopharmaceuticalCodeSequence = new DicomTableItem(5505796u, "Radiopharmaceutical Code Sequence", "RadiopharmaceuticalCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem CalibrationDataSequence => _CalibrationDataSequence ?? (_CalibrationDataSequence = new DicomTableItem(5505798u, "Calibration Data Sequence", "CalibrationDataSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem EnergyWindowNumber => _EnergyWindowNumber ?? (_EnergyWindowNumber = new DicomTableItem(5505800u, "Energy Window Number", "EnergyWindowNumber", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5506048 − 5505024 = 1024 = 0x0400, built with SH like EnergyWindowName.
            /// </summary>
            public static DicomTableItem ImageID => _ImageID ?? (_ImageID = new DicomTableItem(5506048u, "Image ID", "ImageID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5506064 − 5505024 = 1040 = 0x0410. The three patient code sequences sit at 0x0410,
            /// 0x0412 and 0x0414.
            /// </summary>
            public static DicomTableItem PatientOrientationCodeSequence => _PatientOrientationCodeSequence ?? (_PatientOrientationCodeSequence = new DicomTableItem(5506064u, "Patient Orientation Code Sequence", "PatientOrientationCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PatientOrientationModifierCodeSequence => _PatientOrientationModifierCodeSequence ?? (_PatientOrientationModifierCodeSequence = new DicomTableItem(5506066u, "Patient Orientation Modifier Code Sequence", "PatientOrientationModifierCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PatientGantryRelationshipCodeSequence => _PatientGantryRelationshipCodeSequence ?? (_PatientGantryRelationshipCodeSequence = new DicomTableItem(5506068u, "Patient Gantry Relationship Code Sequence", "PatientGantryRelationshipCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5506304 − 5505024 = 1280 = 0x0500. The scan direction follows at 0x0501. Both use
            /// CS.
            /// </summary>
            public static DicomTableItem SliceProgressionDirection => _SliceProgressionDirection ?? (_SliceProgressionDirection = new DicomTableItem(5506304u, "Slice Progression Direction", "SliceProgressionDirection", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ScanProgressionDirection => _ScanProgressionDirection ?? (_ScanProgressionDirection = new DicomTableItem(5506305u, "Scan Progression Direction", "ScanProgressionDirection", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509120 − 5505024 = 4096 = 0x1000. This is the first entry in this file whose counts
            /// are 2, 2 rather than starting at 1. AxialMash and DetectorElementSize use 2, 2 as
            /// well.
            /// </summary>
            public static DicomTableItem SeriesType => _SeriesType ?? (_SeriesType = new DicomTableItem(5509120u, "Series Type", "SeriesType", DicomLib.VR.CS, 2, 2, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem Units => _Units ?? (_Units = new DicomTableItem(5509121u, "Units", "Units", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem CountsSource => _CountsSource ?? (_CountsSource = new DicomTableItem(5509122u, "Counts Source", "CountsSource", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Element 0x1004. Elements 0x1003 and 0x1005 are skipped, so SUVType on the next line
            /// is 0x1006.
            /// </summary>
            public static DicomTableItem ReprojectionMethod => _ReprojectionMethod ?? (_ReprojectionMethod = new DicomTableItem(5509124u, "Reprojection Method", "ReprojectionMethod", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SUVType => _SUVType ?? (_SUVType = new DicomTableItem(5509126u, "SUV Type", "SUVType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509376 − 5505024 = 4352 = 0x1100. The correction and reconstruction entries run
            /// from 0x1100 through 0x1105 with no gaps. They mix CS and LO.
            /// </summary>
            public static DicomTableItem RandomsCorrectionMethod => _RandomsCorrectionMethod ?? (_RandomsCorrectionMethod = new DicomTableItem(5509376u, "Randoms Correction Method", "RandomsCorrectionMethod", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AttenuationCorrectionMethod => _AttenuationCorrectionMethod ?? (_AttenuationCorrectionMethod = new DicomTableItem(5509377u, "Attenuation Correction Method", "AttenuationCorrectionMethod", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DecayCorrection => _DecayCorrection ?? (_DecayCorrection = new DicomTableItem(5509378u, "Decay Correction", "DecayCorrection", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReconstructionMethod => _ReconstructionMethod ?? (_ReconstructionMethod = new DicomTableItem(5509379u, "Reconstruction Method", "ReconstructionMethod", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DetectorLinesOfResponseUsed => _DetectorLinesOfResponseUsed ?? (_DetectorLinesOfResponseUsed = new DicomTableItem(5509380u, "Detector Lines of Response Used", "DetectorLinesOfResponseUsed", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ScatterCorrectionMethod => _ScatterCorrectionMethod ?? (_ScatterCorrectionMethod = new DicomTableItem(5509381u, "Scatter Correction Method", "ScatterCorrectionMethod", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AxialAcceptance => _AxialAcceptance ?? (_AxialAcceptance = new DicomTableItem(5509632u, "Axial Acceptance", "AxialAcceptance", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509633 − 5505024 = 4609 = 0x1201. It is built with IS and counts 2, 2, while
            /// TransverseMash at 0x1202 uses IS with 1, 1.
            /// </summary>
            public static DicomTableItem AxialMash => _AxialMash ?? (_AxialMash = new DicomTableItem(5509633u, "Axial Mash", "AxialMash", DicomLib.VR.IS, 2, 2, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem TransverseMash => _TransverseMash ?? (_TransverseMash = new DicomTableItem(5509634u, "Transverse Mash", "TransverseMash", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Element 0x1203 pairs DS with counts 2, 2. CoincidenceWindowWidth then jumps to
            /// 5509648, which is 0x1210.
            /// </summary>
            public static DicomTableItem DetectorElementSize => _DetectorElementSize ?? (_DetectorElementSize = new DicomTableItem(5509635u, "Detector Element Size", "DetectorElementSize", DicomLib.VR.DS, 2, 2, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem CoincidenceWindowWidth => _CoincidenceWindowWidth ?? (_CoincidenceWindowWidth = new DicomTableItem(5509648u, "Coincidence Window Width", "CoincidenceWindowWidth", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509664 − 5505024 = 4640 = 0x1220. This is a CS entry with counts 1, −1, so that
            /// pair is not limited to numeric VRs.
            /// </summary>
            public static DicomTableItem SecondaryCountsType => _SecondaryCountsType ?? (_SecondaryCountsType = new DicomTableItem(5509664u, "Secondary Counts Type", "SecondaryCountsType", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem FrameReferenceTime => _FrameReferenceTime ?? (_FrameReferenceTime = new DicomTableItem(5509888u, "Frame Reference Time", "FrameReferenceTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509904 − 5505024 = 4880 = 0x1310. The display string keeps "(Prompts)" with its
            /// parentheses, while the keyword removes the parentheses and the spaces.
            /// </summary>
            public static DicomTableItem PrimaryPromptsCountsAccumulated => _PrimaryPromptsCountsAccumulated ?? (_PrimaryPromptsCountsAccumulated = new DicomTableItem(5509904u, "Primary (Prompts) Counts Accumulated", "PrimaryPromptsCountsAccumulated", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Element 0x1311 uses IS with counts 1, −1, while the primary counts entry above uses
            /// IS with 1, 1.
            /// </summary>
            public static DicomTableItem SecondaryCountsAccumulated => _SecondaryCountsAccumulated ?? (_SecondaryCountsAccumulated = new DicomTableItem(5509905u, "Secondary Counts Accumulated", "SecondaryCountsAccumulated", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509920 − 5505024 = 4896 = 0x1320. The five correction factors occupy 0x1320 through
            /// 0x1324, and each uses DS with counts 1, 1.
            /// </summary>
            public static DicomTableItem SliceSensitivityFactor => _SliceSensitivityFactor ?? (_SliceSensitivityFactor = new DicomTableItem(5509920u, "Slice Sensitivity Factor", "SliceSensitivityFactor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DecayFactor => _DecayFactor ?? (_DecayFactor = new DicomTableItem(5509921u, "Decay Factor", "DecayFactor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DoseCalibrationFactor => _DoseCalibrationFactor ?? (_DoseCalibrationFactor = new DicomTableItem(5509922u, "Dose Calibration Factor", "DoseCalibrationFactor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ScatterFractionFactor => _ScatterFractionFactor ?? (_ScatterFractionFactor = new DicomTableItem(5509923u, "Scatter Fraction Factor", "ScatterFractionFactor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DeadTimeFactor => _DeadTimeFactor ?? (_DeadTimeFactor = new DicomTableItem(5509924u, "Dead Time Factor", "DeadTimeFactor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5509936 − 5505024 = 4912 = 0x1330. It uses US, like the other index entry at
            /// (0052,0036).
            /// </summary>
            public static DicomTableItem ImageIndex => _ImageIndex ?? (_ImageIndex = new DicomTableItem(5509936u, "Image Index", "ImageIndex", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 5510144 − 5505024 = 5120 = 0x1400, the last group 0x0054 tag in this file.
            /// DeadTimeCorrectionFlag follows at 0x1401.
            /// </summary>
            public static DicomTableItem CountsIncluded => _CountsIncluded ?? (_CountsIncluded = new DicomTableItem(5510144u, "Counts Included", "CountsIncluded", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DeadTimeCorrectionFlag => _DeadTimeCorrectionFlag ?? (_DeadTimeCorrectionFlag = new DicomTableItem(5510145u, "Dead Time Correction Flag", "DeadTimeCorrectionFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The group becomes 0x0060: 0x0060 × 65536 = 6291456, and adding element 0x3000
            /// (12288) gives 6303744.
            /// </summary>
            public static DicomTableItem HistogramSequence => _HistogramSequence ?? (_HistogramSequence = new DicomTableItem(6303744u, "Histogram Sequence", "HistogramSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem HistogramNumberOfBins => _HistogramNumberOfBins ?? (_HistogramNumberOfBins = new DicomTableItem(6303746u, "Histogram Number of Bins", "HistogramNumberOfBins", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// These two bin-value entries are the only ones here built with DicomLib.VR.US_SS. The
            /// bin count and bin width around them use plain US.
            /// </summary>
            public static DicomTableItem HistogramFirstBinValue => _HistogramFirstBinValue ?? (_HistogramFirstBinValue = new DicomTableItem(6303748u, "Histogram First Bin Value", "HistogramFirstBinValue", DicomLib.VR.US_SS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem HistogramLastBinValue => _HistogramLastBinValue ?? (_HistogramLastBinValue = new DicomTableItem(6303750u, "Histogram Last Bin Value", "HistogramLastBinValue", DicomLib.VR.US_SS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem HistogramBinWidth => _HistogramBinWidth ?? (_HistogramBinWidth = new DicomTableItem(6303752u, "Histogram Bin Width", "HistogramBinWidth", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem HistogramExplanation => _HistogramExplanation ?? (_HistogramExplanation = new DicomTableItem(6303760u, "Histogram Explanation", "HistogramExplanation", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 6303776 − 6291456 = 12320 = 0x3020. It is built with UL and counts 1, −1, the only
            /// UL entry in this file.
            /// </summary>
            public static DicomTableItem HistogramData => _HistogramData ?? (_HistogramData = new DicomTableItem(6303776u, "Histogram Data", "HistogramData", DicomLib.VR.UL, 1, -1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The group becomes 0x0062: 0x0062 × 65536 = 6422528, and adding element 0x0001 gives
            /// 6422529. The last three entries use elements 0x0001, 0x0002 and 0x0003.
            /// </summary>
            public static DicomTableItem SegmentationType => _SegmentationType ?? (_SegmentationType = new DicomTableItem(6422529u, "Segmentation Type", "SegmentationType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SegmentSequence => _SegmentSequence ?? (_SegmentSequence = new DicomTableItem(6422530u, "Segment Sequence", "SegmentSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 6422531 = 6422528 + 3, which is tag (0062,0003), the highest tag in this file and
            /// the end of the ascending run that begins at (0052,0033).
            /// </summary>
            public static DicomTableItem SegmentedPropertyCategoryCodeSequence => _SegmentedPropertyCategoryCodeSequence ?? (_SegmentedPropertyCategoryCodeSequence = new DicomTableItem(6422531u, "Segmented Property Category Code Sequence", "SegmentedPropertyCategoryCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
        }
    }
}
