/*
 * Supplies DicomTableItem descriptors for a run of DICOM data elements, fetched by keyword through
 * static properties that build each item on first read and cache it. Each property checks its
 * private backing field and, only while that field is null, constructs the item from an integer
 * tag, a display name, the keyword and a value representation from DicomLib.VR, then stores it so
 * later reads return that stored object. The integer tag packs group and element as group × 65536
 * + element, so 805831249 is 0x30080251, and the entries climb in tag order up to 0x300A00D0. No
 * property reads another, so they can be used in any order. The check and the assignment are not
 * locked, so two threads that both read an unset property at once may each construct an item, and
 * only the last one stored stays cached.
 */
namespace Welsario.Dicom.Lib.Utils
{
   internal partial class DicomLibGenerated
   {
      public static partial class ItemByKeyword
      {
         /// <summary>
         /// Backing field for the property below. It stays null until that property is first read,
         /// and every later entry repeats this pairing of one private field with one public
         /// property.
         /// </summary>
         private static DicomTableItem _TreatmentTime;
         /// <summary>
         /// If the field is set, ?? returns it. Otherwise the assignment in parentheses stores the
         /// new item and also evaluates to it, so a single expression both fills the cache and
         /// returns the result. The first read therefore builds one object and later reads build
         /// none. This is the only entry in group 0x3008: 0x3008 × 65536 = 805830656, and adding
         /// element 0x0251 (593) gives 805831249.
         /// </summary>
         public static DicomTableItem TreatmentTime => _TreatmentTime ?? (_TreatmentTime = new DicomTableItem(805831249, "Treatment Time", "TreatmentTime", DicomLib.VR.TM));

         private static DicomTableItem _RTPlanLabel;
         /// <summary>
         /// The group changes to 0x300A here, whose base is 0x300A × 65536 = 805961728. This entry
         /// adds element 2 to give 805961730, and subtracting that base from any later tag gives
         /// its element number.
         /// </summary>
         public static DicomTableItem RTPlanLabel => _RTPlanLabel ?? (_RTPlanLabel = new DicomTableItem(805961730, "RT Plan Label", "RTPlanLabel", DicomLib.VR.SH));

         private static DicomTableItem _RTPlanName;
         public static DicomTableItem RTPlanName => _RTPlanName ?? (_RTPlanName = new DicomTableItem(805961731, "RT Plan Name", "RTPlanName", DicomLib.VR.LO));

         private static DicomTableItem _RTPlanDescription;
         public static DicomTableItem RTPlanDescription => _RTPlanDescription ?? (_RTPlanDescription = new DicomTableItem(805961732, "RT Plan Description", "RTPlanDescription", DicomLib.VR.ST));

         private static DicomTableItem _RTPlanDate;
         /// <summary>
         /// Date and time are separate items at consecutive elements, 805961734 (0x0006, VR.DA) and
         /// 805961735 (0x0007, VR.TM). Element 0x0005 has no entry.
         /// </summary>
         public static DicomTableItem RTPlanDate => _RTPlanDate ?? (_RTPlanDate = new DicomTableItem(805961734, "RT Plan Date", "RTPlanDate", DicomLib.VR.DA));

         private static DicomTableItem _RTPlanTime;
         public static DicomTableItem RTPlanTime => _RTPlanTime ?? (_RTPlanTime = new DicomTableItem(805961735, "RT Plan Time", "RTPlanTime", DicomLib.VR.TM));

         private static DicomTableItem _TreatmentProtocols;
         /// <summary>
         /// Unlike the entries above, this call passes two extra integers, 1 and -1, to the
         /// constructor, while entries without them use the shorter constructor form.
         /// TreatmentSites and ImagingDeviceSpecificAcquisitionParameters pass the same 1, -1 pair,
         /// and all three use VR.LO.
         /// </summary>
         public static DicomTableItem TreatmentProtocols => _TreatmentProtocols ?? (_TreatmentProtocols = new DicomTableItem(805961737, "Treatment Protocols", "TreatmentProtocols", DicomLib.VR.LO, 1, -1));

         private static DicomTableItem _PlanIntent;
         public static DicomTableItem PlanIntent => _PlanIntent ?? (_PlanIntent = new DicomTableItem(805961738, "Plan Intent", "PlanIntent", DicomLib.VR.CS));

         private static DicomTableItem _TreatmentSites;
         public static DicomTableItem TreatmentSites => _TreatmentSites ?? (_TreatmentSites = new DicomTableItem(805961739, "Treatment Sites", "TreatmentSites", DicomLib.VR.LO, 1, -1));

         private static DicomTableItem _RTPlanGeometry;
         public static DicomTableItem RTPlanGeometry => _RTPlanGeometry ?? (_RTPlanGeometry = new DicomTableItem(805961740, "RT Plan Geometry", "RTPlanGeometry", DicomLib.VR.CS));

