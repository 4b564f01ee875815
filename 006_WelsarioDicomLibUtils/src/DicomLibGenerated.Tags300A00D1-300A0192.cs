/*
 * Exposes a fixed block of DICOM data-dictionary entries as static properties. Each property
 * returns a DicomTableItem built from a packed tag number, a display name, a keyword, a value
 * representation, two counts and a mask. On first read, a property builds its item and stores it
 * in a field named like the property with a leading underscore. Later reads return that stored
 * instance, so an entry that is never read is never built. The properties do not reference one
 * another and can be read in any order. Entries are listed in ascending tag order, from the first
 * tag in the path's range to the last.
 */
using Welsario.Dicom.Lib;
using System;
using static Welsario.Dicom.Lib.DicomLib;
using static Welsario.Dicom.Lib.DicomTableItem;

namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The first argument packs the tag with the group number in the high 16 bits and the
            /// element number in the low 16. For example, 805961937 is 0x300A00D1, which is group
            /// 300A, element 00D1, the lower bound in the file name. The ?? operator returns the
            /// stored field when it is set. Otherwise the assignment inside the parentheses stores
            /// the new item, and that same value becomes the property's result. SQ marks a sequence
            /// attribute, whose value holds nested items rather than text.
            /// </summary>
            public static DicomTableItem WedgeSequence => _WedgeSequence ?? (_WedgeSequence = new DicomTableItem(805961937u, "Wedge Sequence", "WedgeSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// IS is the DICOM integer-string representation, so values of this attribute are
            /// stored as decimal digits in text. This descriptor only records that fact and does
            /// not convert anything. The pair 1, 1 after the VR lines up with a value multiplicity
            /// of exactly one, and it is the pair used by most entries here.
            /// </summary>
            public static DicomTableItem WedgeNumber => _WedgeNumber ?? (_WedgeNumber = new DicomTableItem(805961938u, "Wedge Number", "WedgeNumber", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem WedgeType => _WedgeType ?? (_WedgeType = new DicomTableItem(805961939u, "Wedge Type", "WedgeType", VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// SH is the short-string representation, limited to 16 characters by the DICOM
            /// standard. The LO entries further down allow up to 64 characters. Which one is chosen
            /// here decides how long an identifier the attribute may legally hold.
            /// </summary>
            public static DicomTableItem WedgeID => _WedgeID ?? (_WedgeID = new DicomTableItem(805961940u, "Wedge ID", "WedgeID", VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem WedgeAngle => _WedgeAngle ?? (_WedgeAngle = new DicomTableItem(805961941u, "Wedge Angle", "WedgeAngle", VR.IS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// DS is the decimal-string representation, so the factor is kept as text such as
            /// "0.75" rather than as a binary number. Code that reads the value must parse it, and
            /// the representation that decides this is the one stored here.
            /// </summary>
            public static DicomTableItem WedgeFactor => _WedgeFactor ?? (_WedgeFactor = new DicomTableItem(805961942u, "Wedge Factor", "WedgeFactor", VR.DS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The display name keeps the hyphen in "Water-Equivalent", but the keyword and the
            /// property name drop it. Removing the spaces from the name gives
            /// "TotalWedgeTrayWater-EquivalentThickness", which is not the keyword. Each entry
            /// therefore carries both strings explicitly. FL is a binary 32-bit float, unlike the
            /// text-based DS.
            /// </summary>
            public static DicomTableItem TotalWedgeTrayWaterEquivalentThickness => _TotalWedgeTrayWaterEquivalentThickness ?? (_TotalWedgeTrayWaterEquivalentThickness = new DicomTableItem(805961943u, "Total Wedge Tray Water-Equivalent Thickness", "TotalWedgeTrayWaterEquivalentThickness", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem WedgeOrientation => _WedgeOrientation ?? (_WedgeOrientation = new DicomTableItem(805961944u, "Wedge Orientation", "WedgeOrientation", VR.DS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// "Isocenter to Wedge Tray Distance" becomes "IsocenterToWedgeTrayDistance", with the
            /// lower-case joining word capitalised in the keyword. This is another case where the
            /// keyword cannot be produced by simply stripping spaces from the display name.
            /// </summary>
            public static DicomTableItem IsocenterToWedgeTrayDistance => _IsocenterToWedgeTrayDistance ?? (_IsocenterToWedgeTrayDistance = new DicomTableItem(805961945u, "Isocenter to Wedge Tray Distance", "IsocenterToWedgeTrayDistance", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SourceToWedgeTrayDistance => _SourceToWedgeTrayDistance ?? (_SourceToWedgeTrayDistance = new DicomTableItem(805961946u, "Source to Wedge Tray Distance", "SourceToWedgeTrayDistance", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem WedgeThinEdgePosition => _WedgeThinEdgePosition ?? (_WedgeThinEdgePosition = new DicomTableItem(805961947u, "Wedge Thin Edge Position", "WedgeThinEdgePosition", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BolusID => _BolusID ?? (_BolusID = new DicomTableItem(805961948u, "Bolus ID", "BolusID", VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BolusDescription => _BolusDescription ?? (_BolusDescription = new DicomTableItem(805961949u, "Bolus Description", "BolusDescription", VR.ST, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Tags in this file are not contiguous. This entry is 805961950 and the next is
            /// 805961952, so no entry exists for 805961951. Code that steps through tag numbers
            /// must expect gaps rather than a property for every value.
            /// </summary>
            public static DicomTableItem EffectiveWedgeAngle => _EffectiveWedgeAngle ?? (_EffectiveWedgeAngle = new DicomTableItem(805961950u, "Effective Wedge Angle", "EffectiveWedgeAngle", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem NumberOfCompensators => _NumberOfCompensators ?? (_NumberOfCompensators = new DicomTableItem(805961952u, "Number of Compensators", "NumberOfCompensators", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem MaterialID => _MaterialID ?? (_MaterialID = new DicomTableItem(805961953u, "Material ID", "MaterialID", VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TotalCompensatorTrayFactor => _TotalCompensatorTrayFactor ?? (_TotalCompensatorTrayFactor = new DicomTableItem(805961954u, "Total Compensator Tray Factor", "TotalCompensatorTrayFactor", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorSequence => _CompensatorSequence ?? (_CompensatorSequence = new DicomTableItem(805961955u, "Compensator Sequence", "CompensatorSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorNumber => _CompensatorNumber ?? (_CompensatorNumber = new DicomTableItem(805961956u, "Compensator Number", "CompensatorNumber", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorID => _CompensatorID ?? (_CompensatorID = new DicomTableItem(805961957u, "Compensator ID", "CompensatorID", VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SourceToCompensatorTrayDistance => _SourceToCompensatorTrayDistance ?? (_SourceToCompensatorTrayDistance = new DicomTableItem(805961958u, "Source to Compensator Tray Distance", "SourceToCompensatorTrayDistance", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorRows => _CompensatorRows ?? (_CompensatorRows = new DicomTableItem(805961959u, "Compensator Rows", "CompensatorRows", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorColumns => _CompensatorColumns ?? (_CompensatorColumns = new DicomTableItem(805961960u, "Compensator Columns", "CompensatorColumns", VR.IS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The pair 2, 2 is used only here and on the next entry. It lines up with exactly two
            /// values, which DICOM stores in one DS string separated by a backslash, for example
            /// "1.0\1.0".
            /// </summary>
            public static DicomTableItem CompensatorPixelSpacing => _CompensatorPixelSpacing ?? (_CompensatorPixelSpacing = new DicomTableItem(805961961u, "Compensator Pixel Spacing", "CompensatorPixelSpacing", VR.DS, 2, 2, TagMaskEnum.None));
            public static DicomTableItem CompensatorPosition => _CompensatorPosition ?? (_CompensatorPosition = new DicomTableItem(805961962u, "Compensator Position", "CompensatorPosition", VR.DS, 2, 2, TagMaskEnum.None));
            /// <summary>
            /// The pair 1, -1 appears only here and on the thickness data below. A negative maximum
            /// marks these as open-ended arrays. Anything that reads the two counts must handle a
            /// maximum below zero instead of treating it as a limit.
            /// </summary>
            public static DicomTableItem CompensatorTransmissionData => _CompensatorTransmissionData ?? (_CompensatorTransmissionData = new DicomTableItem(805961963u, "Compensator Transmission Data", "CompensatorTransmissionData", VR.DS, 1, -1, TagMaskEnum.None));
            public static DicomTableItem CompensatorThicknessData => _CompensatorThicknessData ?? (_CompensatorThicknessData = new DicomTableItem(805961964u, "Compensator Thickness Data", "CompensatorThicknessData", VR.DS, 1, -1, TagMaskEnum.None));
            public static DicomTableItem NumberOfBoli => _NumberOfBoli ?? (_NumberOfBoli = new DicomTableItem(805961965u, "Number of Boli", "NumberOfBoli", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorType => _CompensatorType ?? (_CompensatorType = new DicomTableItem(805961966u, "Compensator Type", "CompensatorType", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem CompensatorTrayID => _CompensatorTrayID ?? (_CompensatorTrayID = new DicomTableItem(805961967u, "Compensator Tray ID", "CompensatorTrayID", VR.SH, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Another gap follows: this entry is 805961968 and the next is 805961970. A lookup for
            /// 805961969 finds nothing among these properties.
            /// </summary>
            public static DicomTableItem NumberOfBlocks => _NumberOfBlocks ?? (_NumberOfBlocks = new DicomTableItem(805961968u, "Number of Blocks", "NumberOfBlocks", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TotalBlockTrayFactor => _TotalBlockTrayFactor ?? (_TotalBlockTrayFactor = new DicomTableItem(805961970u, "Total Block Tray Factor", "TotalBlockTrayFactor", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TotalBlockTrayWaterEquivalentThickness => _TotalBlockTrayWaterEquivalentThickness ?? (_TotalBlockTrayWaterEquivalentThickness = new DicomTableItem(805961971u, "Total Block Tray Water-Equivalent Thickness", "TotalBlockTrayWaterEquivalentThickness", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockSequence => _BlockSequence ?? (_BlockSequence = new DicomTableItem(805961972u, "Block Sequence", "BlockSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockTrayID => _BlockTrayID ?? (_BlockTrayID = new DicomTableItem(805961973u, "Block Tray ID", "BlockTrayID", VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SourceToBlockTrayDistance => _SourceToBlockTrayDistance ?? (_SourceToBlockTrayDistance = new DicomTableItem(805961974u, "Source to Block Tray Distance", "SourceToBlockTrayDistance", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem IsocenterToBlockTrayDistance => _IsocenterToBlockTrayDistance ?? (_IsocenterToBlockTrayDistance = new DicomTableItem(805961975u, "Isocenter to Block Tray Distance", "IsocenterToBlockTrayDistance", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockType => _BlockType ?? (_BlockType = new DicomTableItem(805961976u, "Block Type", "BlockType", VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// AccessoryCode uses LO while the tray identifiers around it use SH. The four
            /// characters of the two-letter VR argument are what distinguish a 64-character field
            /// from a 16-character one.
            /// </summary>
            public static DicomTableItem AccessoryCode => _AccessoryCode ?? (_AccessoryCode = new DicomTableItem(805961977u, "Accessory Code", "AccessoryCode", VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockDivergence => _BlockDivergence ?? (_BlockDivergence = new DicomTableItem(805961978u, "Block Divergence", "BlockDivergence", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockMountingPosition => _BlockMountingPosition ?? (_BlockMountingPosition = new DicomTableItem(805961979u, "Block Mounting Position", "BlockMountingPosition", VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// From here the block entries step by two: 805961980, 805961982, 805961984, 805961986,
            /// 805961988 and 805961990. None of the odd values in that stretch has a property.
            /// </summary>
            public static DicomTableItem BlockNumber => _BlockNumber ?? (_BlockNumber = new DicomTableItem(805961980u, "Block Number", "BlockNumber", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockName => _BlockName ?? (_BlockName = new DicomTableItem(805961982u, "Block Name", "BlockName", VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockThickness => _BlockThickness ?? (_BlockThickness = new DicomTableItem(805961984u, "Block Thickness", "BlockThickness", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockTransmission => _BlockTransmission ?? (_BlockTransmission = new DicomTableItem(805961986u, "Block Transmission", "BlockTransmission", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BlockNumberOfPoints => _BlockNumberOfPoints ?? (_BlockNumberOfPoints = new DicomTableItem(805961988u, "Block Number of Points", "BlockNumberOfPoints", VR.IS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// BlockData and LeafJawPositions are the only entries with the pair 2, -2. This
            /// separates them from the 1, -1 arrays: the minimum is two values and the maximum is
            /// open-ended. Count checks must take the sign and the minimum from the descriptor
            /// rather than assume a single open-ended form.
            /// </summary>
            public static DicomTableItem BlockData => _BlockData ?? (_BlockData = new DicomTableItem(805961990u, "Block Data", "BlockData", VR.DS, 2, -2, TagMaskEnum.None));
            /// <summary>
            /// Every sequence entry in this file, this one included, has VR.SQ with the pair 1, 1.
            /// A sequence counts as one value even when it holds many nested items.
            /// </summary>
            public static DicomTableItem ApplicatorSequence => _ApplicatorSequence ?? (_ApplicatorSequence = new DicomTableItem(805961991u, "Applicator Sequence", "ApplicatorSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ApplicatorID => _ApplicatorID ?? (_ApplicatorID = new DicomTableItem(805961992u, "Applicator ID", "ApplicatorID", VR.SH, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ApplicatorType => _ApplicatorType ?? (_ApplicatorType = new DicomTableItem(805961993u, "Applicator Type", "ApplicatorType", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ApplicatorDescription => _ApplicatorDescription ?? (_ApplicatorDescription = new DicomTableItem(805961994u, "Applicator Description", "ApplicatorDescription", VR.LO, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Both meterset and coefficient entries use DS. Their numbers therefore arrive as text
            /// and must be parsed by the caller, whatever precision the text carries.
            /// </summary>
            public static DicomTableItem CumulativeDoseReferenceCoefficient => _CumulativeDoseReferenceCoefficient ?? (_CumulativeDoseReferenceCoefficient = new DicomTableItem(805961996u, "Cumulative Dose Reference Coefficient", "CumulativeDoseReferenceCoefficient", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem FinalCumulativeMetersetWeight => _FinalCumulativeMetersetWeight ?? (_FinalCumulativeMetersetWeight = new DicomTableItem(805961998u, "Final Cumulative Meterset Weight", "FinalCumulativeMetersetWeight", VR.DS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// NumberOfControlPoints (IS) and ControlPointSequence (SQ) are separate descriptors
            /// with adjacent tags, 805962000 and 805962001. Nothing here links a count entry to its
            /// sequence entry.
            /// </summary>
            public static DicomTableItem NumberOfControlPoints => _NumberOfControlPoints ?? (_NumberOfControlPoints = new DicomTableItem(805962000u, "Number of Control Points", "NumberOfControlPoints", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ControlPointSequence => _ControlPointSequence ?? (_ControlPointSequence = new DicomTableItem(805962001u, "Control Point Sequence", "ControlPointSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ControlPointIndex => _ControlPointIndex ?? (_ControlPointIndex = new DicomTableItem(805962002u, "Control Point Index", "ControlPointIndex", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem NominalBeamEnergy => _NominalBeamEnergy ?? (_NominalBeamEnergy = new DicomTableItem(805962004u, "Nominal Beam Energy", "NominalBeamEnergy", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem DoseRateSet => _DoseRateSet ?? (_DoseRateSet = new DicomTableItem(805962005u, "Dose Rate Set", "DoseRateSet", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem WedgePositionSequence => _WedgePositionSequence ?? (_WedgePositionSequence = new DicomTableItem(805962006u, "Wedge Position Sequence", "WedgePositionSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem WedgePosition => _WedgePosition ?? (_WedgePosition = new DicomTableItem(805962008u, "Wedge Position", "WedgePosition", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BeamLimitingDevicePositionSequence => _BeamLimitingDevicePositionSequence ?? (_BeamLimitingDevicePositionSequence = new DicomTableItem(805962010u, "Beam Limiting Device Position Sequence", "BeamLimitingDevicePositionSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The keyword drops the slash from "Leaf/Jaw Positions" and joins the words, giving
            /// "LeafJawPositions". Like BlockData, it carries the 2, -2 pair.
            /// </summary>
            public static DicomTableItem LeafJawPositions => _LeafJawPositions ?? (_LeafJawPositions = new DicomTableItem(805962012u, "Leaf/Jaw Positions", "LeafJawPositions", VR.DS, 2, -2, TagMaskEnum.None));
            public static DicomTableItem GantryAngle => _GantryAngle ?? (_GantryAngle = new DicomTableItem(805962014u, "Gantry Angle", "GantryAngle", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem GantryRotationDirection => _GantryRotationDirection ?? (_GantryRotationDirection = new DicomTableItem(805962015u, "Gantry Rotation Direction", "GantryRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BeamLimitingDeviceAngle => _BeamLimitingDeviceAngle ?? (_BeamLimitingDeviceAngle = new DicomTableItem(805962016u, "Beam Limiting Device Angle", "BeamLimitingDeviceAngle", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem BeamLimitingDeviceRotationDirection => _BeamLimitingDeviceRotationDirection ?? (_BeamLimitingDeviceRotationDirection = new DicomTableItem(805962017u, "Beam Limiting Device Rotation Direction", "BeamLimitingDeviceRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// Each angle from here on is paired with a separate rotation-direction entry of VR CS,
            /// the code-string representation. The direction is stored as a short code in its own
            /// attribute, not folded into the angle's numeric value.
            /// </summary>
            public static DicomTableItem PatientSupportAngle => _PatientSupportAngle ?? (_PatientSupportAngle = new DicomTableItem(805962018u, "Patient Support Angle", "PatientSupportAngle", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem PatientSupportRotationDirection => _PatientSupportRotationDirection ?? (_PatientSupportRotationDirection = new DicomTableItem(805962019u, "Patient Support Rotation Direction", "PatientSupportRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopEccentricAxisDistance => _TableTopEccentricAxisDistance ?? (_TableTopEccentricAxisDistance = new DicomTableItem(805962020u, "Table Top Eccentric Axis Distance", "TableTopEccentricAxisDistance", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopEccentricAngle => _TableTopEccentricAngle ?? (_TableTopEccentricAngle = new DicomTableItem(805962021u, "Table Top Eccentric Angle", "TableTopEccentricAngle", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopEccentricRotationDirection => _TableTopEccentricRotationDirection ?? (_TableTopEccentricRotationDirection = new DicomTableItem(805962022u, "Table Top Eccentric Rotation Direction", "TableTopEccentricRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopVerticalPosition => _TableTopVerticalPosition ?? (_TableTopVerticalPosition = new DicomTableItem(805962024u, "Table Top Vertical Position", "TableTopVerticalPosition", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopLongitudinalPosition => _TableTopLongitudinalPosition ?? (_TableTopLongitudinalPosition = new DicomTableItem(805962025u, "Table Top Longitudinal Position", "TableTopLongitudinalPosition", VR.DS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopLateralPosition => _TableTopLateralPosition ?? (_TableTopLateralPosition = new DicomTableItem(805962026u, "Table Top Lateral Position", "TableTopLateralPosition", VR.DS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// IsocenterPosition and SurfaceEntryPoint carry the pair 3, 3 with DS.
            /// ExternalContourEntryPoint further down also has 3, 3 but uses FL. Whether values are
            /// parsed from text or read as binary therefore depends on the VR argument, not on the
            /// counts.
            /// </summary>
            public static DicomTableItem IsocenterPosition => _IsocenterPosition ?? (_IsocenterPosition = new DicomTableItem(805962028u, "Isocenter Position", "IsocenterPosition", VR.DS, 3, 3, TagMaskEnum.None));
            public static DicomTableItem SurfaceEntryPoint => _SurfaceEntryPoint ?? (_SurfaceEntryPoint = new DicomTableItem(805962030u, "Surface Entry Point", "SurfaceEntryPoint", VR.DS, 3, 3, TagMaskEnum.None));
            public static DicomTableItem SourceToSurfaceDistance => _SourceToSurfaceDistance ?? (_SourceToSurfaceDistance = new DicomTableItem(805962032u, "Source to Surface Distance", "SourceToSurfaceDistance", VR.DS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// This is the longest keyword here. The property name, the keyword string and the
            /// backing field name all repeat it, so renaming one without the others would make the
            /// keyword disagree with the property used to reach it.
            /// </summary>
            public static DicomTableItem AverageBeamDosePointSourceToExternalContourSurfaceDistance => _AverageBeamDosePointSourceToExternalContourSurfaceDistance ?? (_AverageBeamDosePointSourceToExternalContourSurfaceDistance = new DicomTableItem(805962033u, "Average Beam Dose Point Source to External Contour Surface Distance", "AverageBeamDosePointSourceToExternalContourSurfaceDistance", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem SourceToExternalContourDistance => _SourceToExternalContourDistance ?? (_SourceToExternalContourDistance = new DicomTableItem(805962034u, "Source to External Contour Distance", "SourceToExternalContourDistance", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem ExternalContourEntryPoint => _ExternalContourEntryPoint ?? (_ExternalContourEntryPoint = new DicomTableItem(805962035u, "External Contour Entry Point", "ExternalContourEntryPoint", VR.FL, 3, 3, TagMaskEnum.None));
            /// <summary>
            /// A larger jump follows: 805962036 to 805962048 leaves eleven unused numbers. These
            /// later table-top and gantry entries then step by two up to 805962062.
            /// </summary>
            public static DicomTableItem CumulativeMetersetWeight => _CumulativeMetersetWeight ?? (_CumulativeMetersetWeight = new DicomTableItem(805962036u, "Cumulative Meterset Weight", "CumulativeMetersetWeight", VR.DS, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// From TableTopPitchAngle on, angle entries use FL where the earlier gantry and
            /// support angles use DS. The same kind of quantity can need either text parsing or
            /// binary reading, depending on the entry.
            /// </summary>
            public static DicomTableItem TableTopPitchAngle => _TableTopPitchAngle ?? (_TableTopPitchAngle = new DicomTableItem(805962048u, "Table Top Pitch Angle", "TableTopPitchAngle", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopPitchRotationDirection => _TableTopPitchRotationDirection ?? (_TableTopPitchRotationDirection = new DicomTableItem(805962050u, "Table Top Pitch Rotation Direction", "TableTopPitchRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopRollAngle => _TableTopRollAngle ?? (_TableTopRollAngle = new DicomTableItem(805962052u, "Table Top Roll Angle", "TableTopRollAngle", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem TableTopRollRotationDirection => _TableTopRollRotationDirection ?? (_TableTopRollRotationDirection = new DicomTableItem(805962054u, "Table Top Roll Rotation Direction", "TableTopRollRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem HeadFixationAngle => _HeadFixationAngle ?? (_HeadFixationAngle = new DicomTableItem(805962056u, "Head Fixation Angle", "HeadFixationAngle", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem GantryPitchAngle => _GantryPitchAngle ?? (_GantryPitchAngle = new DicomTableItem(805962058u, "Gantry Pitch Angle", "GantryPitchAngle", VR.FL, 1, 1, TagMaskEnum.None));
            public static DicomTableItem GantryPitchRotationDirection => _GantryPitchRotationDirection ?? (_GantryPitchRotationDirection = new DicomTableItem(805962060u, "Gantry Pitch Rotation Direction", "GantryPitchRotationDirection", VR.CS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem GantryPitchAngleTolerance => _GantryPitchAngleTolerance ?? (_GantryPitchAngleTolerance = new DicomTableItem(805962062u, "Gantry Pitch Angle Tolerance", "GantryPitchAngleTolerance", VR.FL, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// The tags jump again, from 805962062 to 805962112, which is element 0x0180 in the
            /// same group. Patient setup entries begin there.
            /// </summary>
            public static DicomTableItem PatientSetupSequence => _PatientSetupSequence ?? (_PatientSetupSequence = new DicomTableItem(805962112u, "Patient Setup Sequence", "PatientSetupSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            public static DicomTableItem PatientSetupNumber => _PatientSetupNumber ?? (_PatientSetupNumber = new DicomTableItem(805962114u, "Patient Setup Number", "PatientSetupNumber", VR.IS, 1, 1, TagMaskEnum.None));
            public static DicomTableItem PatientSetupLabel => _PatientSetupLabel ?? (_PatientSetupLabel = new DicomTableItem(805962115u, "Patient Setup Label", "PatientSetupLabel", VR.LO, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// PatientAdditionalPosition uses LO, so its value is free text of up to 64 characters
            /// rather than a CS code.
            /// </summary>
            public static DicomTableItem PatientAdditionalPosition => _PatientAdditionalPosition ?? (_PatientAdditionalPosition = new DicomTableItem(805962116u, "Patient Additional Position", "PatientAdditionalPosition", VR.LO, 1, 1, TagMaskEnum.None));
            public static DicomTableItem FixationDeviceSequence => _FixationDeviceSequence ?? (_FixationDeviceSequence = new DicomTableItem(805962128u, "Fixation Device Sequence", "FixationDeviceSequence", VR.SQ, 1, 1, TagMaskEnum.None));
            /// <summary>
            /// This is the last entry, at 805962130, which is 0x300A0192, the upper bound in the
            /// file name. As on every entry in this file, the mask argument is TagMaskEnum.None.
            /// </summary>
            public static DicomTableItem FixationDeviceType => _FixationDeviceType ?? (_FixationDeviceType = new DicomTableItem(805962130u, "Fixation Device Type", "FixationDeviceType", VR.CS, 1, 1, TagMaskEnum.None));
        }
    }
}
