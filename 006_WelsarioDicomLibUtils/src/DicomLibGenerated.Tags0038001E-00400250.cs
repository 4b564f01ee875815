/*
 * Builds one DicomTableItem per DICOM attribute whose tag lies between 0x0038001E and 0x00400250,
 * each exposed as a static read-only property of the nested ItemByKeyword class. Every getter uses
 * the same lazy pattern: it returns its underscore-prefixed field when that is set, and otherwise
 * constructs the item, stores it in the field and returns it, so nothing is allocated until the
 * first read. Each constructor call passes the tag as one 32-bit integer (group in the high 16
 * bits, element in the low 16), the display name, the keyword, the value representation, a pair of
 * value-multiplicity bounds and a tag mask, which is TagMaskEnum.None for every entry here. The
 * entries run in ascending tag order, and because both DicomLibGenerated and ItemByKeyword are
 * partial, other declarations can add members to the same classes.
 */
#region Related third party imports
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
#endregion

namespace Welsario.Dicom.Lib.Utils
{
	internal partial class DicomLibGenerated
	{
		public static partial class ItemByKeyword
		{
			/// <summary>
			/// 3670046 is 0x0038001E: group 0x0038 gives 0x38 × 65536 = 3670016, and element 0x001E
			/// adds 30. That matches the lower bound in the file name. The ?? operator reads
			/// _ScheduledPatientInstitutionResidence first, and the parenthesised assignment runs
			/// only when that field is null; the assignment both stores the new item and yields it
			/// as the getter's result.
			/// </summary>
			public static DicomTableItem ScheduledPatientInstitutionResidence => _ScheduledPatientInstitutionResidence ?? (_ScheduledPatientInstitutionResidence = new DicomTableItem(3670046, "Scheduled Patient Institution Residence", "ScheduledPatientInstitutionResidence", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// Tag 0x00380020 (3670016 + 32) with VR DA, a date-only value. The matching time of
			/// day is a separate item at element 0x0021 with VR TM, so reading a full admission
			/// moment takes both entries.
			/// </summary>
			public static DicomTableItem AdmittingDate => _AdmittingDate ?? (_AdmittingDate = new DicomTableItem(3670048, "Admitting Date", "AdmittingDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The property name, the backing field name and the third constructor argument all
			/// spell the same keyword. When adding or renaming an entry, change all three together
			/// so the property reached by keyword describes the attribute that actually carries
			/// that keyword.
			/// </summary>
			public static DicomTableItem AdmittingTime => _AdmittingTime ?? (_AdmittingTime = new DicomTableItem(3670049, "Admitting Time", "AdmittingTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 3670064 = 3670016 + 0x30, so this is 0x00380030. The time entry below uses element
			/// 0x0032 (3670066), two elements on rather than one.
			/// </summary>
			public static DicomTableItem DischargeDate => _DischargeDate ?? (_DischargeDate = new DicomTableItem(3670064, "Discharge Date", "DischargeDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem DischargeTime => _DischargeTime ?? (_DischargeTime = new DicomTableItem(3670066, "Discharge Time", "DischargeTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem DischargeDiagnosisDescription => _DischargeDiagnosisDescription ?? (_DischargeDiagnosisDescription = new DicomTableItem(3670080, "Discharge Diagnosis Description", "DischargeDiagnosisDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// VR SQ marks a sequence, whose value is a set of nested items rather than text. The
			/// multiplicity pair stays 1, 1 because the sequence itself counts as a single value,
			/// however many items it holds.
			/// </summary>
			public static DicomTableItem DischargeDiagnosisCodeSequence => _DischargeDiagnosisCodeSequence ?? (_DischargeDiagnosisCodeSequence = new DicomTableItem(3670084, "Discharge Diagnosis Code Sequence", "DischargeDiagnosisCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem SpecialNeeds => _SpecialNeeds ?? (_SpecialNeeds = new DicomTableItem(3670096, "Special Needs", "SpecialNeeds", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ServiceEpisodeID => _ServiceEpisodeID ?? (_ServiceEpisodeID = new DicomTableItem(3670112, "Service Episode ID", "ServiceEpisodeID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The display name keeps the lower-case "of" and spaces, while the keyword uses the
			/// identifier form "IssuerOf…". Lookups by keyword must use the third argument's
			/// spelling, not the readable name.
			/// </summary>
			public static DicomTableItem IssuerOfServiceEpisodeID => _IssuerOfServiceEpisodeID ?? (_IssuerOfServiceEpisodeID = new DicomTableItem(3670113, "Issuer of Service Episode ID", "IssuerOfServiceEpisodeID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ServiceEpisodeDescription => _ServiceEpisodeDescription ?? (_ServiceEpisodeDescription = new DicomTableItem(3670114, "Service Episode Description", "ServiceEpisodeDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem IssuerOfServiceEpisodeIDSequence => _IssuerOfServiceEpisodeIDSequence ?? (_IssuerOfServiceEpisodeIDSequence = new DicomTableItem(3670116, "Issuer of Service Episode ID Sequence", "IssuerOfServiceEpisodeIDSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 3670272 = 3670016 + 256, so this is 0x00380100. The element jumps from 0x0064 on the
			/// previous entry to 0x0100, which starts a new block of elements within group 0x0038.
			/// </summary>
			public static DicomTableItem PertinentDocumentsSequence => _PertinentDocumentsSequence ?? (_PertinentDocumentsSequence = new DicomTableItem(3670272, "Pertinent Documents Sequence", "PertinentDocumentsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem PertinentResourcesSequence => _PertinentResourcesSequence ?? (_PertinentResourcesSequence = new DicomTableItem(3670273, "Pertinent Resources Sequence", "PertinentResourcesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ResourceDescription => _ResourceDescription ?? (_ResourceDescription = new DicomTableItem(3670274, "Resource Description", "ResourceDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem CurrentPatientLocation => _CurrentPatientLocation ?? (_CurrentPatientLocation = new DicomTableItem(3670784, "Current Patient Location", "CurrentPatientLocation", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The display name includes an apostrophe ("Patient's"), and the keyword drops it. The
			/// two strings are not always derivable from each other by removing spaces.
			/// </summary>
			public static DicomTableItem PatientInstitutionResidence => _PatientInstitutionResidence ?? (_PatientInstitutionResidence = new DicomTableItem(3671040, "Patient's Institution Residence", "PatientInstitutionResidence", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem PatientState => _PatientState ?? (_PatientState = new DicomTableItem(3671296, "Patient State", "PatientState", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem PatientClinicalTrialParticipationSequence => _PatientClinicalTrialParticipationSequence ?? (_PatientClinicalTrialParticipationSequence = new DicomTableItem(3671298, "Patient Clinical Trial Participation Sequence", "PatientClinicalTrialParticipationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 3686400 = 3670016 + 16384, that is element 0x4000 in group 0x0038. This is the
			/// highest element used for that group in this file. VR LT holds long free text, unlike
			/// the LO short strings above it.
			/// </summary>
			public static DicomTableItem VisitComments => _VisitComments ?? (_VisitComments = new DicomTableItem(3686400, "Visit Comments", "VisitComments", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The group changes here. 0x003A × 65536 = 3801088, and element 0x0004 adds 4, giving
			/// 3801092. Every entry from here through ChannelMode shares group 0x003A.
			/// </summary>
			public static DicomTableItem WaveformOriginality => _WaveformOriginality ?? (_WaveformOriginality = new DicomTableItem(3801092, "Waveform Originality", "WaveformOriginality", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// US is an unsigned 16-bit binary value, while the sample count below uses UL
			/// (unsigned 32-bit). The channel count and the sample count therefore have different
			/// numeric ranges.
			/// </summary>
			public static DicomTableItem NumberOfWaveformChannels => _NumberOfWaveformChannels ?? (_NumberOfWaveformChannels = new DicomTableItem(3801093, "Number of Waveform Channels", "NumberOfWaveformChannels", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem NumberOfWaveformSamples => _NumberOfWaveformSamples ?? (_NumberOfWaveformSamples = new DicomTableItem(3801104, "Number of Waveform Samples", "NumberOfWaveformSamples", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// DS stores a number as a decimal string, so consumers must parse this frequency as
			/// text rather than read it as a binary float.
			/// </summary>
			public static DicomTableItem SamplingFrequency => _SamplingFrequency ?? (_SamplingFrequency = new DicomTableItem(3801114, "Sampling Frequency", "SamplingFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem MultiplexGroupLabel => _MultiplexGroupLabel ?? (_MultiplexGroupLabel = new DicomTableItem(3801120, "Multiplex Group Label", "MultiplexGroupLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 3801600 = 3801088 + 512, so this is element 0x0200. It opens the block of
			/// per-channel attributes that follows through element 0x021A.
			/// </summary>
			public static DicomTableItem ChannelDefinitionSequence => _ChannelDefinitionSequence ?? (_ChannelDefinitionSequence = new DicomTableItem(3801600, "Channel Definition Sequence", "ChannelDefinitionSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem WaveformChannelNumber => _WaveformChannelNumber ?? (_WaveformChannelNumber = new DicomTableItem(3801602, "Waveform Channel Number", "WaveformChannelNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelLabel => _ChannelLabel ?? (_ChannelLabel = new DicomTableItem(3801603, "Channel Label", "ChannelLabel", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The pair 1, -1 means at least one value with no fixed upper bound. A channel status
			/// may therefore list several codes, unlike the neighbouring single-valued entries.
			/// </summary>
			public static DicomTableItem ChannelStatus => _ChannelStatus ?? (_ChannelStatus = new DicomTableItem(3801605, "Channel Status", "ChannelStatus", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelSourceSequence => _ChannelSourceSequence ?? (_ChannelSourceSequence = new DicomTableItem(3801608, "Channel Source Sequence", "ChannelSourceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelSourceModifiersSequence => _ChannelSourceModifiersSequence ?? (_ChannelSourceModifiersSequence = new DicomTableItem(3801609, "Channel Source Modifiers Sequence", "ChannelSourceModifiersSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem SourceWaveformSequence => _SourceWaveformSequence ?? (_SourceWaveformSequence = new DicomTableItem(3801610, "Source Waveform Sequence", "SourceWaveformSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelDerivationDescription => _ChannelDerivationDescription ?? (_ChannelDerivationDescription = new DicomTableItem(3801612, "Channel Derivation Description", "ChannelDerivationDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The channel sensitivity entries, from here through ChannelOffset, are all DS and
			/// single-valued. Only the sequence entry at element 0x0211 (3801617) is SQ among them.
			/// </summary>
			public static DicomTableItem ChannelSensitivity => _ChannelSensitivity ?? (_ChannelSensitivity = new DicomTableItem(3801616, "Channel Sensitivity", "ChannelSensitivity", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelSensitivityUnitsSequence => _ChannelSensitivityUnitsSequence ?? (_ChannelSensitivityUnitsSequence = new DicomTableItem(3801617, "Channel Sensitivity Units Sequence", "ChannelSensitivityUnitsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelSensitivityCorrectionFactor => _ChannelSensitivityCorrectionFactor ?? (_ChannelSensitivityCorrectionFactor = new DicomTableItem(3801618, "Channel Sensitivity Correction Factor", "ChannelSensitivityCorrectionFactor", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelBaseline => _ChannelBaseline ?? (_ChannelBaseline = new DicomTableItem(3801619, "Channel Baseline", "ChannelBaseline", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelTimeSkew => _ChannelTimeSkew ?? (_ChannelTimeSkew = new DicomTableItem(3801620, "Channel Time Skew", "ChannelTimeSkew", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelSampleSkew => _ChannelSampleSkew ?? (_ChannelSampleSkew = new DicomTableItem(3801621, "Channel Sample Skew", "ChannelSampleSkew", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelOffset => _ChannelOffset ?? (_ChannelOffset = new DicomTableItem(3801624, "Channel Offset", "ChannelOffset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// US here, so the bits-stored count is binary. It sits at element 0x021A, 3801088 +
			/// 538.
			/// </summary>
			public static DicomTableItem WaveformBitsStored => _WaveformBitsStored ?? (_WaveformBitsStored = new DicomTableItem(3801626, "Waveform Bits Stored", "WaveformBitsStored", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem FilterLowFrequency => _FilterLowFrequency ?? (_FilterLowFrequency = new DicomTableItem(3801632, "Filter Low Frequency", "FilterLowFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem FilterHighFrequency => _FilterHighFrequency ?? (_FilterHighFrequency = new DicomTableItem(3801633, "Filter High Frequency", "FilterHighFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem NotchFilterFrequency => _NotchFilterFrequency ?? (_NotchFilterFrequency = new DicomTableItem(3801634, "Notch Filter Frequency", "NotchFilterFrequency", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem NotchFilterBandwidth => _NotchFilterBandwidth ?? (_NotchFilterBandwidth = new DicomTableItem(3801635, "Notch Filter Bandwidth", "NotchFilterBandwidth", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// FL is a binary 32-bit float. That differs from the DS decimal strings used for the
			/// filter frequencies just above, even though all of them are numeric.
			/// </summary>
			public static DicomTableItem WaveformDataDisplayScale => _WaveformDataDisplayScale ?? (_WaveformDataDisplayScale = new DicomTableItem(3801648, "Waveform Data Display Scale", "WaveformDataDisplayScale", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 3801649 = 3801088 + 561, which is element 0x0231. The pair 3, 3 requires exactly
			/// three US values, one per CIELab component, so a value with two or four components
			/// does not fit this item's multiplicity.
			/// </summary>
			public static DicomTableItem WaveformDisplayBackgroundCIELabValue => _WaveformDisplayBackgroundCIELabValue ?? (_WaveformDisplayBackgroundCIELabValue = new DicomTableItem(3801649, "Waveform Display Background CIELab Value", "WaveformDisplayBackgroundCIELabValue", DicomLib.VR.US, 3, 3, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem WaveformPresentationGroupSequence => _WaveformPresentationGroupSequence ?? (_WaveformPresentationGroupSequence = new DicomTableItem(3801664, "Waveform Presentation Group Sequence", "WaveformPresentationGroupSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// Tag 0x003A0241 (3801088 + 577). It is single-valued US and sits inside the
			/// presentation-group block that begins at 0x0240 just above.
			/// </summary>
			public static DicomTableItem PresentationGroupNumber => _PresentationGroupNumber ?? (_PresentationGroupNumber = new DicomTableItem(3801665, "Presentation Group Number", "PresentationGroupNumber", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelDisplaySequence => _ChannelDisplaySequence ?? (_ChannelDisplaySequence = new DicomTableItem(3801666, "Channel Display Sequence", "ChannelDisplaySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// This uses the same three-value US shape as WaveformDisplayBackgroundCIELabValue,
			/// again with both bounds set to 3.
			/// </summary>
			public static DicomTableItem ChannelRecommendedDisplayCIELabValue => _ChannelRecommendedDisplayCIELabValue ?? (_ChannelRecommendedDisplayCIELabValue = new DicomTableItem(3801668, "Channel Recommended Display CIELab Value", "ChannelRecommendedDisplayCIELabValue", DicomLib.VR.US, 3, 3, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelPosition => _ChannelPosition ?? (_ChannelPosition = new DicomTableItem(3801669, "Channel Position", "ChannelPosition", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem DisplayShadingFlag => _DisplayShadingFlag ?? (_DisplayShadingFlag = new DicomTableItem(3801670, "Display Shading Flag", "DisplayShadingFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem FractionalChannelDisplayScale => _FractionalChannelDisplayScale ?? (_FractionalChannelDisplayScale = new DicomTableItem(3801671, "Fractional Channel Display Scale", "FractionalChannelDisplayScale", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem AbsoluteChannelDisplayScale => _AbsoluteChannelDisplayScale ?? (_AbsoluteChannelDisplayScale = new DicomTableItem(3801672, "Absolute Channel Display Scale", "AbsoluteChannelDisplayScale", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 3801856 = 3801088 + 768, which is element 0x0300. It starts the last block of group
			/// 0x003A, whose final element 0x0302 is ChannelMode.
			/// </summary>
			public static DicomTableItem MultiplexedAudioChannelsDescriptionCodeSequence => _MultiplexedAudioChannelsDescriptionCodeSequence ?? (_MultiplexedAudioChannelsDescriptionCodeSequence = new DicomTableItem(3801856, "Multiplexed Audio Channels Description Code Sequence", "MultiplexedAudioChannelsDescriptionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelIdentificationCode => _ChannelIdentificationCode ?? (_ChannelIdentificationCode = new DicomTableItem(3801857, "Channel Identification Code", "ChannelIdentificationCode", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ChannelMode => _ChannelMode ?? (_ChannelMode = new DicomTableItem(3801858, "Channel Mode", "ChannelMode", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The group changes again. 0x0040 × 65536 = 4194304, and element 0x0001 adds 1, giving
			/// 4194305. The 1, -1 pair lets several AE titles be listed for one scheduled step.
			/// </summary>
			public static DicomTableItem ScheduledStationAETitle => _ScheduledStationAETitle ?? (_ScheduledStationAETitle = new DicomTableItem(4194305, "Scheduled Station AE Title", "ScheduledStationAETitle", DicomLib.VR.AE, 1, -1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepStartDate => _ScheduledProcedureStepStartDate ?? (_ScheduledProcedureStepStartDate = new DicomTableItem(4194306, "Scheduled Procedure Step Start Date", "ScheduledProcedureStepStartDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepStartTime => _ScheduledProcedureStepStartTime ?? (_ScheduledProcedureStepStartTime = new DicomTableItem(4194307, "Scheduled Procedure Step Start Time", "ScheduledProcedureStepStartTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepEndDate => _ScheduledProcedureStepEndDate ?? (_ScheduledProcedureStepEndDate = new DicomTableItem(4194308, "Scheduled Procedure Step End Date", "ScheduledProcedureStepEndDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepEndTime => _ScheduledProcedureStepEndTime ?? (_ScheduledProcedureStepEndTime = new DicomTableItem(4194309, "Scheduled Procedure Step End Time", "ScheduledProcedureStepEndTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// VR PN marks a person-name value. As with other possessive names, the display string
			/// keeps "Physician's" while the keyword drops the apostrophe.
			/// </summary>
			public static DicomTableItem ScheduledPerformingPhysicianName => _ScheduledPerformingPhysicianName ?? (_ScheduledPerformingPhysicianName = new DicomTableItem(4194310, "Scheduled Performing Physician's Name", "ScheduledPerformingPhysicianName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepDescription => _ScheduledProcedureStepDescription ?? (_ScheduledProcedureStepDescription = new DicomTableItem(4194311, "Scheduled Procedure Step Description", "ScheduledProcedureStepDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProtocolCodeSequence => _ScheduledProtocolCodeSequence ?? (_ScheduledProtocolCodeSequence = new DicomTableItem(4194312, "Scheduled Protocol Code Sequence", "ScheduledProtocolCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepID => _ScheduledProcedureStepID ?? (_ScheduledProcedureStepID = new DicomTableItem(4194313, "Scheduled Procedure Step ID", "ScheduledProcedureStepID", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem StageCodeSequence => _StageCodeSequence ?? (_StageCodeSequence = new DicomTableItem(4194314, "Stage Code Sequence", "StageCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledPerformingPhysicianIdentificationSequence => _ScheduledPerformingPhysicianIdentificationSequence ?? (_ScheduledPerformingPhysicianIdentificationSequence = new DicomTableItem(4194315, "Scheduled Performing Physician Identification Sequence", "ScheduledPerformingPhysicianIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// This is multi-valued (1, -1), unlike PerformedStationName further down, which is
			/// limited to 1, 1. The scheduled form accepts several station names, while the
			/// performed form accepts one.
			/// </summary>
			public static DicomTableItem ScheduledStationName => _ScheduledStationName ?? (_ScheduledStationName = new DicomTableItem(4194320, "Scheduled Station Name", "ScheduledStationName", DicomLib.VR.SH, 1, -1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepLocation => _ScheduledProcedureStepLocation ?? (_ScheduledProcedureStepLocation = new DicomTableItem(4194321, "Scheduled Procedure Step Location", "ScheduledProcedureStepLocation", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// The display name contains a hyphen ("Pre-Medication"), which the keyword removes.
			/// Search by display string and search by keyword therefore need different inputs.
			/// </summary>
			public static DicomTableItem PreMedication => _PreMedication ?? (_PreMedication = new DicomTableItem(4194322, "Pre-Medication", "PreMedication", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem ScheduledProcedureStepStatus => _ScheduledProcedureStepStatus ?? (_ScheduledProcedureStepStatus = new DicomTableItem(4194336, "Scheduled Procedure Step Status", "ScheduledProcedureStepStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem OrderPlacerIdentifierSequence => _OrderPlacerIdentifierSequence ?? (_OrderPlacerIdentifierSequence = new DicomTableItem(4194342, "Order Placer Identifier Sequence", "OrderPlacerIdentifierSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem OrderFillerIdentifierSequence => _OrderFillerIdentifierSequence ?? (_OrderFillerIdentifierSequence = new DicomTableItem(4194343, "Order Filler Identifier Sequence", "OrderFillerIdentifierSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// VR UT holds unlimited text. This entry and UniversalEntityID use it, unlike the
			/// short-string VRs around them.
			/// </summary>
			public static DicomTableItem LocalNamespaceEntityID => _LocalNamespaceEntityID ?? (_LocalNamespaceEntityID = new DicomTableItem(4194353, "Local Namespace Entity ID", "LocalNamespaceEntityID", DicomLib.VR.UT, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem UniversalEntityID => _UniversalEntityID ?? (_UniversalEntityID = new DicomTableItem(4194354, "Universal Entity ID", "UniversalEntityID", DicomLib.VR.UT, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem UniversalEntityIDType => _UniversalEntityIDType ?? (_UniversalEntityIDType = new DicomTableItem(4194355, "Universal Entity ID Type", "UniversalEntityIDType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 4194357 = 4194304 + 53, which is element 0x0035. It follows UniversalEntityIDType at
			/// 0x0033, so the elements are not contiguous here.
			/// </summary>
			public static DicomTableItem IdentifierTypeCode => _IdentifierTypeCode ?? (_IdentifierTypeCode = new DicomTableItem(4194357, "Identifier Type Code", "IdentifierTypeCode", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem AssigningFacilitySequence => _AssigningFacilitySequence ?? (_AssigningFacilitySequence = new DicomTableItem(4194358, "Assigning Facility Sequence", "AssigningFacilitySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem AssigningJurisdictionCodeSequence => _AssigningJurisdictionCodeSequence ?? (_AssigningJurisdictionCodeSequence = new DicomTableItem(4194361, "Assigning Jurisdiction Code Sequence", "AssigningJurisdictionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem AssigningAgencyOrDepartmentCodeSequence => _AssigningAgencyOrDepartmentCodeSequence ?? (_AssigningAgencyOrDepartmentCodeSequence = new DicomTableItem(4194362, "Assigning Agency or Department Code Sequence", "AssigningAgencyOrDepartmentCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 4194560 = 4194304 + 256, which is element 0x0100 of group 0x0040.
			/// </summary>
			public static DicomTableItem ScheduledProcedureStepSequence => _ScheduledProcedureStepSequence ?? (_ScheduledProcedureStepSequence = new DicomTableItem(4194560, "Scheduled Procedure Step Sequence", "ScheduledProcedureStepSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 4194848 = 4194304 + 544, which is element 0x0220. The display name's hyphen in
			/// "Non-Image" is dropped in the keyword.
			/// </summary>
			public static DicomTableItem ReferencedNonImageCompositeSOPInstanceSequence => _ReferencedNonImageCompositeSOPInstanceSequence ?? (_ReferencedNonImageCompositeSOPInstanceSequence = new DicomTableItem(4194848, "Referenced Non-Image Composite SOP Instance Sequence", "ReferencedNonImageCompositeSOPInstanceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// This is single-valued (1, 1), in contrast to ScheduledStationAETitle, whose 1, -1
			/// allows a list.
			/// </summary>
			public static DicomTableItem PerformedStationAETitle => _PerformedStationAETitle ?? (_PerformedStationAETitle = new DicomTableItem(4194881, "Performed Station AE Title", "PerformedStationAETitle", DicomLib.VR.AE, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem PerformedStationName => _PerformedStationName ?? (_PerformedStationName = new DicomTableItem(4194882, "Performed Station Name", "PerformedStationName", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem PerformedLocation => _PerformedLocation ?? (_PerformedLocation = new DicomTableItem(4194883, "Performed Location", "PerformedLocation", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// 4194884 = 4194304 + 580, which is element 0x0244. The start date and the start time
			/// (0x0245) are split into DA and TM items, as with the admitting and discharge entries
			/// in group 0x0038.
			/// </summary>
			public static DicomTableItem PerformedProcedureStepStartDate => _PerformedProcedureStepStartDate ?? (_PerformedProcedureStepStartDate = new DicomTableItem(4194884, "Performed Procedure Step Start Date", "PerformedProcedureStepStartDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

			public static DicomTableItem PerformedProcedureStepStartTime => _PerformedProcedureStepStartTime ?? (_PerformedProcedureStepStartTime = new DicomTableItem(4194885, "Performed Procedure Step Start Time", "PerformedProcedureStepStartTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

			/// <summary>
			/// This is the last entry. 4194896 = 4194304 + 592, and 592 is 0x250, so the tag is
			/// 0x00400250, the upper bound in the file name. The end time is not in this list, so
			/// code reading an end moment cannot find both halves among these properties.
			/// </summary>
			public static DicomTableItem PerformedProcedureStepEndDate => _PerformedProcedureStepEndDate ?? (_PerformedProcedureStepEndDate = new DicomTableItem(4194896, "Performed Procedure Step End Date", "PerformedProcedureStepEndDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

		}
	}
}