         private static DicomTableItem _PrescriptionDescription;
         /// <summary>
         /// Uses VR.ST, as RTPlanDescription does, while the name and label entries above use VR.LO
         /// and VR.SH. The VR is the only argument besides the tag and the two strings, so it alone
         /// marks the kind of text each item holds.
         /// </summary>
         public static DicomTableItem PrescriptionDescription => _PrescriptionDescription ?? (_PrescriptionDescription = new DicomTableItem(805961742, "Prescription Description", "PrescriptionDescription", DicomLib.VR.ST));

         private static DicomTableItem _DoseReferenceSequence;
         /// <summary>
         /// First entry with VR.SQ: 805961744 − 805961728 = 16 = 0x0010. The entries from
         /// DoseReferenceNumber through OrganAtRiskOverdoseVolumeFraction follow at elements 0x0012
         /// to 0x002D.
         /// </summary>
         public static DicomTableItem DoseReferenceSequence => _DoseReferenceSequence ?? (_DoseReferenceSequence = new DicomTableItem(805961744, "Dose Reference Sequence", "DoseReferenceSequence", DicomLib.VR.SQ));

         private static DicomTableItem _DoseReferenceNumber;
         public static DicomTableItem DoseReferenceNumber => _DoseReferenceNumber ?? (_DoseReferenceNumber = new DicomTableItem(805961746, "Dose Reference Number", "DoseReferenceNumber", DicomLib.VR.IS));

         private static DicomTableItem _DoseReferenceUID;
         /// <summary>
         /// VR.UI (unique identifier) appears only here. Its tag 805961747 is element 0x0013, right
         /// after DoseReferenceNumber at 0x0012.
         /// </summary>
         public static DicomTableItem DoseReferenceUID => _DoseReferenceUID ?? (_DoseReferenceUID = new DicomTableItem(805961747, "Dose Reference UID", "DoseReferenceUID", DicomLib.VR.UI));

         private static DicomTableItem _DoseReferenceStructureType;
         public static DicomTableItem DoseReferenceStructureType => _DoseReferenceStructureType ?? (_DoseReferenceStructureType = new DicomTableItem(805961748, "Dose Reference Structure Type", "DoseReferenceStructureType", DicomLib.VR.CS));

         private static DicomTableItem _NominalBeamEnergyUnit;
         public static DicomTableItem NominalBeamEnergyUnit => _NominalBeamEnergyUnit ?? (_NominalBeamEnergyUnit = new DicomTableItem(805961749, "Nominal Beam Energy Unit", "NominalBeamEnergyUnit", DicomLib.VR.CS));

         private static DicomTableItem _DoseReferenceDescription;
         public static DicomTableItem DoseReferenceDescription => _DoseReferenceDescription ?? (_DoseReferenceDescription = new DicomTableItem(805961750, "Dose Reference Description", "DoseReferenceDescription", DicomLib.VR.LO));

         private static DicomTableItem _DoseReferencePointCoordinates;
         /// <summary>
         /// Passes 3 and 3 as the extra pair, where the list entries pass 1 and -1.
         /// BeamDoseSpecificationPoint and BrachyApplicationSetupDoseSpecificationPoint pass the
         /// same 3, 3 pair, and all three use VR.DS. Tag 805961752 − 805961728 = 24 = 0x0018.
         /// </summary>
         public static DicomTableItem DoseReferencePointCoordinates => _DoseReferencePointCoordinates ?? (_DoseReferencePointCoordinates = new DicomTableItem(805961752, "Dose Reference Point Coordinates", "DoseReferencePointCoordinates", DicomLib.VR.DS, 3, 3));

         private static DicomTableItem _NominalPriorDose;
         public static DicomTableItem NominalPriorDose => _NominalPriorDose ?? (_NominalPriorDose = new DicomTableItem(805961754, "Nominal Prior Dose", "NominalPriorDose", DicomLib.VR.DS));

         private static DicomTableItem _DoseReferenceType;
         /// <summary>
         /// Tag 805961760 is element 0x0020. The elements skip from 0x001A to here, and the dose
         /// limit entries after it run from 0x0021 upward.
         /// </summary>
         public static DicomTableItem DoseReferenceType => _DoseReferenceType ?? (_DoseReferenceType = new DicomTableItem(805961760, "Dose Reference Type", "DoseReferenceType", DicomLib.VR.CS));

         private static DicomTableItem _ConstraintWeight;
         public static DicomTableItem ConstraintWeight => _ConstraintWeight ?? (_ConstraintWeight = new DicomTableItem(805961761, "Constraint Weight", "ConstraintWeight", DicomLib.VR.DS));

