/*
 * Supplies DicomTableItem descriptors for DICOM data elements whose tags run from (0018,0071) to
 * (0018,1134), with one static property per keyword in the nested ItemByKeyword class of the
 * partial DicomLibGenerated class. Each getter checks its underscore-prefixed backing field and,
 * only when that field is null, builds the item from a tag number, display name, keyword, value
 * representation, two counts and a mask, then stores and returns it. Nothing is built until a
 * property is first read, and no getter reads another, so callers may touch the properties in any
 * order. The tag argument is the group number times 65536 plus the element number, and the
 * properties run in ascending tag order.
 */
using System;
using System.Text;
using Welsario.Dicom.Lib;
namespace Welsario.Dicom.Lib.Utils
{
    internal partial class DicomLibGenerated
    {
		public static partial class ItemByKeyword
		{
#region Item accessors
			/// <summary>
			/// Tag 1572977 is 0x0018 × 65536 = 1572864, plus element 0x0071 = 113, which gives
			/// (0018,0071), the lowest tag in this table. CS is the DICOM code-string
			/// representation.
			/// </summary>
			public static DicomTableItem AcquisitionTerminationCondition
			{
				// The getter is the only place this descriptor is created, so every caller reaches
				// the item through this lazy check rather than through the backing field directly.
				get
				{
					// When the field is already set, `??` returns it without evaluating the right
					// side. On the first read it is null, so the parenthesised assignment stores
					// the new item and also yields it as the value returned. Dropping the
					// assignment would build a fresh item on every read.
					return _AcquisitionTerminationCondition ?? (_AcquisitionTerminationCondition = 
						new DicomTableItem(1572977, "Acquisition Termination Condition", "AcquisitionTerminationCondition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1572978 is 1572864 + 114 = (0018,0072), the element right after the previous entry.
			/// FD is the 8-byte floating-point representation.
			/// </summary>
			public static DicomTableItem EffectiveDuration
			{
				get
				{
					return _EffectiveDuration ?? (_EffectiveDuration = 
						new DicomTableItem(1572978, "Effective Duration", "EffectiveDuration", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// The start and termination entries alternate by tag rather than pairing up:
			/// (0018,0071) termination, (0018,0073) start, then (0018,0074) and (0018,0075) for
			/// their data entries.
			/// </summary>
			public static DicomTableItem AcquisitionStartCondition
			{
				get
				{
					return _AcquisitionStartCondition ?? (_AcquisitionStartCondition = 
						new DicomTableItem(1572979, "Acquisition Start Condition", "AcquisitionStartCondition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// IS is the integer-string representation, so the value is numeric text rather than a
			/// binary integer, unlike the FD entries around it.
			/// </summary>
			public static DicomTableItem AcquisitionStartConditionData
			{
				get
				{
					return _AcquisitionStartConditionData ?? (_AcquisitionStartConditionData = 
						new DicomTableItem(1572980, "Acquisition Start Condition Data", "AcquisitionStartConditionData", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem AcquisitionTerminationConditionData
			{
				get
				{
					return _AcquisitionTerminationConditionData ?? (_AcquisitionTerminationConditionData = 
						new DicomTableItem(1572981, "Acquisition Termination Condition Data", "AcquisitionTerminationConditionData", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1572992 is 1572864 + 128 = (0018,0080), so the table jumps from element 0x0075 to
			/// 0x0080. Tags need not be contiguous, but new entries should keep the ascending
			/// order.
			/// </summary>
			public static DicomTableItem RepetitionTime
			{
				get
				{
					return _RepetitionTime ?? (_RepetitionTime = 
						new DicomTableItem(1572992, "Repetition Time", "RepetitionTime", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// (0018,0081), built with the same FD type and counts of 1 and 1 as RepetitionTime.
			/// Only the tag, name and keyword differ between the two.
			/// </summary>
			public static DicomTableItem EchoTime
			{
				get
				{
					return _EchoTime ?? (_EchoTime = 
						new DicomTableItem(1572993, "Echo Time", "EchoTime", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem InversionTime
			{
				get
				{
					return _InversionTime ?? (_InversionTime = 
						new DicomTableItem(1572994, "Inversion Time", "InversionTime", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem NumberOfAverages
			{
				get
				{
					return _NumberOfAverages ?? (_NumberOfAverages = 
						new DicomTableItem(1572995, "Number of Averages", "NumberOfAverages", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ImagingFrequency
			{
				get
				{
					return _ImagingFrequency ?? (_ImagingFrequency = 
						new DicomTableItem(1572996, "Imaging Frequency", "ImagingFrequency", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// SH is the short-string representation, whereas the device and identifier entries
			/// further on use LO, the long-string form.
			/// </summary>
			public static DicomTableItem ImagedNucleus
			{
				get
				{
					return _ImagedNucleus ?? (_ImagedNucleus = 
						new DicomTableItem(1572997, "Imaged Nucleus", "ImagedNucleus", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// The display name keeps the parentheses of "Echo Number(s)" while the keyword and
			/// property name drop them. This is one of seven entries here whose second count is -1
			/// instead of 1.
			/// </summary>
			public static DicomTableItem EchoNumbers
			{
				get
				{
					return _EchoNumbers ?? (_EchoNumbers = 
						new DicomTableItem(1572998, "Echo Number(s)", "EchoNumbers", DicomLib.VR.IS, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1572999 is 1572864 + 135 = (0018,0087). The property name always equals the keyword
			/// string passed to the constructor, so a renamed property needs the same change in
			/// that argument.
			/// </summary>
			public static DicomTableItem MagneticFieldStrength
			{
				get
				{
					return _MagneticFieldStrength ?? (_MagneticFieldStrength = 
						new DicomTableItem(1572999, "Magnetic Field Strength", "MagneticFieldStrength", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem SpacingBetweenSlices
			{
				get
				{
					return _SpacingBetweenSlices ?? (_SpacingBetweenSlices = 
						new DicomTableItem(1573000, "Spacing Between Slices", "SpacingBetweenSlices", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1573001 is 1572864 + 137 = (0018,0089). It is stored as IS, so the step count
			/// arrives as integer text.
			/// </summary>
			public static DicomTableItem NumberOfPhaseEncodingSteps
			{
				get
				{
					return _NumberOfPhaseEncodingSteps ?? (_NumberOfPhaseEncodingSteps = 
						new DicomTableItem(1573001, "Number of Phase Encoding Steps", "NumberOfPhaseEncodingSteps", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1573008 is 1572864 + 144 = (0018,0090), which skips elements 0x008A to 0x008F.
			/// </summary>
			public static DicomTableItem DataCollectionDiameter
			{
				get
				{
					return _DataCollectionDiameter ?? (_DataCollectionDiameter = 
						new DicomTableItem(1573008, "Data Collection Diameter", "DataCollectionDiameter", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem EchoTrainLength
			{
				get
				{
					return _EchoTrainLength ?? (_EchoTrainLength = 
						new DicomTableItem(1573009, "Echo Train Length", "EchoTrainLength", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1573011 is 1572864 + 147 = (0018,0093), so element 0x0092 has no entry between
			/// EchoTrainLength and this one.
			/// </summary>
			public static DicomTableItem PercentSampling
			{
				get
				{
					return _PercentSampling ?? (_PercentSampling = 
						new DicomTableItem(1573011, "Percent Sampling", "PercentSampling", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem PercentPhaseFieldOfView
			{
				get
				{
					return _PercentPhaseFieldOfView ?? (_PercentPhaseFieldOfView = 
						new DicomTableItem(1573012, "Percent Phase Field of View", "PercentPhaseFieldOfView", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1573013 is 1572864 + 149 = (0018,0095), the last entry in the 0x00xx element range
			/// before the table jumps into 0x1000 and above.
			/// </summary>
			public static DicomTableItem PixelBandwidth
			{
				get
				{
					return _PixelBandwidth ?? (_PixelBandwidth = 
						new DicomTableItem(1573013, "Pixel Bandwidth", "PixelBandwidth", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1576960 is 1572864 + 4096 = (0018,1000), the first entry with a four-digit element
			/// number.
			/// </summary>
			public static DicomTableItem DeviceSerialNumber
			{
				get
				{
					return _DeviceSerialNumber ?? (_DeviceSerialNumber = 
						new DicomTableItem(1576960, "Device Serial Number", "DeviceSerialNumber", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1576962 is (0018,1002), so (0018,1001) is absent. UI is the unique-identifier
			/// representation.
			/// </summary>
			public static DicomTableItem DeviceUID
			{
				get
				{
					return _DeviceUID ?? (_DeviceUID = 
						new DicomTableItem(1576962, "Device UID", "DeviceUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem DeviceID
			{
				get
				{
					return _DeviceID ?? (_DeviceID = 
						new DicomTableItem(1576963, "Device ID", "DeviceID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// This is one of the run of identifier entries from (0018,1003) to (0018,1008). Each
			/// is LO with counts of 1 and 1, differing only in tag, name and keyword.
			/// </summary>
			public static DicomTableItem PlateID
			{
				get
				{
					return _PlateID ?? (_PlateID = 
						new DicomTableItem(1576964, "Plate ID", "PlateID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem GeneratorID
			{
				get
				{
					return _GeneratorID ?? (_GeneratorID = 
						new DicomTableItem(1576965, "Generator ID", "GeneratorID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem GridID
			{
				get
				{
					return _GridID ?? (_GridID = 
						new DicomTableItem(1576966, "Grid ID", "GridID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem CassetteID
			{
				get
				{
					return _CassetteID ?? (_CassetteID = 
						new DicomTableItem(1576967, "Cassette ID", "CassetteID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem GantryID
			{
				get
				{
					return _GantryID ?? (_GantryID = 
						new DicomTableItem(1576968, "Gantry ID", "GantryID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1576976 is 1572864 + 4112 = (0018,1010). It opens the secondary-capture and hardcopy
			/// entries that run up to (0018,101B).
			/// </summary>
			public static DicomTableItem SecondaryCaptureDeviceID
			{
				get
				{
					return _SecondaryCaptureDeviceID ?? (_SecondaryCaptureDeviceID = 
						new DicomTableItem(1576976, "Secondary Capture Device ID", "SecondaryCaptureDeviceID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem HardcopyCreationDeviceID
			{
				get
				{
					return _HardcopyCreationDeviceID ?? (_HardcopyCreationDeviceID = 
						new DicomTableItem(1576977, "Hardcopy Creation Device ID", "HardcopyCreationDeviceID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1576978 is (0018,1012). DA is the DICOM date representation, and it pairs with the
			/// TM entry that follows.
			/// </summary>
			public static DicomTableItem DateOfSecondaryCapture
			{
				get
				{
					return _DateOfSecondaryCapture ?? (_DateOfSecondaryCapture = 
						new DicomTableItem(1576978, "Date of Secondary Capture", "DateOfSecondaryCapture", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1576980 is (0018,1014), so (0018,1013) is skipped even though the date and time
			/// entries belong together.
			/// </summary>
			public static DicomTableItem TimeOfSecondaryCapture
			{
				get
				{
					return _TimeOfSecondaryCapture ?? (_TimeOfSecondaryCapture = 
						new DicomTableItem(1576980, "Time of Secondary Capture", "TimeOfSecondaryCapture", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// The secondary-capture and hardcopy manufacturer entries interleave by tag:
			/// (0018,1016) secondary capture, then (0018,1017) hardcopy.
			/// </summary>
			public static DicomTableItem SecondaryCaptureDeviceManufacturer
			{
				get
				{
					return _SecondaryCaptureDeviceManufacturer ?? (_SecondaryCaptureDeviceManufacturer = 
						new DicomTableItem(1576982, "Secondary Capture Device Manufacturer", "SecondaryCaptureDeviceManufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem HardcopyDeviceManufacturer
			{
				get
				{
					return _HardcopyDeviceManufacturer ?? (_HardcopyDeviceManufacturer = 
						new DicomTableItem(1576983, "Hardcopy Device Manufacturer", "HardcopyDeviceManufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// The display name keeps the apostrophe in "Manufacturer's" while the keyword drops
			/// it. Keywords here contain only letters, with the spaces and punctuation of the
			/// display name removed.
			/// </summary>
			public static DicomTableItem SecondaryCaptureDeviceManufacturerModelName
			{
				get
				{
					return _SecondaryCaptureDeviceManufacturerModelName ?? (_SecondaryCaptureDeviceManufacturerModelName = 
						new DicomTableItem(1576984, "Secondary Capture Device Manufacturer's Model Name", "SecondaryCaptureDeviceManufacturerModelName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// Its second count is -1, where the single-valued manufacturer entries on either side
			/// pass 1.
			/// </summary>
			public static DicomTableItem SecondaryCaptureDeviceSoftwareVersions
			{
				get
				{
					return _SecondaryCaptureDeviceSoftwareVersions ?? (_SecondaryCaptureDeviceSoftwareVersions = 
						new DicomTableItem(1576985, "Secondary Capture Device Software Versions", "SecondaryCaptureDeviceSoftwareVersions", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// (0018,101A) uses the same LO type and counts of 1 and -1 as SoftwareVersions,
			/// although its display name is singular.
			/// </summary>
			public static DicomTableItem HardcopyDeviceSoftwareVersion
			{
				get
				{
					return _HardcopyDeviceSoftwareVersion ?? (_HardcopyDeviceSoftwareVersion = 
						new DicomTableItem(1576986, "Hardcopy Device Software Version", "HardcopyDeviceSoftwareVersion", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem HardcopyDeviceManufacturerModelName
			{
				get
				{
					return _HardcopyDeviceManufacturerModelName ?? (_HardcopyDeviceManufacturerModelName = 
						new DicomTableItem(1576987, "Hardcopy Device Manufacturer's Model Name", "HardcopyDeviceManufacturerModelName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1576992 is 1572864 + 4128 = (0018,1020). Counts of 1 and -1 match the two device
			/// software entries above.
			/// </summary>
			public static DicomTableItem SoftwareVersions
			{
				get
				{
					return _SoftwareVersions ?? (_SoftwareVersions = 
						new DicomTableItem(1576992, "Software Version(s)", "SoftwareVersions", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem VideoImageFormatAcquired
			{
				get
				{
					return _VideoImageFormatAcquired ?? (_VideoImageFormatAcquired = 
						new DicomTableItem(1576994, "Video Image Format Acquired", "VideoImageFormatAcquired", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem DigitalImageFormatAcquired
			{
				get
				{
					return _DigitalImageFormatAcquired ?? (_DigitalImageFormatAcquired = 
						new DicomTableItem(1576995, "Digital Image Format Acquired", "DigitalImageFormatAcquired", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577008 is 1572864 + 4144 = (0018,1030). Only ProtocolName occupies the 0x103x
			/// elements in this table.
			/// </summary>
			public static DicomTableItem ProtocolName
			{
				get
				{
					return _ProtocolName ?? (_ProtocolName = 
						new DicomTableItem(1577008, "Protocol Name", "ProtocolName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577024 is 1572864 + 4160 = (0018,1040). The slash in "Contrast/Bolus" appears only
			/// in the display name and never in the keyword.
			/// </summary>
			public static DicomTableItem ContrastBolusRoute
			{
				get
				{
					return _ContrastBolusRoute ?? (_ContrastBolusRoute = 
						new DicomTableItem(1577024, "Contrast/Bolus Route", "ContrastBolusRoute", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ContrastBolusVolume
			{
				get
				{
					return _ContrastBolusVolume ?? (_ContrastBolusVolume = 
						new DicomTableItem(1577025, "Contrast/Bolus Volume", "ContrastBolusVolume", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ContrastBolusStartTime
			{
				get
				{
					return _ContrastBolusStartTime ?? (_ContrastBolusStartTime = 
						new DicomTableItem(1577026, "Contrast/Bolus Start Time", "ContrastBolusStartTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ContrastBolusStopTime
			{
				get
				{
					return _ContrastBolusStopTime ?? (_ContrastBolusStopTime = 
						new DicomTableItem(1577027, "Contrast/Bolus Stop Time", "ContrastBolusStopTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// (0018,1044) is FD. Its neighbours (0018,1042) and (0018,1043) are TM times and
			/// (0018,1045) is IS, so the types change entry by entry.
			/// </summary>
			public static DicomTableItem ContrastBolusTotalDose
			{
				get
				{
					return _ContrastBolusTotalDose ?? (_ContrastBolusTotalDose = 
						new DicomTableItem(1577028, "Contrast/Bolus Total Dose", "ContrastBolusTotalDose", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem SyringeCounts
			{
				get
				{
					return _SyringeCounts ?? (_SyringeCounts = 
						new DicomTableItem(1577029, "Syringe Counts", "SyringeCounts", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// This FD entry has a second count of -1, unlike the single-valued FD entries around
			/// it. It shares that pattern with ContrastFlowDuration at (0018,1047).
			/// </summary>
			public static DicomTableItem ContrastFlowRate
			{
				get
				{
					return _ContrastFlowRate ?? (_ContrastFlowRate = 
						new DicomTableItem(1577030, "Contrast Flow Rate", "ContrastFlowRate", DicomLib.VR.FD, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ContrastFlowDuration
			{
				get
				{
					return _ContrastFlowDuration ?? (_ContrastFlowDuration = 
						new DicomTableItem(1577031, "Contrast Flow Duration", "ContrastFlowDuration", DicomLib.VR.FD, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// (0018,1048) is CS, unlike the FD concentration entry at (0018,1049) that follows.
			/// </summary>
			public static DicomTableItem ContrastBolusIngredient
			{
				get
				{
					return _ContrastBolusIngredient ?? (_ContrastBolusIngredient = 
						new DicomTableItem(1577032, "Contrast/Bolus Ingredient", "ContrastBolusIngredient", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ContrastBolusIngredientConcentration
			{
				get
				{
					return _ContrastBolusIngredientConcentration ?? (_ContrastBolusIngredientConcentration = 
						new DicomTableItem(1577033, "Contrast/Bolus Ingredient Concentration", "ContrastBolusIngredientConcentration", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577040 is 1572864 + 4176 = (0018,1050). It is the only entry between the contrast
			/// entries ending at 0x1049 and the trigger entries starting at 0x1060.
			/// </summary>
			public static DicomTableItem SpatialResolution
			{
				get
				{
					return _SpatialResolution ?? (_SpatialResolution = 
						new DicomTableItem(1577040, "Spatial Resolution", "SpatialResolution", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577056 is 1572864 + 4192 = (0018,1060). This starts the timing and trigger entries
			/// that run up to (0018,106E).
			/// </summary>
			public static DicomTableItem TriggerTime
			{
				get
				{
					return _TriggerTime ?? (_TriggerTime = 
						new DicomTableItem(1577056, "Trigger Time", "TriggerTime", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem TriggerSourceOrType
			{
				get
				{
					return _TriggerSourceOrType ?? (_TriggerSourceOrType = 
						new DicomTableItem(1577057, "Trigger Source or Type", "TriggerSourceOrType", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem NominalInterval
			{
				get
				{
					return _NominalInterval ?? (_NominalInterval = 
						new DicomTableItem(1577058, "Nominal Interval", "NominalInterval", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem FrameTime
			{
				get
				{
					return _FrameTime ?? (_FrameTime = 
						new DicomTableItem(1577059, "Frame Time", "FrameTime", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem CardiacFramingType
			{
				get
				{
					return _CardiacFramingType ?? (_CardiacFramingType = 
						new DicomTableItem(1577060, "Cardiac Framing Type", "CardiacFramingType", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// Like the other FD entries with a second count of -1, this one departs from the
			/// single-valued FrameTime at (0018,1063).
			/// </summary>
			public static DicomTableItem FrameTimeVector
			{
				get
				{
					return _FrameTimeVector ?? (_FrameTimeVector = 
						new DicomTableItem(1577061, "Frame Time Vector", "FrameTimeVector", DicomLib.VR.FD, 1, -1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem FrameDelay
			{
				get
				{
					return _FrameDelay ?? (_FrameDelay = 
						new DicomTableItem(1577062, "Frame Delay", "FrameDelay", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem ImageTriggerDelay
			{
				get
				{
					return _ImageTriggerDelay ?? (_ImageTriggerDelay = 
						new DicomTableItem(1577063, "Image Trigger Delay", "ImageTriggerDelay", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem MultiplexGroupTimeOffset
			{
				get
				{
					return _MultiplexGroupTimeOffset ?? (_MultiplexGroupTimeOffset = 
						new DicomTableItem(1577064, "Multiplex Group Time Offset", "MultiplexGroupTimeOffset", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem TriggerTimeOffset
			{
				get
				{
					return _TriggerTimeOffset ?? (_TriggerTimeOffset = 
						new DicomTableItem(1577065, "Trigger Time Offset", "TriggerTimeOffset", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem SynchronizationTrigger
			{
				get
				{
					return _SynchronizationTrigger ?? (_SynchronizationTrigger = 
						new DicomTableItem(1577066, "Synchronization Trigger", "SynchronizationTrigger", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577068 is 1572864 + 4204 = (0018,106C). It is the only entry in this table whose
			/// counts are 2 and 2 rather than starting at 1. US is the unsigned 16-bit
			/// representation.
			/// </summary>
			public static DicomTableItem SynchronizationChannel
			{
				get
				{
					return _SynchronizationChannel ?? (_SynchronizationChannel = 
						new DicomTableItem(1577068, "Synchronization Channel", "SynchronizationChannel", DicomLib.VR.US, 2, 2, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577070 is (0018,106E). UL is the unsigned 32-bit representation, and only this
			/// entry uses it here.
			/// </summary>
			public static DicomTableItem TriggerSamplePosition
			{
				get
				{
					return _TriggerSamplePosition ?? (_TriggerSamplePosition = 
						new DicomTableItem(1577070, "Trigger Sample Position", "TriggerSamplePosition", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577072 is 1572864 + 4208 = (0018,1070). It opens the radiopharmaceutical and
			/// radionuclide entries that run through (0018,1079).
			/// </summary>
			public static DicomTableItem RadiopharmaceuticalRoute
			{
				get
				{
					return _RadiopharmaceuticalRoute ?? (_RadiopharmaceuticalRoute = 
						new DicomTableItem(1577072, "Radiopharmaceutical Route", "RadiopharmaceuticalRoute", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadiopharmaceuticalVolume
			{
				get
				{
					return _RadiopharmaceuticalVolume ?? (_RadiopharmaceuticalVolume = 
						new DicomTableItem(1577073, "Radiopharmaceutical Volume", "RadiopharmaceuticalVolume", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadiopharmaceuticalStartTime
			{
				get
				{
					return _RadiopharmaceuticalStartTime ?? (_RadiopharmaceuticalStartTime = 
						new DicomTableItem(1577074, "Radiopharmaceutical Start Time", "RadiopharmaceuticalStartTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadiopharmaceuticalStopTime
			{
				get
				{
					return _RadiopharmaceuticalStopTime ?? (_RadiopharmaceuticalStopTime = 
						new DicomTableItem(1577075, "Radiopharmaceutical Stop Time", "RadiopharmaceuticalStopTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadionuclideTotalDose
			{
				get
				{
					return _RadionuclideTotalDose ?? (_RadionuclideTotalDose = 
						new DicomTableItem(1577076, "Radionuclide Total Dose", "RadionuclideTotalDose", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadionuclideHalfLife
			{
				get
				{
					return _RadionuclideHalfLife ?? (_RadionuclideHalfLife = 
						new DicomTableItem(1577077, "Radionuclide Half Life", "RadionuclideHalfLife", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadionuclidePositronFraction
			{
				get
				{
					return _RadionuclidePositronFraction ?? (_RadionuclidePositronFraction = 
						new DicomTableItem(1577078, "Radionuclide Positron Fraction", "RadionuclidePositronFraction", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadiopharmaceuticalSpecificActivity
			{
				get
				{
					return _RadiopharmaceuticalSpecificActivity ?? (_RadiopharmaceuticalSpecificActivity = 
						new DicomTableItem(1577079, "Radiopharmaceutical Specific Activity", "RadiopharmaceuticalSpecificActivity", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577080 is 1572864 + 4216 = (0018,1078). DT is the combined date-time
			/// representation, unlike the TM-only start time at (0018,1072).
			/// </summary>
			public static DicomTableItem RadiopharmaceuticalStartDateTime
			{
				get
				{
					return _RadiopharmaceuticalStartDateTime ?? (_RadiopharmaceuticalStartDateTime = 
						new DicomTableItem(1577080, "Radiopharmaceutical Start DateTime", "RadiopharmaceuticalStartDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem RadiopharmaceuticalStopDateTime
			{
				get
				{
					return _RadiopharmaceuticalStopDateTime ?? (_RadiopharmaceuticalStopDateTime = 
						new DicomTableItem(1577081, "Radiopharmaceutical Stop DateTime", "RadiopharmaceuticalStopDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem BeatRejectionFlag
			{
				get
				{
					return _BeatRejectionFlag ?? (_BeatRejectionFlag = 
						new DicomTableItem(1577088, "Beat Rejection Flag", "BeatRejectionFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// The hyphen in "R-R" is kept only in the display name. The keyword LowRRValue uses
			/// plain letters, as does HighRRValue.
			/// </summary>
			public static DicomTableItem LowRRValue
			{
				get
				{
					return _LowRRValue ?? (_LowRRValue = 
						new DicomTableItem(1577089, "Low R-R Value", "LowRRValue", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem HighRRValue
			{
				get
				{
					return _HighRRValue ?? (_HighRRValue = 
						new DicomTableItem(1577090, "High R-R Value", "HighRRValue", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem IntervalsAcquired
			{
				get
				{
					return _IntervalsAcquired ?? (_IntervalsAcquired = 
						new DicomTableItem(1577091, "Intervals Acquired", "IntervalsAcquired", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem IntervalsRejected
			{
				get
				{
					return _IntervalsRejected ?? (_IntervalsRejected = 
						new DicomTableItem(1577092, "Intervals Rejected", "IntervalsRejected", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// The property name, keyword string and display-name prefix all keep the capitals of
			/// PVC, so the keyword stays exactly as written.
			/// </summary>
			public static DicomTableItem PVCRejection
			{
				get
				{
					return _PVCRejection ?? (_PVCRejection = 
						new DicomTableItem(1577093, "PVC Rejection", "PVCRejection", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem SkipBeats
			{
				get
				{
					return _SkipBeats ?? (_SkipBeats = 
						new DicomTableItem(1577094, "Skip Beats", "SkipBeats", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577096 is (0018,1088), so element 0x1087 is skipped after SkipBeats at (0018,1086).
			/// </summary>
			public static DicomTableItem HeartRate
			{
				get
				{
					return _HeartRate ?? (_HeartRate = 
						new DicomTableItem(1577096, "Heart Rate", "HeartRate", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem CardiacNumberOfImages
			{
				get
				{
					return _CardiacNumberOfImages ?? (_CardiacNumberOfImages = 
						new DicomTableItem(1577104, "Cardiac Number of Images", "CardiacNumberOfImages", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577108 is 1572864 + 4244 = (0018,1094). It is the last entry below the jump to
			/// (0018,1100).
			/// </summary>
			public static DicomTableItem TriggerWindow
			{
				get
				{
					return _TriggerWindow ?? (_TriggerWindow = 
						new DicomTableItem(1577108, "Trigger Window", "TriggerWindow", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577216 is 1572864 + 4352 = (0018,1100), which skips elements 0x1095 to 0x10FF.
			/// </summary>
			public static DicomTableItem ReconstructionDiameter
			{
				get
				{
					return _ReconstructionDiameter ?? (_ReconstructionDiameter = 
						new DicomTableItem(1577216, "Reconstruction Diameter", "ReconstructionDiameter", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577232 is 1572864 + 4368 = (0018,1110). It and (0018,1111) form the distance pair,
			/// both FD.
			/// </summary>
			public static DicomTableItem DistanceSourceToDetector
			{
				get
				{
					return _DistanceSourceToDetector ?? (_DistanceSourceToDetector = 
						new DicomTableItem(1577232, "Distance Source to Detector", "DistanceSourceToDetector", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem DistanceSourceToPatient
			{
				get
				{
					return _DistanceSourceToPatient ?? (_DistanceSourceToPatient = 
						new DicomTableItem(1577233, "Distance Source to Patient", "DistanceSourceToPatient", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem EstimatedRadiographicMagnificationFactor
			{
				get
				{
					return _EstimatedRadiographicMagnificationFactor ?? (_EstimatedRadiographicMagnificationFactor = 
						new DicomTableItem(1577236, "Estimated Radiographic Magnification Factor", "EstimatedRadiographicMagnificationFactor", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577248 is 1572864 + 4384 = (0018,1120). The tilt and slew entries at 0x1120 and
			/// 0x1121 are both FD with counts of 1 and 1.
			/// </summary>
			public static DicomTableItem GantryDetectorTilt
			{
				get
				{
					return _GantryDetectorTilt ?? (_GantryDetectorTilt = 
						new DicomTableItem(1577248, "Gantry/Detector Tilt", "GantryDetectorTilt", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem GantryDetectorSlew
			{
				get
				{
					return _GantryDetectorSlew ?? (_GantryDetectorSlew = 
						new DicomTableItem(1577249, "Gantry/Detector Slew", "GantryDetectorSlew", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem TableHeight
			{
				get
				{
					return _TableHeight ?? (_TableHeight = 
						new DicomTableItem(1577264, "Table Height", "TableHeight", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			public static DicomTableItem TableTraverse
			{
				get
				{
					return _TableTraverse ?? (_TableTraverse = 
						new DicomTableItem(1577265, "Table Traverse", "TableTraverse", DicomLib.VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
			/// <summary>
			/// 1577268 is 1572864 + 4404 = (0018,1134), the highest tag in this table. It is CS,
			/// unlike the FD height and traverse entries just before it.
			/// </summary>
			public static DicomTableItem TableMotion
			{
				get
				{
					return _TableMotion ?? (_TableMotion = 
						new DicomTableItem(1577268, "Table Motion", "TableMotion", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
				}
			}
#endregion
		}
	}
}
