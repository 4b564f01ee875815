/*
 * Publishes a block of DICOM data-element descriptors as static, lazily built DicomTableItem
 * properties in the nested ItemByKeyword class, so callers can fetch an entry by using its keyword
 * as a property name. Each getter checks its own backing field with ??, builds the item on the
 * first read, stores it, and returns the stored instance on every later read while the field stays
 * non-null. Every item is built from a packed uint tag, a display name with spaces, a keyword
 * equal to the property name, a value representation from DicomLib.VR, two integers and
 * TagMaskEnum.None. The uint tags rise steadily from 805962470 (0x300A02E6) to 805962835
 * (0x300A0453), the range given in the file name.
 */
using System;

namespace Welsario.Dicom.Lib.Utils {
	internal partial class DicomLibGenerated {
		public static partial class ItemByKeyword {

			#region IsocenterToCompensatorDistances
			/// <summary>
			/// The tag 805962470 equals 0x300A0000 + 0x2E6, that is 12298 × 65536 + 742. The high
			/// 16 bits therefore hold group 0x300A and the low 16 bits hold element 0x02E6, and
			/// every tag below is read the same way. This is one of only three entries whose two
			/// integers are 1 and -1 instead of 1 and 1. The other two are ScanSpotPositionMap and
			/// ScanSpotMetersetWeights.
			/// </summary>
			public static DicomTableItem IsocenterToCompensatorDistances {
				get {
					// The ?? operator returns the backing field when it is non-null. Otherwise it
					// evaluates the parenthesised assignment, which builds the item, stores it in
					// the field and yields it as the result. Every getter below repeats this shape
					// with its own field. A new entry therefore needs its own field: if two
					// properties shared one, whichever was read first would fix the item both of
					// them return.
					return _IsocenterToCompensatorDistances??(_IsocenterToCompensatorDistances=new DicomTableItem(805962470u, "Isocenter to Compensator Distances", "IsocenterToCompensatorDistances", DicomLib.VR.FL, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IsocenterToCompensatorDistances
			#region CompensatorRelativeStoppingPowerRatio
			/// <summary>
			/// The element goes up by one: 805962471 is 0x300A02E7, and the next entry, 805962472,
			/// is 0x300A02E8. Like most entries in this block, these two pass the pair 1, 1 as
			/// their integers. FL is the DICOM 32-bit floating-point representation.
			/// </summary>
			public static DicomTableItem CompensatorRelativeStoppingPowerRatio {
				get {
					return _CompensatorRelativeStoppingPowerRatio??(_CompensatorRelativeStoppingPowerRatio=new DicomTableItem(805962471u, "Compensator Relative Stopping Power Ratio", "CompensatorRelativeStoppingPowerRatio", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion CompensatorRelativeStoppingPowerRatio
			#region CompensatorMillingToolDiameter
			public static DicomTableItem CompensatorMillingToolDiameter {
				get {
					return _CompensatorMillingToolDiameter??(_CompensatorMillingToolDiameter=new DicomTableItem(805962472u, "Compensator Milling Tool Diameter", "CompensatorMillingToolDiameter", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion CompensatorMillingToolDiameter
			#region IonRangeCompensatorSequence
			/// <summary>
			/// SQ marks a sequence, whose value holds nested items rather than a single scalar. The
			/// tag 805962474 (0x300A02EA) comes after 805962472 with no entry for 805962473. Tags
			/// in this block are ascending but not contiguous, so code must not derive a tag from
			/// its position in the list.
			/// </summary>
			public static DicomTableItem IonRangeCompensatorSequence {
				get {
					return _IonRangeCompensatorSequence??(_IonRangeCompensatorSequence=new DicomTableItem(805962474u, "Ion Range Compensator Sequence", "IonRangeCompensatorSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonRangeCompensatorSequence
			#region CompensatorDescription
			/// <summary>
			/// LT is the DICOM long-text representation. Only this entry uses it here.
			/// SetupImageComment and GeneralAccessoryDescription further down use ST, the
			/// short-text form.
			/// </summary>
			public static DicomTableItem CompensatorDescription {
				get {
					return _CompensatorDescription??(_CompensatorDescription=new DicomTableItem(805962475u, "Compensator Description", "CompensatorDescription", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion CompensatorDescription
			#region RadiationMassNumber
			/// <summary>
			/// The tag jumps from 805962475 to 805962498, that is from 0x300A02EB to 0x300A0302. IS
			/// stores an integer as a decimal string, so a reader of this element parses text into
			/// a number instead of reading a binary integer. RadiationAtomicNumber below uses the
			/// same representation.
			/// </summary>
			public static DicomTableItem RadiationMassNumber {
				get {
					return _RadiationMassNumber??(_RadiationMassNumber=new DicomTableItem(805962498u, "Radiation Mass Number", "RadiationMassNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RadiationMassNumber
			#region RadiationAtomicNumber
			public static DicomTableItem RadiationAtomicNumber {
				get {
					return _RadiationAtomicNumber??(_RadiationAtomicNumber=new DicomTableItem(805962500u, "Radiation Atomic Number", "RadiationAtomicNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RadiationAtomicNumber
			#region RadiationChargeState
			/// <summary>
			/// This is the only SS entry in the block. SS is a binary signed 16-bit value, unlike
			/// the IS text integers around it. Its tag is 805962502, or 0x300A0306.
			/// </summary>
			public static DicomTableItem RadiationChargeState {
				get {
					return _RadiationChargeState??(_RadiationChargeState=new DicomTableItem(805962502u, "Radiation Charge State", "RadiationChargeState", DicomLib.VR.SS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RadiationChargeState
			#region ScanMode
			/// <summary>
			/// CS is the code-string representation, an upper-case token. The other type and mode
			/// entries here use it as well: RangeShifterType, LateralSpreadingDeviceType,
			/// RangeModulatorType, PatientSupportType, GeneralAccessoryType,
			/// ApplicatorApertureShape and both DeviceMotion modes.
			/// </summary>
			public static DicomTableItem ScanMode {
				get {
					return _ScanMode??(_ScanMode=new DicomTableItem(805962504u, "Scan Mode", "ScanMode", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ScanMode
			#region VirtualSourceAxisDistances
			/// <summary>
			/// Both integers here are 2 rather than 1, the same pair ScanningSpotSize uses.
			/// ControlPointOrientation uses 3, 3. Code that treats the two integers as equal only
			/// when they are 1 would misread these three entries.
			/// </summary>
			public static DicomTableItem VirtualSourceAxisDistances {
				get {
					return _VirtualSourceAxisDistances??(_VirtualSourceAxisDistances=new DicomTableItem(805962506u, "Virtual Source-Axis Distances", "VirtualSourceAxisDistances", DicomLib.VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion VirtualSourceAxisDistances
			#region SnoutSequence
			/// <summary>
			/// The snout entries sit at 805962508, 805962509 and 805962511, which are elements
			/// 0x30C, 0x30D and 0x30F. There is no entry for 0x30E, another gap in the tag order.
			/// </summary>
			public static DicomTableItem SnoutSequence {
				get {
					return _SnoutSequence??(_SnoutSequence=new DicomTableItem(805962508u, "Snout Sequence", "SnoutSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion SnoutSequence
			#region SnoutPosition
			public static DicomTableItem SnoutPosition {
				get {
					return _SnoutPosition??(_SnoutPosition=new DicomTableItem(805962509u, "Snout Position", "SnoutPosition", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion SnoutPosition
			#region SnoutID
			/// <summary>
			/// SH is the short-string representation. In this block it is used by every ID entry:
			/// snout, range shifter, lateral spreading device, range modulator, beam current
			/// modulation, patient support, scan spot tune and general accessory.
			/// </summary>
			public static DicomTableItem SnoutID {
				get {
					return _SnoutID??(_SnoutID=new DicomTableItem(805962511u, "Snout ID", "SnoutID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion SnoutID
			#region NumberOfRangeShifters
			/// <summary>
			/// This count (0x300A0312) comes just before RangeShifterSequence (0x300A0314). The
			/// same count-then-sequence order repeats for lateral spreading devices (0x330, 0x332),
			/// range modulators (0x340, 0x342) and block slabs (0x440, 0x441).
			/// </summary>
			public static DicomTableItem NumberOfRangeShifters {
				get {
					return _NumberOfRangeShifters??(_NumberOfRangeShifters=new DicomTableItem(805962514u, "Number of Range Shifters", "NumberOfRangeShifters", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion NumberOfRangeShifters
			#region RangeShifterSequence
			public static DicomTableItem RangeShifterSequence {
				get {
					return _RangeShifterSequence??(_RangeShifterSequence=new DicomTableItem(805962516u, "Range Shifter Sequence", "RangeShifterSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterSequence
			#region RangeShifterNumber
			/// <summary>
			/// The range shifter number, ID, type and description follow their sequence in
			/// ascending order. The step from RangeShifterID to RangeShifterType is 8 in element
			/// value: 805962520 to 805962528, or 0x318 to 0x320.
			/// </summary>
			public static DicomTableItem RangeShifterNumber {
				get {
					return _RangeShifterNumber??(_RangeShifterNumber=new DicomTableItem(805962518u, "Range Shifter Number", "RangeShifterNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterNumber
			#region RangeShifterID
			public static DicomTableItem RangeShifterID {
				get {
					return _RangeShifterID??(_RangeShifterID=new DicomTableItem(805962520u, "Range Shifter ID", "RangeShifterID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterID
			#region RangeShifterType
			public static DicomTableItem RangeShifterType {
				get {
					return _RangeShifterType??(_RangeShifterType=new DicomTableItem(805962528u, "Range Shifter Type", "RangeShifterType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterType
			#region RangeShifterDescription
			/// <summary>
			/// LO is the long-string representation. It is used by the three description entries
			/// for range shifters, lateral spreading devices and range modulators, by the two
			/// setting entries, and by PatientSupportAccessoryCode.
			/// </summary>
			public static DicomTableItem RangeShifterDescription {
				get {
					return _RangeShifterDescription??(_RangeShifterDescription=new DicomTableItem(805962530u, "Range Shifter Description", "RangeShifterDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterDescription
			#region NumberOfLateralSpreadingDevices
			/// <summary>
			/// The lateral spreading device entries start at 805962544 (0x300A0330) and rise by 2
			/// per entry through 805962556 (0x300A033C). That mirrors the range modulator entries
			/// that follow.
			/// </summary>
			public static DicomTableItem NumberOfLateralSpreadingDevices {
				get {
					return _NumberOfLateralSpreadingDevices??(_NumberOfLateralSpreadingDevices=new DicomTableItem(805962544u, "Number of Lateral Spreading Devices", "NumberOfLateralSpreadingDevices", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion NumberOfLateralSpreadingDevices
			#region LateralSpreadingDeviceSequence
			public static DicomTableItem LateralSpreadingDeviceSequence {
				get {
					return _LateralSpreadingDeviceSequence??(_LateralSpreadingDeviceSequence=new DicomTableItem(805962546u, "Lateral Spreading Device Sequence", "LateralSpreadingDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceSequence
			#region LateralSpreadingDeviceNumber
			public static DicomTableItem LateralSpreadingDeviceNumber {
				get {
					return _LateralSpreadingDeviceNumber??(_LateralSpreadingDeviceNumber=new DicomTableItem(805962548u, "Lateral Spreading Device Number", "LateralSpreadingDeviceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceNumber
			#region LateralSpreadingDeviceID
			public static DicomTableItem LateralSpreadingDeviceID {
				get {
					return _LateralSpreadingDeviceID??(_LateralSpreadingDeviceID=new DicomTableItem(805962550u, "Lateral Spreading Device ID", "LateralSpreadingDeviceID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceID
			#region LateralSpreadingDeviceType
			public static DicomTableItem LateralSpreadingDeviceType {
				get {
					return _LateralSpreadingDeviceType??(_LateralSpreadingDeviceType=new DicomTableItem(805962552u, "Lateral Spreading Device Type", "LateralSpreadingDeviceType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceType
			#region LateralSpreadingDeviceDescription
			public static DicomTableItem LateralSpreadingDeviceDescription {
				get {
					return _LateralSpreadingDeviceDescription??(_LateralSpreadingDeviceDescription=new DicomTableItem(805962554u, "Lateral Spreading Device Description", "LateralSpreadingDeviceDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceDescription
			#region LateralSpreadingDeviceWaterEquivalentThickness
			/// <summary>
			/// Water equivalent thickness is stored as FL here, as it is for the range shifter and
			/// the two range modulator gating thickness entries. BlockSlabThickness, by contrast,
			/// uses DS.
			/// </summary>
			public static DicomTableItem LateralSpreadingDeviceWaterEquivalentThickness {
				get {
					return _LateralSpreadingDeviceWaterEquivalentThickness??(_LateralSpreadingDeviceWaterEquivalentThickness=new DicomTableItem(805962556u, "Lateral Spreading Device Water Equivalent Thickness", "LateralSpreadingDeviceWaterEquivalentThickness", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceWaterEquivalentThickness
			#region NumberOfRangeModulators
			/// <summary>
			/// The range modulator entries run from 805962560 to 805962570, elements 0x340 to 0x34A
			/// in steps of 2.
			/// </summary>
			public static DicomTableItem NumberOfRangeModulators {
				get {
					return _NumberOfRangeModulators??(_NumberOfRangeModulators=new DicomTableItem(805962560u, "Number of Range Modulators", "NumberOfRangeModulators", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion NumberOfRangeModulators
			#region RangeModulatorSequence
			public static DicomTableItem RangeModulatorSequence {
				get {
					return _RangeModulatorSequence??(_RangeModulatorSequence=new DicomTableItem(805962562u, "Range Modulator Sequence", "RangeModulatorSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorSequence
			#region RangeModulatorNumber
			public static DicomTableItem RangeModulatorNumber {
				get {
					return _RangeModulatorNumber??(_RangeModulatorNumber=new DicomTableItem(805962564u, "Range Modulator Number", "RangeModulatorNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorNumber
			#region RangeModulatorID
			public static DicomTableItem RangeModulatorID {
				get {
					return _RangeModulatorID??(_RangeModulatorID=new DicomTableItem(805962566u, "Range Modulator ID", "RangeModulatorID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorID
			#region RangeModulatorType
			public static DicomTableItem RangeModulatorType {
				get {
					return _RangeModulatorType??(_RangeModulatorType=new DicomTableItem(805962568u, "Range Modulator Type", "RangeModulatorType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorType
			#region RangeModulatorDescription
			public static DicomTableItem RangeModulatorDescription {
				get {
					return _RangeModulatorDescription??(_RangeModulatorDescription=new DicomTableItem(805962570u, "Range Modulator Description", "RangeModulatorDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorDescription
			#region BeamCurrentModulationID
			/// <summary>
			/// This tag is 805962572 (0x300A034C). It directly follows the range modulator entries
			/// and uses SH like the other ID entries.
			/// </summary>
			public static DicomTableItem BeamCurrentModulationID {
				get {
					return _BeamCurrentModulationID??(_BeamCurrentModulationID=new DicomTableItem(805962572u, "Beam Current Modulation ID", "BeamCurrentModulationID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion BeamCurrentModulationID
			#region PatientSupportType
			/// <summary>
			/// The patient support entries sit at 0x350, 0x352 and 0x354. The type is CS, the ID is
			/// SH and the accessory code is LO, so all three are text with different
			/// representations.
			/// </summary>
			public static DicomTableItem PatientSupportType {
				get {
					return _PatientSupportType??(_PatientSupportType=new DicomTableItem(805962576u, "Patient Support Type", "PatientSupportType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion PatientSupportType
			#region PatientSupportID
			public static DicomTableItem PatientSupportID {
				get {
					return _PatientSupportID??(_PatientSupportID=new DicomTableItem(805962578u, "Patient Support ID", "PatientSupportID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion PatientSupportID
			#region PatientSupportAccessoryCode
			public static DicomTableItem PatientSupportAccessoryCode {
				get {
					return _PatientSupportAccessoryCode??(_PatientSupportAccessoryCode=new DicomTableItem(805962580u, "Patient Support Accessory Code", "PatientSupportAccessoryCode", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion PatientSupportAccessoryCode
			#region FixationLightAzimuthalAngle
			/// <summary>
			/// The two fixation light angles at 0x356 and 0x358 are single FL values. MetersetRate
			/// follows at 0x35A.
			/// </summary>
			public static DicomTableItem FixationLightAzimuthalAngle {
				get {
					return _FixationLightAzimuthalAngle??(_FixationLightAzimuthalAngle=new DicomTableItem(805962582u, "Fixation Light Azimuthal Angle", "FixationLightAzimuthalAngle", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion FixationLightAzimuthalAngle
			#region FixationLightPolarAngle
			public static DicomTableItem FixationLightPolarAngle {
				get {
					return _FixationLightPolarAngle??(_FixationLightPolarAngle=new DicomTableItem(805962584u, "Fixation Light Polar Angle", "FixationLightPolarAngle", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion FixationLightPolarAngle
			#region MetersetRate
			public static DicomTableItem MetersetRate {
				get {
					return _MetersetRate??(_MetersetRate=new DicomTableItem(805962586u, "Meterset Rate", "MetersetRate", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion MetersetRate
			#region RangeShifterSettingsSequence
			/// <summary>
			/// The settings sequences for range shifters, lateral spreading devices and range
			/// modulators start at 805962592, 805962608 and 805962624. Each is 16 apart, so each
			/// begins on a multiple of 0x10 in element value: 0x360, 0x370 and 0x380.
			/// </summary>
			public static DicomTableItem RangeShifterSettingsSequence {
				get {
					return _RangeShifterSettingsSequence??(_RangeShifterSettingsSequence=new DicomTableItem(805962592u, "Range Shifter Settings Sequence", "RangeShifterSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterSettingsSequence
			#region RangeShifterSetting
			/// <summary>
			/// The setting itself is LO text, while the distance and thickness entries next to it
			/// are FL numbers.
			/// </summary>
			public static DicomTableItem RangeShifterSetting {
				get {
					return _RangeShifterSetting??(_RangeShifterSetting=new DicomTableItem(805962594u, "Range Shifter Setting", "RangeShifterSetting", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterSetting
			#region IsocenterToRangeShifterDistance
			/// <summary>
			/// This distance and the matching entries for lateral spreading devices (0x374) and
			/// range modulators (0x38A) are all single FL values.
			/// </summary>
			public static DicomTableItem IsocenterToRangeShifterDistance {
				get {
					return _IsocenterToRangeShifterDistance??(_IsocenterToRangeShifterDistance=new DicomTableItem(805962596u, "Isocenter to Range Shifter Distance", "IsocenterToRangeShifterDistance", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IsocenterToRangeShifterDistance
			#region RangeShifterWaterEquivalentThickness
			public static DicomTableItem RangeShifterWaterEquivalentThickness {
				get {
					return _RangeShifterWaterEquivalentThickness??(_RangeShifterWaterEquivalentThickness=new DicomTableItem(805962598u, "Range Shifter Water Equivalent Thickness", "RangeShifterWaterEquivalentThickness", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeShifterWaterEquivalentThickness
			#region LateralSpreadingDeviceSettingsSequence
			public static DicomTableItem LateralSpreadingDeviceSettingsSequence {
				get {
					return _LateralSpreadingDeviceSettingsSequence??(_LateralSpreadingDeviceSettingsSequence=new DicomTableItem(805962608u, "Lateral Spreading Device Settings Sequence", "LateralSpreadingDeviceSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceSettingsSequence
			#region LateralSpreadingDeviceSetting
			public static DicomTableItem LateralSpreadingDeviceSetting {
				get {
					return _LateralSpreadingDeviceSetting??(_LateralSpreadingDeviceSetting=new DicomTableItem(805962610u, "Lateral Spreading Device Setting", "LateralSpreadingDeviceSetting", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion LateralSpreadingDeviceSetting
			#region IsocenterToLateralSpreadingDeviceDistance
			public static DicomTableItem IsocenterToLateralSpreadingDeviceDistance {
				get {
					return _IsocenterToLateralSpreadingDeviceDistance??(_IsocenterToLateralSpreadingDeviceDistance=new DicomTableItem(805962612u, "Isocenter to Lateral Spreading Device Distance", "IsocenterToLateralSpreadingDeviceDistance", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IsocenterToLateralSpreadingDeviceDistance
			#region RangeModulatorSettingsSequence
			public static DicomTableItem RangeModulatorSettingsSequence {
				get {
					return _RangeModulatorSettingsSequence??(_RangeModulatorSettingsSequence=new DicomTableItem(805962624u, "Range Modulator Settings Sequence", "RangeModulatorSettingsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorSettingsSequence
			#region RangeModulatorGatingStartValue
			/// <summary>
			/// The gating start and stop values and their water equivalent thicknesses occupy 0x382
			/// to 0x388, four FL entries in steps of 2 after the settings sequence at 0x380.
			/// </summary>
			public static DicomTableItem RangeModulatorGatingStartValue {
				get {
					return _RangeModulatorGatingStartValue??(_RangeModulatorGatingStartValue=new DicomTableItem(805962626u, "Range Modulator Gating Start Value", "RangeModulatorGatingStartValue", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorGatingStartValue
			#region RangeModulatorGatingStopValue
			public static DicomTableItem RangeModulatorGatingStopValue {
				get {
					return _RangeModulatorGatingStopValue??(_RangeModulatorGatingStopValue=new DicomTableItem(805962628u, "Range Modulator Gating Stop Value", "RangeModulatorGatingStopValue", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorGatingStopValue
			#region RangeModulatorGatingStartWaterEquivalentThickness
			public static DicomTableItem RangeModulatorGatingStartWaterEquivalentThickness {
				get {
					return _RangeModulatorGatingStartWaterEquivalentThickness??(_RangeModulatorGatingStartWaterEquivalentThickness=new DicomTableItem(805962630u, "Range Modulator Gating Start Water Equivalent Thickness", "RangeModulatorGatingStartWaterEquivalentThickness", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorGatingStartWaterEquivalentThickness
			#region RangeModulatorGatingStopWaterEquivalentThickness
			public static DicomTableItem RangeModulatorGatingStopWaterEquivalentThickness {
				get {
					return _RangeModulatorGatingStopWaterEquivalentThickness??(_RangeModulatorGatingStopWaterEquivalentThickness=new DicomTableItem(805962632u, "Range Modulator Gating Stop Water Equivalent Thickness", "RangeModulatorGatingStopWaterEquivalentThickness", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion RangeModulatorGatingStopWaterEquivalentThickness
			#region IsocenterToRangeModulatorDistance
			public static DicomTableItem IsocenterToRangeModulatorDistance {
				get {
					return _IsocenterToRangeModulatorDistance??(_IsocenterToRangeModulatorDistance=new DicomTableItem(805962634u, "Isocenter to Range Modulator Distance", "IsocenterToRangeModulatorDistance", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IsocenterToRangeModulatorDistance
			#region ScanSpotTuneID
			/// <summary>
			/// The scan spot entries run from 805962640 (0x390) to 805962650 (0x39A). They mix SH,
			/// IS and FL representations.
			/// </summary>
			public static DicomTableItem ScanSpotTuneID {
				get {
					return _ScanSpotTuneID??(_ScanSpotTuneID=new DicomTableItem(805962640u, "Scan Spot Tune ID", "ScanSpotTuneID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ScanSpotTuneID
			#region NumberOfScanSpotPositions
			public static DicomTableItem NumberOfScanSpotPositions {
				get {
					return _NumberOfScanSpotPositions??(_NumberOfScanSpotPositions=new DicomTableItem(805962642u, "Number of Scan Spot Positions", "NumberOfScanSpotPositions", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion NumberOfScanSpotPositions
			#region ScanSpotPositionMap
			/// <summary>
			/// Like IsocenterToCompensatorDistances, this FL entry passes -1 as its second integer.
			/// Code that compares the two integers must handle -1 here rather than assume the
			/// second is at least the first.
			/// </summary>
			public static DicomTableItem ScanSpotPositionMap {
				get {
					return _ScanSpotPositionMap??(_ScanSpotPositionMap=new DicomTableItem(805962644u, "Scan Spot Position Map", "ScanSpotPositionMap", DicomLib.VR.FL, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ScanSpotPositionMap
			#region ScanSpotMetersetWeights
			/// <summary>
			/// This entry uses the same 1, -1 pair as ScanSpotPositionMap just before it, at
			/// 805962646 (0x396).
			/// </summary>
			public static DicomTableItem ScanSpotMetersetWeights {
				get {
					return _ScanSpotMetersetWeights??(_ScanSpotMetersetWeights=new DicomTableItem(805962646u, "Scan Spot Meterset Weights", "ScanSpotMetersetWeights", DicomLib.VR.FL, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ScanSpotMetersetWeights
			#region ScanningSpotSize
			/// <summary>
			/// This entry is FL with the pair 2, 2, matching VirtualSourceAxisDistances.
			/// </summary>
			public static DicomTableItem ScanningSpotSize {
				get {
					return _ScanningSpotSize??(_ScanningSpotSize=new DicomTableItem(805962648u, "Scanning Spot Size", "ScanningSpotSize", DicomLib.VR.FL, 2, 2, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ScanningSpotSize
			#region NumberOfPaintings
			/// <summary>
			/// This is an IS text integer at 805962650 (0x39A), the last of the scan spot entries.
			/// </summary>
			public static DicomTableItem NumberOfPaintings {
				get {
					return _NumberOfPaintings??(_NumberOfPaintings=new DicomTableItem(805962650u, "Number of Paintings", "NumberOfPaintings", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion NumberOfPaintings
			#region IonToleranceTableSequence
			/// <summary>
			/// All seven entries from 0x300A03A0 to 0x300A03AC are SQ, in steps of 2. They cover
			/// ion tolerance tables, beams, beam limiting devices, blocks, control points, wedges
			/// and wedge positions.
			/// </summary>
			public static DicomTableItem IonToleranceTableSequence {
				get {
					return _IonToleranceTableSequence??(_IonToleranceTableSequence=new DicomTableItem(805962656u, "Ion Tolerance Table Sequence", "IonToleranceTableSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonToleranceTableSequence
			#region IonBeamSequence
			public static DicomTableItem IonBeamSequence {
				get {
					return _IonBeamSequence??(_IonBeamSequence=new DicomTableItem(805962658u, "Ion Beam Sequence", "IonBeamSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonBeamSequence
			#region IonBeamLimitingDeviceSequence
			public static DicomTableItem IonBeamLimitingDeviceSequence {
				get {
					return _IonBeamLimitingDeviceSequence??(_IonBeamLimitingDeviceSequence=new DicomTableItem(805962660u, "Ion Beam Limiting Device Sequence", "IonBeamLimitingDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonBeamLimitingDeviceSequence
			#region IonBlockSequence
			public static DicomTableItem IonBlockSequence {
				get {
					return _IonBlockSequence??(_IonBlockSequence=new DicomTableItem(805962662u, "Ion Block Sequence", "IonBlockSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonBlockSequence
			#region IonControlPointSequence
			public static DicomTableItem IonControlPointSequence {
				get {
					return _IonControlPointSequence??(_IonControlPointSequence=new DicomTableItem(805962664u, "Ion Control Point Sequence", "IonControlPointSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonControlPointSequence
			#region IonWedgeSequence
			public static DicomTableItem IonWedgeSequence {
				get {
					return _IonWedgeSequence??(_IonWedgeSequence=new DicomTableItem(805962666u, "Ion Wedge Sequence", "IonWedgeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonWedgeSequence
			#region IonWedgePositionSequence
			public static DicomTableItem IonWedgePositionSequence {
				get {
					return _IonWedgePositionSequence??(_IonWedgePositionSequence=new DicomTableItem(805962668u, "Ion Wedge Position Sequence", "IonWedgePositionSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion IonWedgePositionSequence
			#region ReferencedSetupImageSequence
			/// <summary>
			/// The tag jumps from 805962668 (0x300A03AC) to 805962753 (0x300A0401), an increase of
			/// 85.
			/// </summary>
			public static DicomTableItem ReferencedSetupImageSequence {
				get {
					return _ReferencedSetupImageSequence??(_ReferencedSetupImageSequence=new DicomTableItem(805962753u, "Referenced Setup Image Sequence", "ReferencedSetupImageSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ReferencedSetupImageSequence
			#region SetupImageComment
			/// <summary>
			/// ST is the short-text representation, used here and by GeneralAccessoryDescription,
			/// in contrast to the LT used by CompensatorDescription.
			/// </summary>
			public static DicomTableItem SetupImageComment {
				get {
					return _SetupImageComment??(_SetupImageComment=new DicomTableItem(805962754u, "Setup Image Comment", "SetupImageComment", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion SetupImageComment
			#region MotionSynchronizationSequence
			/// <summary>
			/// The motion synchronization sequence is at 0x410 and control point orientation is at
			/// 0x412.
			/// </summary>
			public static DicomTableItem MotionSynchronizationSequence {
				get {
					return _MotionSynchronizationSequence??(_MotionSynchronizationSequence=new DicomTableItem(805962768u, "Motion Synchronization Sequence", "MotionSynchronizationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion MotionSynchronizationSequence
			#region ControlPointOrientation
			/// <summary>
			/// This is the only entry here whose two integers are 3, 3. With FL, it is described as
			/// three floats per value rather than a single float.
			/// </summary>
			public static DicomTableItem ControlPointOrientation {
				get {
					return _ControlPointOrientation??(_ControlPointOrientation=new DicomTableItem(805962770u, "Control Point Orientation", "ControlPointOrientation", DicomLib.VR.FL, 3, 3, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ControlPointOrientation
			#region GeneralAccessorySequence
			/// <summary>
			/// From here the general accessory entries use consecutive elements, 0x420 through
			/// 0x425 (805962784 to 805962789). Most of the earlier entries stepped by 2.
			/// </summary>
			public static DicomTableItem GeneralAccessorySequence {
				get {
					return _GeneralAccessorySequence??(_GeneralAccessorySequence=new DicomTableItem(805962784u, "General Accessory Sequence", "GeneralAccessorySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion GeneralAccessorySequence
			#region GeneralAccessoryID
			public static DicomTableItem GeneralAccessoryID {
				get {
					return _GeneralAccessoryID??(_GeneralAccessoryID=new DicomTableItem(805962785u, "General Accessory ID", "GeneralAccessoryID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion GeneralAccessoryID
			#region GeneralAccessoryDescription
			public static DicomTableItem GeneralAccessoryDescription {
				get {
					return _GeneralAccessoryDescription??(_GeneralAccessoryDescription=new DicomTableItem(805962786u, "General Accessory Description", "GeneralAccessoryDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion GeneralAccessoryDescription
			#region GeneralAccessoryType
			public static DicomTableItem GeneralAccessoryType {
				get {
					return _GeneralAccessoryType??(_GeneralAccessoryType=new DicomTableItem(805962787u, "General Accessory Type", "GeneralAccessoryType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion GeneralAccessoryType
			#region GeneralAccessoryNumber
			public static DicomTableItem GeneralAccessoryNumber {
				get {
					return _GeneralAccessoryNumber??(_GeneralAccessoryNumber=new DicomTableItem(805962788u, "General Accessory Number", "GeneralAccessoryNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion GeneralAccessoryNumber
			#region SourceToGeneralAccessoryDistance
			/// <summary>
			/// This is a single FL distance at 0x425, the last of the general accessory entries.
			/// </summary>
			public static DicomTableItem SourceToGeneralAccessoryDistance {
				get {
					return _SourceToGeneralAccessoryDistance??(_SourceToGeneralAccessoryDistance=new DicomTableItem(805962789u, "Source to General Accessory Distance", "SourceToGeneralAccessoryDistance", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion SourceToGeneralAccessoryDistance
			#region ApplicatorGeometrySequence
			/// <summary>
			/// The applicator entries are also consecutive, 0x431 through 0x436 (805962801 to
			/// 805962806), headed by this SQ entry.
			/// </summary>
			public static DicomTableItem ApplicatorGeometrySequence {
				get {
					return _ApplicatorGeometrySequence??(_ApplicatorGeometrySequence=new DicomTableItem(805962801u, "Applicator Geometry Sequence", "ApplicatorGeometrySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ApplicatorGeometrySequence
			#region ApplicatorApertureShape
			public static DicomTableItem ApplicatorApertureShape {
				get {
					return _ApplicatorApertureShape??(_ApplicatorApertureShape=new DicomTableItem(805962802u, "Applicator Aperture Shape", "ApplicatorApertureShape", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ApplicatorApertureShape
			#region ApplicatorOpening
			public static DicomTableItem ApplicatorOpening {
				get {
					return _ApplicatorOpening??(_ApplicatorOpening=new DicomTableItem(805962803u, "Applicator Opening", "ApplicatorOpening", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ApplicatorOpening
			#region ApplicatorOpeningX
			/// <summary>
			/// ApplicatorOpeningX and ApplicatorOpeningY are separate single FL entries beside
			/// ApplicatorOpening, rather than one entry using a 2, 2 pair as ScanningSpotSize does.
			/// </summary>
			public static DicomTableItem ApplicatorOpeningX {
				get {
					return _ApplicatorOpeningX??(_ApplicatorOpeningX=new DicomTableItem(805962804u, "Applicator Opening X", "ApplicatorOpeningX", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ApplicatorOpeningX
			#region ApplicatorOpeningY
			public static DicomTableItem ApplicatorOpeningY {
				get {
					return _ApplicatorOpeningY??(_ApplicatorOpeningY=new DicomTableItem(805962805u, "Applicator Opening Y", "ApplicatorOpeningY", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion ApplicatorOpeningY
			#region SourceToApplicatorMountingPositionDistance
			public static DicomTableItem SourceToApplicatorMountingPositionDistance {
				get {
					return _SourceToApplicatorMountingPositionDistance??(_SourceToApplicatorMountingPositionDistance=new DicomTableItem(805962806u, "Source to Applicator Mounting Position Distance", "SourceToApplicatorMountingPositionDistance", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion SourceToApplicatorMountingPositionDistance
			#region NumberOfBlockSlabItems
			/// <summary>
			/// The block slab entries sit at 0x440 to 0x443: an IS count, an SQ, a DS thickness and
			/// a US number.
			/// </summary>
			public static DicomTableItem NumberOfBlockSlabItems {
				get {
					return _NumberOfBlockSlabItems??(_NumberOfBlockSlabItems=new DicomTableItem(805962816u, "Number of Block Slab Items", "NumberOfBlockSlabItems", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion NumberOfBlockSlabItems
			#region BlockSlabSequence
			public static DicomTableItem BlockSlabSequence {
				get {
					return _BlockSlabSequence??(_BlockSlabSequence=new DicomTableItem(805962817u, "Block Slab Sequence", "BlockSlabSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion BlockSlabSequence
			#region BlockSlabThickness
			/// <summary>
			/// This is the only DS entry in the block. DS is a decimal string, so the value arrives
			/// as text to be parsed into a decimal number, unlike the binary FL thickness entries.
			/// </summary>
			public static DicomTableItem BlockSlabThickness {
				get {
					return _BlockSlabThickness??(_BlockSlabThickness=new DicomTableItem(805962818u, "Block Slab Thickness", "BlockSlabThickness", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion BlockSlabThickness
			#region BlockSlabNumber
			/// <summary>
			/// This is the only US entry here, a binary unsigned 16-bit value. The other number
			/// entries, such as RangeShifterNumber, LateralSpreadingDeviceNumber,
			/// RangeModulatorNumber and GeneralAccessoryNumber, all use IS text.
			/// </summary>
			public static DicomTableItem BlockSlabNumber {
				get {
					return _BlockSlabNumber??(_BlockSlabNumber=new DicomTableItem(805962819u, "Block Slab Number", "BlockSlabNumber", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion BlockSlabNumber
			#region DeviceMotionControlSequence
			/// <summary>
			/// The device motion entries are consecutive at 0x450 to 0x453. The last one,
			/// 805962835, equals 0x300A0453, the upper end of the range in the file name.
			/// </summary>
			public static DicomTableItem DeviceMotionControlSequence {
				get {
					return _DeviceMotionControlSequence??(_DeviceMotionControlSequence=new DicomTableItem(805962832u, "Device Motion Control Sequence", "DeviceMotionControlSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion DeviceMotionControlSequence
			#region DeviceMotionExecutionMode
			public static DicomTableItem DeviceMotionExecutionMode {
				get {
					return _DeviceMotionExecutionMode??(_DeviceMotionExecutionMode=new DicomTableItem(805962833u, "Device Motion Execution Mode", "DeviceMotionExecutionMode", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion DeviceMotionExecutionMode
			#region DeviceMotionObservationMode
			public static DicomTableItem DeviceMotionObservationMode {
				get {
					return _DeviceMotionObservationMode??(_DeviceMotionObservationMode=new DicomTableItem(805962834u, "Device Motion Observation Mode", "DeviceMotionObservationMode", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion DeviceMotionObservationMode
			#region DeviceMotionParameterCodeSequence
			/// <summary>
			/// This SQ entry is the highest tag in the block. Any entry added after it should keep
			/// the ascending order, using a tag above 805962835.
			/// </summary>
			public static DicomTableItem DeviceMotionParameterCodeSequence {
				get {
					return _DeviceMotionParameterCodeSequence??(_DeviceMotionParameterCodeSequence=new DicomTableItem(805962835u, "Device Motion Parameter Code Sequence", "DeviceMotionParameterCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			#endregion DeviceMotionParameterCodeSequence
		}
	}
}