         private static DicomTableItem _DeliveryWarningDose;
         public static DicomTableItem DeliveryWarningDose => _DeliveryWarningDose ?? (_DeliveryWarningDose = new DicomTableItem(805961762, "Delivery Warning Dose", "DeliveryWarningDose", DicomLib.VR.DS));

         private static DicomTableItem _DeliveryMaximumDose;
         public static DicomTableItem DeliveryMaximumDose => _DeliveryMaximumDose ?? (_DeliveryMaximumDose = new DicomTableItem(805961763, "Delivery Maximum Dose", "DeliveryMaximumDose", DicomLib.VR.DS));

         private static DicomTableItem _TargetMinimumDose;
         public static DicomTableItem TargetMinimumDose => _TargetMinimumDose ?? (_TargetMinimumDose = new DicomTableItem(805961765, "Target Minimum Dose", "TargetMinimumDose", DicomLib.VR.DS));

         private static DicomTableItem _TargetPrescriptionDose;
         public static DicomTableItem TargetPrescriptionDose => _TargetPrescriptionDose ?? (_TargetPrescriptionDose = new DicomTableItem(805961766, "Target Prescription Dose", "TargetPrescriptionDose", DicomLib.VR.DS));

         private static DicomTableItem _TargetMaximumDose;
         public static DicomTableItem TargetMaximumDose => _TargetMaximumDose ?? (_TargetMaximumDose = new DicomTableItem(805961767, "Target Maximum Dose", "TargetMaximumDose", DicomLib.VR.DS));

         private static DicomTableItem _TargetUnderdoseVolumeFraction;
         public static DicomTableItem TargetUnderdoseVolumeFraction => _TargetUnderdoseVolumeFraction ?? (_TargetUnderdoseVolumeFraction = new DicomTableItem(805961768, "Target Underdose Volume Fraction", "TargetUnderdoseVolumeFraction", DicomLib.VR.DS));

         private static DicomTableItem _OrganAtRiskFullVolumeDose;
         /// <summary>
         /// Tag 805961770 is element 0x002A, so 0x0029 has no entry between
         /// TargetUnderdoseVolumeFraction (0x0028) and this one. The display name keeps its hyphen
         /// and lower-case "at", while the keyword drops the hyphen and capitalises each word, so
         /// the two strings are given separately and are not derived from each other.
         /// </summary>
         public static DicomTableItem OrganAtRiskFullVolumeDose => _OrganAtRiskFullVolumeDose ?? (_OrganAtRiskFullVolumeDose = new DicomTableItem(805961770, "Organ at Risk Full-volume Dose", "OrganAtRiskFullVolumeDose", DicomLib.VR.DS));

         private static DicomTableItem _OrganAtRiskLimitDose;
         public static DicomTableItem OrganAtRiskLimitDose => _OrganAtRiskLimitDose ?? (_OrganAtRiskLimitDose = new DicomTableItem(805961771, "Organ at Risk Limit Dose", "OrganAtRiskLimitDose", DicomLib.VR.DS));

         private static DicomTableItem _OrganAtRiskMaximumDose;
         public static DicomTableItem OrganAtRiskMaximumDose => _OrganAtRiskMaximumDose ?? (_OrganAtRiskMaximumDose = new DicomTableItem(805961772, "Organ at Risk Maximum Dose", "OrganAtRiskMaximumDose", DicomLib.VR.DS));

         private static DicomTableItem _OrganAtRiskOverdoseVolumeFraction;
         public static DicomTableItem OrganAtRiskOverdoseVolumeFraction => _OrganAtRiskOverdoseVolumeFraction ?? (_OrganAtRiskOverdoseVolumeFraction = new DicomTableItem(805961773, "Organ at Risk Overdose Volume Fraction", "OrganAtRiskOverdoseVolumeFraction", DicomLib.VR.DS));

         private static DicomTableItem _ToleranceTableSequence;
         /// <summary>
         /// Second sequence entry: 805961792 − 805961728 = 64 = 0x0040. The tolerance entries that
         /// follow sit at elements 0x0042 to 0x0053.
         /// </summary>
         public static DicomTableItem ToleranceTableSequence => _ToleranceTableSequence ?? (_ToleranceTableSequence = new DicomTableItem(805961792, "Tolerance Table Sequence", "ToleranceTableSequence", DicomLib.VR.SQ));

         private static DicomTableItem _ToleranceTableNumber;
         public static DicomTableItem ToleranceTableNumber => _ToleranceTableNumber ?? (_ToleranceTableNumber = new DicomTableItem(805961794, "Tolerance Table Number", "ToleranceTableNumber", DicomLib.VR.IS));

         private static DicomTableItem _ToleranceTableLabel;
         public static DicomTableItem ToleranceTableLabel => _ToleranceTableLabel ?? (_ToleranceTableLabel = new DicomTableItem(805961795, "Tolerance Table Label", "ToleranceTableLabel", DicomLib.VR.SH));

         private static DicomTableItem _GantryAngleTolerance;
         public static DicomTableItem GantryAngleTolerance => _GantryAngleTolerance ?? (_GantryAngleTolerance = new DicomTableItem(805961796, "Gantry Angle Tolerance", "GantryAngleTolerance", DicomLib.VR.DS));

         private static DicomTableItem _BeamLimitingDeviceAngleTolerance;
         public static DicomTableItem BeamLimitingDeviceAngleTolerance => _BeamLimitingDeviceAngleTolerance ?? (_BeamLimitingDeviceAngleTolerance = new DicomTableItem(805961798, "Beam Limiting Device Angle Tolerance", "BeamLimitingDeviceAngleTolerance", DicomLib.VR.DS));

         private static DicomTableItem _BeamLimitingDeviceToleranceSequence;
         public static DicomTableItem BeamLimitingDeviceToleranceSequence => _BeamLimitingDeviceToleranceSequence ?? (_BeamLimitingDeviceToleranceSequence = new DicomTableItem(805961800, "Beam Limiting Device Tolerance Sequence", "BeamLimitingDeviceToleranceSequence", DicomLib.VR.SQ));

         private static DicomTableItem _BeamLimitingDevicePositionTolerance;
         public static DicomTableItem BeamLimitingDevicePositionTolerance => _BeamLimitingDevicePositionTolerance ?? (_BeamLimitingDevicePositionTolerance = new DicomTableItem(805961802, "Beam Limiting Device Position Tolerance", "BeamLimitingDevicePositionTolerance", DicomLib.VR.DS));

         private static DicomTableItem _SnoutPositionTolerance;
         /// <summary>
         /// Uses VR.FD (binary double) while most tolerance entries around it use VR.DS (decimal
         /// string). TableTopPitchAngleTolerance and TableTopRollAngleTolerance are the other FD
         /// entries in this tolerance block.
         /// </summary>
         public static DicomTableItem SnoutPositionTolerance => _SnoutPositionTolerance ?? (_SnoutPositionTolerance = new DicomTableItem(805961803, "Snout Position Tolerance", "SnoutPositionTolerance", DicomLib.VR.FD));

         private static DicomTableItem _PatientSupportAngleTolerance;
         public static DicomTableItem PatientSupportAngleTolerance => _PatientSupportAngleTolerance ?? (_PatientSupportAngleTolerance = new DicomTableItem(805961804, "Patient Support Angle Tolerance", "PatientSupportAngleTolerance", DicomLib.VR.DS));

         private static DicomTableItem _TableTopEccentricAngleTolerance;
         public static DicomTableItem TableTopEccentricAngleTolerance => _TableTopEccentricAngleTolerance ?? (_TableTopEccentricAngleTolerance = new DicomTableItem(805961806, "Table Top Eccentric Angle Tolerance", "TableTopEccentricAngleTolerance", DicomLib.VR.DS));

         private static DicomTableItem _TableTopPitchAngleTolerance;
         /// <summary>
         /// Pitch (805961807, 0x004F) and roll (805961808, 0x0050) use FD, while eccentric angle
         /// just before them and the three position tolerances after them use DS. Changing a VR
         /// here changes only what is passed to that one item.
         /// </summary>
         public static DicomTableItem TableTopPitchAngleTolerance => _TableTopPitchAngleTolerance ?? (_TableTopPitchAngleTolerance = new DicomTableItem(805961807, "Table Top Pitch Angle Tolerance", "TableTopPitchAngleTolerance", DicomLib.VR.FD));

         private static DicomTableItem _TableTopRollAngleTolerance;
         public static DicomTableItem TableTopRollAngleTolerance => _TableTopRollAngleTolerance ?? (_TableTopRollAngleTolerance = new DicomTableItem(805961808, "Table Top Roll Angle Tolerance", "TableTopRollAngleTolerance", DicomLib.VR.FD));

         private static DicomTableItem _TableTopVerticalPositionTolerance;
         public static DicomTableItem TableTopVerticalPositionTolerance => _TableTopVerticalPositionTolerance ?? (_TableTopVerticalPositionTolerance = new DicomTableItem(805961809, "Table Top Vertical Position Tolerance", "TableTopVerticalPositionTolerance", DicomLib.VR.DS));

         private static DicomTableItem _TableTopLongitudinalPositionTolerance;
         public static DicomTableItem TableTopLongitudinalPositionTolerance => _TableTopLongitudinalPositionTolerance ?? (_TableTopLongitudinalPositionTolerance = new DicomTableItem(805961810, "Table Top Longitudinal Position Tolerance", "TableTopLongitudinalPositionTolerance", DicomLib.VR.DS));

         private static DicomTableItem _TableTopLateralPositionTolerance;
         public static DicomTableItem TableTopLateralPositionTolerance => _TableTopLateralPositionTolerance ?? (_TableTopLateralPositionTolerance = new DicomTableItem(805961811, "Table Top Lateral Position Tolerance", "TableTopLateralPositionTolerance", DicomLib.VR.DS));

         private static DicomTableItem _RTPlanRelationship;
         /// <summary>
         /// Tag 805961813 is element 0x0055, the last entry before the next sequence at 0x0070.
         /// </summary>
         public static DicomTableItem RTPlanRelationship => _RTPlanRelationship ?? (_RTPlanRelationship = new DicomTableItem(805961813, "RT Plan Relationship", "RTPlanRelationship", DicomLib.VR.CS));

         private static DicomTableItem _FractionGroupSequence;
         /// <summary>
         /// Sequence at 805961840 − 805961728 = 112 = 0x0070. The fraction entries after it run
         /// from 0x0071 to 0x007B.
         /// </summary>
         public static DicomTableItem FractionGroupSequence => _FractionGroupSequence ?? (_FractionGroupSequence = new DicomTableItem(805961840, "Fraction Group Sequence", "FractionGroupSequence", DicomLib.VR.SQ));

         private static DicomTableItem _FractionGroupNumber;
         public static DicomTableItem FractionGroupNumber => _FractionGroupNumber ?? (_FractionGroupNumber = new DicomTableItem(805961841, "Fraction Group Number", "FractionGroupNumber", DicomLib.VR.IS));

         private static DicomTableItem _FractionGroupDescription;
         public static DicomTableItem FractionGroupDescription => _FractionGroupDescription ?? (_FractionGroupDescription = new DicomTableItem(805961842, "Fraction Group Description", "FractionGroupDescription", DicomLib.VR.LO));

         private static DicomTableItem _NumberOfFractionsPlanned;
         public static DicomTableItem NumberOfFractionsPlanned => _NumberOfFractionsPlanned ?? (_NumberOfFractionsPlanned = new DicomTableItem(805961848, "Number of Fractions Planned", "NumberOfFractionsPlanned", DicomLib.VR.IS));

         private static DicomTableItem _NumberOfFractionPatternDigitsPerDay;
         /// <summary>
         /// Elements 0x0079 and 0x007A (805961849 and 805961850) come right after
         /// NumberOfFractionsPlanned at 0x0078. All three are VR.IS, the integer-as-text
         /// representation that every "Number of" entry in this file uses.
         /// </summary>
         public static DicomTableItem NumberOfFractionPatternDigitsPerDay => _NumberOfFractionPatternDigitsPerDay ?? (_NumberOfFractionPatternDigitsPerDay = new DicomTableItem(805961849, "Number of Fraction Pattern Digits Per Day", "NumberOfFractionPatternDigitsPerDay", DicomLib.VR.IS));

         private static DicomTableItem _RepeatFractionCycleLength;
         public static DicomTableItem RepeatFractionCycleLength => _RepeatFractionCycleLength ?? (_RepeatFractionCycleLength = new DicomTableItem(805961850, "Repeat Fraction Cycle Length", "RepeatFractionCycleLength", DicomLib.VR.IS));

         private static DicomTableItem _FractionPattern;
         /// <summary>
         /// VR.LT is used only here. Its tag 805961851 is element 0x007B.
         /// </summary>
         public static DicomTableItem FractionPattern => _FractionPattern ?? (_FractionPattern = new DicomTableItem(805961851, "Fraction Pattern", "FractionPattern", DicomLib.VR.LT));

         private static DicomTableItem _NumberOfBeams;
         /// <summary>
         /// Tag 805961856 − 805961728 = 128 = 0x0080, the start of the beam dose entries.
         /// </summary>
         public static DicomTableItem NumberOfBeams => _NumberOfBeams ?? (_NumberOfBeams = new DicomTableItem(805961856, "Number of Beams", "NumberOfBeams", DicomLib.VR.IS));

         private static DicomTableItem _BeamDoseSpecificationPoint;
         /// <summary>
         /// Another 3, 3 pair with VR.DS, matching DoseReferencePointCoordinates. Element 0x0082.
         /// </summary>
         public static DicomTableItem BeamDoseSpecificationPoint => _BeamDoseSpecificationPoint ?? (_BeamDoseSpecificationPoint = new DicomTableItem(805961858, "Beam Dose Specification Point", "BeamDoseSpecificationPoint", DicomLib.VR.DS, 3, 3));

         private static DicomTableItem _BeamDose;
         public static DicomTableItem BeamDose => _BeamDose ?? (_BeamDose = new DicomTableItem(805961860, "Beam Dose", "BeamDose", DicomLib.VR.DS));

         private static DicomTableItem _BeamMeterset;
         public static DicomTableItem BeamMeterset => _BeamMeterset ?? (_BeamMeterset = new DicomTableItem(805961862, "Beam Meterset", "BeamMeterset", DicomLib.VR.DS));

         private static DicomTableItem _BeamDosePointDepth;
         /// <summary>
         /// Depth, equivalent depth and SSD use VR.FD at elements 0x0088, 0x0089 and 0x008A. The
         /// "Average" versions repeat the same three FD entries at 0x008D to 0x008F.
         /// </summary>
         public static DicomTableItem BeamDosePointDepth => _BeamDosePointDepth ?? (_BeamDosePointDepth = new DicomTableItem(805961864, "Beam Dose Point Depth", "BeamDosePointDepth", DicomLib.VR.FD));

         private static DicomTableItem _BeamDosePointEquivalentDepth;
         public static DicomTableItem BeamDosePointEquivalentDepth => _BeamDosePointEquivalentDepth ?? (_BeamDosePointEquivalentDepth = new DicomTableItem(805961865, "Beam Dose Point Equivalent Depth", "BeamDosePointEquivalentDepth", DicomLib.VR.FD));

         private static DicomTableItem _BeamDosePointSSD;
         public static DicomTableItem BeamDosePointSSD => _BeamDosePointSSD ?? (_BeamDosePointSSD = new DicomTableItem(805961866, "Beam Dose Point SSD", "BeamDosePointSSD", DicomLib.VR.FD));

         private static DicomTableItem _BeamDoseMeaning;
         public static DicomTableItem BeamDoseMeaning => _BeamDoseMeaning ?? (_BeamDoseMeaning = new DicomTableItem(805961867, "Beam Dose Meaning", "BeamDoseMeaning", DicomLib.VR.CS));

         private static DicomTableItem _BeamDoseVerificationControlPointSequence;
         /// <summary>
         /// A VR.SQ entry placed between the FD entries, at 805961868 = element 0x008C, right after
         /// BeamDoseMeaning (CS, 0x008B).
         /// </summary>
         public static DicomTableItem BeamDoseVerificationControlPointSequence => _BeamDoseVerificationControlPointSequence ?? (_BeamDoseVerificationControlPointSequence = new DicomTableItem(805961868, "Beam Dose Verification Control Point Sequence", "BeamDoseVerificationControlPointSequence", DicomLib.VR.SQ));

         private static DicomTableItem _AverageBeamDosePointDepth;
         public static DicomTableItem AverageBeamDosePointDepth => _AverageBeamDosePointDepth ?? (_AverageBeamDosePointDepth = new DicomTableItem(805961869, "Average Beam Dose Point Depth", "AverageBeamDosePointDepth", DicomLib.VR.FD));

         private static DicomTableItem _AverageBeamDosePointEquivalentDepth;
         public static DicomTableItem AverageBeamDosePointEquivalentDepth => _AverageBeamDosePointEquivalentDepth ?? (_AverageBeamDosePointEquivalentDepth = new DicomTableItem(805961870, "Average Beam Dose Point Equivalent Depth", "AverageBeamDosePointEquivalentDepth", DicomLib.VR.FD));

         private static DicomTableItem _AverageBeamDosePointSSD;
         public static DicomTableItem AverageBeamDosePointSSD => _AverageBeamDosePointSSD ?? (_AverageBeamDosePointSSD = new DicomTableItem(805961871, "Average Beam Dose Point SSD", "AverageBeamDosePointSSD", DicomLib.VR.FD));

         private static DicomTableItem _NumberOfBrachyApplicationSetups;
         /// <summary>
         /// Tag 805961888 − 805961728 = 160 = 0x00A0. The brachy entries continue at 0x00A2 and
         /// 0x00A4.
         /// </summary>
         public static DicomTableItem NumberOfBrachyApplicationSetups => _NumberOfBrachyApplicationSetups ?? (_NumberOfBrachyApplicationSetups = new DicomTableItem(805961888, "Number of Brachy Application Setups", "NumberOfBrachyApplicationSetups", DicomLib.VR.IS));

         private static DicomTableItem _BrachyApplicationSetupDoseSpecificationPoint;
         /// <summary>
         /// The last entry with the 3, 3 pair, at element 0x00A2.
         /// </summary>
         public static DicomTableItem BrachyApplicationSetupDoseSpecificationPoint => _BrachyApplicationSetupDoseSpecificationPoint ?? (_BrachyApplicationSetupDoseSpecificationPoint = new DicomTableItem(805961890, "Brachy Application Setup Dose Specification Point", "BrachyApplicationSetupDoseSpecificationPoint", DicomLib.VR.DS, 3, 3));

         private static DicomTableItem _BrachyApplicationSetupDose;
         public static DicomTableItem BrachyApplicationSetupDose => _BrachyApplicationSetupDose ?? (_BrachyApplicationSetupDose = new DicomTableItem(805961892, "Brachy Application Setup Dose", "BrachyApplicationSetupDose", DicomLib.VR.DS));

         private static DicomTableItem _BeamSequence;
         /// <summary>
         /// Sequence at 805961904 − 805961728 = 176 = 0x00B0. The machine and beam limiting device
         /// entries after it fill elements 0x00B2 to 0x00BE.
         /// </summary>
         public static DicomTableItem BeamSequence => _BeamSequence ?? (_BeamSequence = new DicomTableItem(805961904, "Beam Sequence", "BeamSequence", DicomLib.VR.SQ));

         private static DicomTableItem _TreatmentMachineName;
         public static DicomTableItem TreatmentMachineName => _TreatmentMachineName ?? (_TreatmentMachineName = new DicomTableItem(805961906, "Treatment Machine Name", "TreatmentMachineName", DicomLib.VR.SH));

         private static DicomTableItem _PrimaryDosimeterUnit;
         public static DicomTableItem PrimaryDosimeterUnit => _PrimaryDosimeterUnit ?? (_PrimaryDosimeterUnit = new DicomTableItem(805961907, "Primary Dosimeter Unit", "PrimaryDosimeterUnit", DicomLib.VR.CS));

         private static DicomTableItem _SourceAxisDistance;
         /// <summary>
         /// The display name keeps the hyphen in "Source-Axis", while the keyword drops it. Tag
         /// 805961908 is element 0x00B4.
         /// </summary>
         public static DicomTableItem SourceAxisDistance => _SourceAxisDistance ?? (_SourceAxisDistance = new DicomTableItem(805961908, "Source-Axis Distance", "SourceAxisDistance", DicomLib.VR.DS));

         private static DicomTableItem _BeamLimitingDeviceSequence;
         /// <summary>
         /// Nested sequence entry at 805961910 = element 0x00B6. The device type and distance
         /// entries after it sit at 0x00B8, 0x00BA and 0x00BB.
         /// </summary>
         public static DicomTableItem BeamLimitingDeviceSequence => _BeamLimitingDeviceSequence ?? (_BeamLimitingDeviceSequence = new DicomTableItem(805961910, "Beam Limiting Device Sequence", "BeamLimitingDeviceSequence", DicomLib.VR.SQ));

         private static DicomTableItem _RTBeamLimitingDeviceType;
         public static DicomTableItem RTBeamLimitingDeviceType => _RTBeamLimitingDeviceType ?? (_RTBeamLimitingDeviceType = new DicomTableItem(805961912, "RT Beam Limiting Device Type", "RTBeamLimitingDeviceType", DicomLib.VR.CS));

         private static DicomTableItem _SourceToBeamLimitingDeviceDistance;
         public static DicomTableItem SourceToBeamLimitingDeviceDistance => _SourceToBeamLimitingDeviceDistance ?? (_SourceToBeamLimitingDeviceDistance = new DicomTableItem(805961914, "Source to Beam Limiting Device Distance", "SourceToBeamLimitingDeviceDistance", DicomLib.VR.DS));

         private static DicomTableItem _IsocenterToBeamLimitingDeviceDistance;
         /// <summary>
         /// The only FD entry among the device entries, which otherwise use CS, DS and IS. Element
         /// 0x00BB directly follows SourceToBeamLimitingDeviceDistance at 0x00BA.
         /// </summary>
         public static DicomTableItem IsocenterToBeamLimitingDeviceDistance => _IsocenterToBeamLimitingDeviceDistance ?? (_IsocenterToBeamLimitingDeviceDistance = new DicomTableItem(805961915, "Isocenter to Beam Limiting Device Distance", "IsocenterToBeamLimitingDeviceDistance", DicomLib.VR.FD));

         private static DicomTableItem _NumberOfLeafJawPairs;
         /// <summary>
         /// The display name contains "Leaf/Jaw", but the keyword drops the slash and capitalises
         /// both words, so a keyword search must use NumberOfLeafJawPairs and not the display name.
         /// Element 0x00BC.
         /// </summary>
         public static DicomTableItem NumberOfLeafJawPairs => _NumberOfLeafJawPairs ?? (_NumberOfLeafJawPairs = new DicomTableItem(805961916, "Number of Leaf/Jaw Pairs", "NumberOfLeafJawPairs", DicomLib.VR.IS));

         private static DicomTableItem _LeafPositionBoundaries;
         /// <summary>
         /// The only entry that passes 3 and -1 as the extra pair, unlike the 1, -1 list entries
         /// and the 3, 3 point entries. Tag 805961918 − 805961728 = 190 = 0x00BE.
         /// </summary>
         public static DicomTableItem LeafPositionBoundaries => _LeafPositionBoundaries ?? (_LeafPositionBoundaries = new DicomTableItem(805961918, "Leaf Position Boundaries", "LeafPositionBoundaries", DicomLib.VR.DS, 3, -1));

         private static DicomTableItem _BeamNumber;
         /// <summary>
         /// Tag 805961920 = element 0x00C0, the start of the per-beam entries that run up to
         /// 0x00CE.
         /// </summary>
         public static DicomTableItem BeamNumber => _BeamNumber ?? (_BeamNumber = new DicomTableItem(805961920, "Beam Number", "BeamNumber", DicomLib.VR.IS));

         private static DicomTableItem _BeamName;
         public static DicomTableItem BeamName => _BeamName ?? (_BeamName = new DicomTableItem(805961922, "Beam Name", "BeamName", DicomLib.VR.LO));

         private static DicomTableItem _BeamDescription;
         public static DicomTableItem BeamDescription => _BeamDescription ?? (_BeamDescription = new DicomTableItem(805961923, "Beam Description", "BeamDescription", DicomLib.VR.ST));

         private static DicomTableItem _BeamType;
         public static DicomTableItem BeamType => _BeamType ?? (_BeamType = new DicomTableItem(805961924, "Beam Type", "BeamType", DicomLib.VR.CS));

         private static DicomTableItem _BeamDeliveryDurationLimit;
         /// <summary>
         /// The only VR.FL (single-precision float) entry here. Its tag 805961925 is element
         /// 0x00C5, between BeamType (0x00C4) and RadiationType (0x00C6).
         /// </summary>
         public static DicomTableItem BeamDeliveryDurationLimit => _BeamDeliveryDurationLimit ?? (_BeamDeliveryDurationLimit = new DicomTableItem(805961925, "Beam Delivery Duration Limit", "BeamDeliveryDurationLimit", DicomLib.VR.FL));

         private static DicomTableItem _RadiationType;
         public static DicomTableItem RadiationType => _RadiationType ?? (_RadiationType = new DicomTableItem(805961926, "Radiation Type", "RadiationType", DicomLib.VR.CS));

         private static DicomTableItem _HighDoseTechniqueType;
         /// <summary>
         /// The hyphen in "High-Dose" stays in the display name but not in the keyword. Element
         /// 0x00C7.
         /// </summary>
         public static DicomTableItem HighDoseTechniqueType => _HighDoseTechniqueType ?? (_HighDoseTechniqueType = new DicomTableItem(805961927, "High-Dose Technique Type", "HighDoseTechniqueType", DicomLib.VR.CS));

         private static DicomTableItem _ReferenceImageNumber;
         public static DicomTableItem ReferenceImageNumber => _ReferenceImageNumber ?? (_ReferenceImageNumber = new DicomTableItem(805961928, "Reference Image Number", "ReferenceImageNumber", DicomLib.VR.IS));

         private static DicomTableItem _PlannedVerificationImageSequence;
         /// <summary>
         /// Sequence entry at 805961930 = element 0x00CA, after ReferenceImageNumber at 0x00C8.
         /// </summary>
         public static DicomTableItem PlannedVerificationImageSequence => _PlannedVerificationImageSequence ?? (_PlannedVerificationImageSequence = new DicomTableItem(805961930, "Planned Verification Image Sequence", "PlannedVerificationImageSequence", DicomLib.VR.SQ));

         private static DicomTableItem _ImagingDeviceSpecificAcquisitionParameters;
         /// <summary>
         /// The third LO entry with the 1, -1 pair, after TreatmentProtocols and TreatmentSites.
         /// Element 0x00CC.
         /// </summary>
         public static DicomTableItem ImagingDeviceSpecificAcquisitionParameters => _ImagingDeviceSpecificAcquisitionParameters ?? (_ImagingDeviceSpecificAcquisitionParameters = new DicomTableItem(805961932, "Imaging Device-Specific Acquisition Parameters", "ImagingDeviceSpecificAcquisitionParameters", DicomLib.VR.LO, 1, -1));

         private static DicomTableItem _TreatmentDeliveryType;
         /// <summary>
         /// Tag 805961934 = element 0x00CE, two elements before the final entry.
         /// </summary>
         public static DicomTableItem TreatmentDeliveryType => _TreatmentDeliveryType ?? (_TreatmentDeliveryType = new DicomTableItem(805961934, "Treatment Delivery Type", "TreatmentDeliveryType", DicomLib.VR.CS));

         private static DicomTableItem _NumberOfWedges;
         /// <summary>
         /// Tag 805961936 − 805961728 = 208 = 0x00D0, so 0x300A00D0 is the highest tag here and
         /// closes the ascending run that began at 0x30080251.
         /// </summary>
         public static DicomTableItem NumberOfWedges => _NumberOfWedges ?? (_NumberOfWedges = new DicomTableItem(805961936, "Number of Wedges", "NumberOfWedges", DicomLib.VR.IS));
      }
   }
}
