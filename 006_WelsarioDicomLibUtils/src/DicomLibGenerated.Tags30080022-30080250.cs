#pragma warning disable 1591

namespace Welsario.Dicom.Lib.Utils
{
    using System;

    /// <summary>
    /// The Dicom Library contains a static <see cref="Tables"/> struct which contains all dictionaries you may
    /// expect, for example <code>DicomLib.Tables.ItemByKeyword[TagOrKeyword]</code> <see cref="DicomLib.Dictionaries.ItemByKeyword"/> 
    /// returns a value for Keyword from a Tag or Keyword key.
    /// 'TagOrKeyword'. One downside with the static string keys is that code completion tooling won't offer them
    /// to you so that you need to look up the names.
    /// <br/>
    /// This class offers a number of static properties for each Keyword and corresponding Tag. They are all
    /// <see cref="DicomLib.DG"/> (DicomTableItem) and hence can be used
    /// with <code>DicomLib.Tables.ItemByKeyword[DicomLibGenerated.ItemByKeyword.Keyword]</code> as key. 
    /// Code completion will then help you to find the proper Keyword.
    /// </summary>
    internal partial class DicomLibGenerated
    {
        /// <summary>
        /// Properties for accessing each <see cref="DicomLib.DG"/> via its Keyword.
        /// This is a pretty complete list of all Dicom PS3.6.2020c - 6.2. Data Dictionary.
        /// </summary>
        public static partial class ItemByKeyword
        {
            /// <summary>Current Fraction Number (Tag: 3008,0022)</summary>
            public static DicomTableItem CurrentFractionNumber =>
                _CurrentFractionNumber ?? (_CurrentFractionNumber = new DicomTableItem(0x30080022, "Current Fraction Number", "CurrentFractionNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Control Point Date (Tag: 3008,0024)</summary>
            public static DicomTableItem TreatmentControlPointDate =>
                _TreatmentControlPointDate ?? (_TreatmentControlPointDate = new DicomTableItem(0x30080024, "Treatment Control Point Date", "TreatmentControlPointDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Control Point Time (Tag: 3008,0025)</summary>
            public static DicomTableItem TreatmentControlPointTime =>
                _TreatmentControlPointTime ?? (_TreatmentControlPointTime = new DicomTableItem(0x30080025, "Treatment Control Point Time", "TreatmentControlPointTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Termination Status (Tag: 3008,002a)</summary>
            public static DicomTableItem TreatmentTerminationStatus =>
                _TreatmentTerminationStatus ?? (_TreatmentTerminationStatus = new DicomTableItem(0x3008002A, "Treatment Termination Status", "TreatmentTerminationStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Termination Code (Tag: 3008,002b)</summary>
            public static DicomTableItem TreatmentTerminationCode =>
                _TreatmentTerminationCode ?? (_TreatmentTerminationCode = new DicomTableItem(0x3008002B, "Treatment Termination Code", "TreatmentTerminationCode", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Verification Status (Tag: 3008,002c)</summary>
            public static DicomTableItem TreatmentVerificationStatus =>
                _TreatmentVerificationStatus ?? (_TreatmentVerificationStatus = new DicomTableItem(0x3008002C, "Treatment Verification Status", "TreatmentVerificationStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Treatment Record Sequence (Tag: 3008,0030)</summary>
            public static DicomTableItem ReferencedTreatmentRecordSequence =>
                _ReferencedTreatmentRecordSequence ?? (_ReferencedTreatmentRecordSequence = new DicomTableItem(0x30080030, "Referenced Treatment Record Sequence", "ReferencedTreatmentRecordSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Primary Meterset (Tag: 3008,0032)</summary>
            public static DicomTableItem SpecifiedPrimaryMeterset =>
                _SpecifiedPrimaryMeterset ?? (_SpecifiedPrimaryMeterset = new DicomTableItem(0x30080032, "Specified Primary Meterset", "SpecifiedPrimaryMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Secondary Meterset (Tag: 3008,0033)</summary>
            public static DicomTableItem SpecifiedSecondaryMeterset =>
                _SpecifiedSecondaryMeterset ?? (_SpecifiedSecondaryMeterset = new DicomTableItem(0x30080033, "Specified Secondary Meterset", "SpecifiedSecondaryMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Primary Meterset (Tag: 3008,0036)</summary>
            public static DicomTableItem DeliveredPrimaryMeterset =>
                _DeliveredPrimaryMeterset ?? (_DeliveredPrimaryMeterset = new DicomTableItem(0x30080036, "Delivered Primary Meterset", "DeliveredPrimaryMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Secondary Meterset (Tag: 3008,0037)</summary>
            public static DicomTableItem DeliveredSecondaryMeterset =>
                _DeliveredSecondaryMeterset ?? (_DeliveredSecondaryMeterset = new DicomTableItem(0x30080037, "Delivered Secondary Meterset", "DeliveredSecondaryMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Treatment Time (Tag: 3008,003a)</summary>
            public static DicomTableItem SpecifiedTreatmentTime =>
                _SpecifiedTreatmentTime ?? (_SpecifiedTreatmentTime = new DicomTableItem(0x3008003A, "Specified Treatment Time", "SpecifiedTreatmentTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Treatment Time (Tag: 3008,003b)</summary>
            public static DicomTableItem DeliveredTreatmentTime =>
                _DeliveredTreatmentTime ?? (_DeliveredTreatmentTime = new DicomTableItem(0x3008003B, "Delivered Treatment Time", "DeliveredTreatmentTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Control Point Delivery Sequence (Tag: 3008,0040)</summary>
            public static DicomTableItem ControlPointDeliverySequence =>
                _ControlPointDeliverySequence ?? (_ControlPointDeliverySequence = new DicomTableItem(0x30080040, "Control Point Delivery Sequence", "ControlPointDeliverySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Ion Control Point Delivery Sequence (Tag: 3008,0041)</summary>
            public static DicomTableItem IonControlPointDeliverySequence =>
                _IonControlPointDeliverySequence ?? (_IonControlPointDeliverySequence = new DicomTableItem(0x30080041, "Ion Control Point Delivery Sequence", "IonControlPointDeliverySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Meterset (Tag: 3008,0042)</summary>
            public static DicomTableItem SpecifiedMeterset =>
                _SpecifiedMeterset ?? (_SpecifiedMeterset = new DicomTableItem(0x30080042, "Specified Meterset", "SpecifiedMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Meterset (Tag: 3008,0044)</summary>
            public static DicomTableItem DeliveredMeterset =>
                _DeliveredMeterset ?? (_DeliveredMeterset = new DicomTableItem(0x30080044, "Delivered Meterset", "DeliveredMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Meterset Rate Set (Tag: 3008,0045)</summary>
            public static DicomTableItem MetersetRateSet =>
                _MetersetRateSet ?? (_MetersetRateSet = new DicomTableItem(0x30080045, "Meterset Rate Set", "MetersetRateSet", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Meterset Rate Delivered (Tag: 3008,0046)</summary>
            public static DicomTableItem MetersetRateDelivered =>
                _MetersetRateDelivered ?? (_MetersetRateDelivered = new DicomTableItem(0x30080046, "Meterset Rate Delivered", "MetersetRateDelivered", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Scan Spot Metersets Delivered (Tag: 3008,0047)</summary>
            public static DicomTableItem ScanSpotMetersetsDelivered =>
                _ScanSpotMetersetsDelivered ?? (_ScanSpotMetersetsDelivered = new DicomTableItem(0x30080047, "Scan Spot Metersets Delivered", "ScanSpotMetersetsDelivered", DicomLib.VR.FL, 1, -1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Dose Rate Delivered (Tag: 3008,0048)</summary>
            public static DicomTableItem DoseRateDelivered =>
                _DoseRateDelivered ?? (_DoseRateDelivered = new DicomTableItem(0x30080048, "Dose Rate Delivered", "DoseRateDelivered", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Summary Calculated Dose Reference Sequence (Tag: 3008,0050)</summary>
            public static DicomTableItem TreatmentSummaryCalculatedDoseReferenceSequence =>
                _TreatmentSummaryCalculatedDoseReferenceSequence ?? (_TreatmentSummaryCalculatedDoseReferenceSequence = new DicomTableItem(0x30080050, "Treatment Summary Calculated Dose Reference Sequence", "TreatmentSummaryCalculatedDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Cumulative Dose to Dose Reference (Tag: 3008,0052)</summary>
            public static DicomTableItem CumulativeDoseToDoseReference =>
                _CumulativeDoseToDoseReference ?? (_CumulativeDoseToDoseReference = new DicomTableItem(0x30080052, "Cumulative Dose to Dose Reference", "CumulativeDoseToDoseReference", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>First Treatment Date (Tag: 3008,0054)</summary>
            public static DicomTableItem FirstTreatmentDate =>
                _FirstTreatmentDate ?? (_FirstTreatmentDate = new DicomTableItem(0x30080054, "First Treatment Date", "FirstTreatmentDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Most Recent Treatment Date (Tag: 3008,0056)</summary>
            public static DicomTableItem MostRecentTreatmentDate =>
                _MostRecentTreatmentDate ?? (_MostRecentTreatmentDate = new DicomTableItem(0x30080056, "Most Recent Treatment Date", "MostRecentTreatmentDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Number of Fractions Delivered (Tag: 3008,005a)</summary>
            public static DicomTableItem NumberOfFractionsDelivered =>
                _NumberOfFractionsDelivered ?? (_NumberOfFractionsDelivered = new DicomTableItem(0x3008005A, "Number of Fractions Delivered", "NumberOfFractionsDelivered", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Override Sequence (Tag: 3008,0060)</summary>
            public static DicomTableItem OverrideSequence =>
                _OverrideSequence ?? (_OverrideSequence = new DicomTableItem(0x30080060, "Override Sequence", "OverrideSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Parameter Sequence Pointer (Tag: 3008,0061)</summary>
            public static DicomTableItem ParameterSequencePointer =>
                _ParameterSequencePointer ?? (_ParameterSequencePointer = new DicomTableItem(0x30080061, "Parameter Sequence Pointer", "ParameterSequencePointer", DicomLib.VR.AT, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Override Parameter Pointer (Tag: 3008,0062)</summary>
            public static DicomTableItem OverrideParameterPointer =>
                _OverrideParameterPointer ?? (_OverrideParameterPointer = new DicomTableItem(0x30080062, "Override Parameter Pointer", "OverrideParameterPointer", DicomLib.VR.AT, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Parameter Item Index (Tag: 3008,0063)</summary>
            public static DicomTableItem ParameterItemIndex =>
                _ParameterItemIndex ?? (_ParameterItemIndex = new DicomTableItem(0x30080063, "Parameter Item Index", "ParameterItemIndex", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Measured Dose Reference Number (Tag: 3008,0064)</summary>
            public static DicomTableItem MeasuredDoseReferenceNumber =>
                _MeasuredDoseReferenceNumber ?? (_MeasuredDoseReferenceNumber = new DicomTableItem(0x30080064, "Measured Dose Reference Number", "MeasuredDoseReferenceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Parameter Pointer (Tag: 3008,0065)</summary>
            public static DicomTableItem ParameterPointer =>
                _ParameterPointer ?? (_ParameterPointer = new DicomTableItem(0x30080065, "Parameter Pointer", "ParameterPointer", DicomLib.VR.AT, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Override Reason (Tag: 3008,0066)</summary>
            public static DicomTableItem OverrideReason =>
                _OverrideReason ?? (_OverrideReason = new DicomTableItem(0x30080066, "Override Reason", "OverrideReason", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Corrected Parameter Sequence (Tag: 3008,0068)</summary>
            public static DicomTableItem CorrectedParameterSequence =>
                _CorrectedParameterSequence ?? (_CorrectedParameterSequence = new DicomTableItem(0x30080068, "Corrected Parameter Sequence", "CorrectedParameterSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Correction Value (Tag: 3008,006a)</summary>
            public static DicomTableItem CorrectionValue =>
                _CorrectionValue ?? (_CorrectionValue = new DicomTableItem(0x3008006A, "Correction Value", "CorrectionValue", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Calculated Dose Reference Sequence (Tag: 3008,0070)</summary>
            public static DicomTableItem CalculatedDoseReferenceSequence =>
                _CalculatedDoseReferenceSequence ?? (_CalculatedDoseReferenceSequence = new DicomTableItem(0x30080070, "Calculated Dose Reference Sequence", "CalculatedDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Calculated Dose Reference Number (Tag: 3008,0072)</summary>
            public static DicomTableItem CalculatedDoseReferenceNumber =>
                _CalculatedDoseReferenceNumber ?? (_CalculatedDoseReferenceNumber = new DicomTableItem(0x30080072, "Calculated Dose Reference Number", "CalculatedDoseReferenceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Calculated Dose Reference Description (Tag: 3008,0074)</summary>
            public static DicomTableItem CalculatedDoseReferenceDescription =>
                _CalculatedDoseReferenceDescription ?? (_CalculatedDoseReferenceDescription = new DicomTableItem(0x30080074, "Calculated Dose Reference Description", "CalculatedDoseReferenceDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Calculated Dose Reference Dose Value (Tag: 3008,0076)</summary>
            public static DicomTableItem CalculatedDoseReferenceDoseValue =>
                _CalculatedDoseReferenceDoseValue ?? (_CalculatedDoseReferenceDoseValue = new DicomTableItem(0x30080076, "Calculated Dose Reference Dose Value", "CalculatedDoseReferenceDoseValue", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Start Meterset (Tag: 3008,0078)</summary>
            public static DicomTableItem StartMeterset =>
                _StartMeterset ?? (_StartMeterset = new DicomTableItem(0x30080078, "Start Meterset", "StartMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>End Meterset (Tag: 3008,007a)</summary>
            public static DicomTableItem EndMeterset =>
                _EndMeterset ?? (_EndMeterset = new DicomTableItem(0x3008007A, "End Meterset", "EndMeterset", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Measured Dose Reference Sequence (Tag: 3008,0080)</summary>
            public static DicomTableItem ReferencedMeasuredDoseReferenceSequence =>
                _ReferencedMeasuredDoseReferenceSequence ?? (_ReferencedMeasuredDoseReferenceSequence = new DicomTableItem(0x30080080, "Referenced Measured Dose Reference Sequence", "ReferencedMeasuredDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Measured Dose Reference Number (Tag: 3008,0082)</summary>
            public static DicomTableItem ReferencedMeasuredDoseReferenceNumber =>
                _ReferencedMeasuredDoseReferenceNumber ?? (_ReferencedMeasuredDoseReferenceNumber = new DicomTableItem(0x30080082, "Referenced Measured Dose Reference Number", "ReferencedMeasuredDoseReferenceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Calculated Dose Reference Sequence (Tag: 3008,0090)</summary>
            public static DicomTableItem ReferencedCalculatedDoseReferenceSequence =>
                _ReferencedCalculatedDoseReferenceSequence ?? (_ReferencedCalculatedDoseReferenceSequence = new DicomTableItem(0x30080090, "Referenced Calculated Dose Reference Sequence", "ReferencedCalculatedDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Calculated Dose Reference Number (Tag: 3008,0092)</summary>
            public static DicomTableItem ReferencedCalculatedDoseReferenceNumber =>
                _ReferencedCalculatedDoseReferenceNumber ?? (_ReferencedCalculatedDoseReferenceNumber = new DicomTableItem(0x30080092, "Referenced Calculated Dose Reference Number", "ReferencedCalculatedDoseReferenceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Beam Limiting Device Leaf Pairs Sequence (Tag: 3008,00a0)</summary>
            public static DicomTableItem BeamLimitingDeviceLeafPairsSequence =>
                _BeamLimitingDeviceLeafPairsSequence ?? (_BeamLimitingDeviceLeafPairsSequence = new DicomTableItem(0x300800A0, "Beam Limiting Device Leaf Pairs Sequence", "BeamLimitingDeviceLeafPairsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Wedge Sequence (Tag: 3008,00b0)</summary>
            public static DicomTableItem RecordedWedgeSequence =>
                _RecordedWedgeSequence ?? (_RecordedWedgeSequence = new DicomTableItem(0x300800B0, "Recorded Wedge Sequence", "RecordedWedgeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Compensator Sequence (Tag: 3008,00c0)</summary>
            public static DicomTableItem RecordedCompensatorSequence =>
                _RecordedCompensatorSequence ?? (_RecordedCompensatorSequence = new DicomTableItem(0x300800C0, "Recorded Compensator Sequence", "RecordedCompensatorSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Block Sequence (Tag: 3008,00d0)</summary>
            public static DicomTableItem RecordedBlockSequence =>
                _RecordedBlockSequence ?? (_RecordedBlockSequence = new DicomTableItem(0x300800D0, "Recorded Block Sequence", "RecordedBlockSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Summary Measured Dose Reference Sequence (Tag: 3008,00e0)</summary>
            public static DicomTableItem TreatmentSummaryMeasuredDoseReferenceSequence =>
                _TreatmentSummaryMeasuredDoseReferenceSequence ?? (_TreatmentSummaryMeasuredDoseReferenceSequence = new DicomTableItem(0x300800E0, "Treatment Summary Measured Dose Reference Sequence", "TreatmentSummaryMeasuredDoseReferenceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Snout Sequence (Tag: 3008,00f0)</summary>
            public static DicomTableItem RecordedSnoutSequence =>
                _RecordedSnoutSequence ?? (_RecordedSnoutSequence = new DicomTableItem(0x300800F0, "Recorded Snout Sequence", "RecordedSnoutSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Range Shifter Sequence (Tag: 3008,00f2)</summary>
            public static DicomTableItem RecordedRangeShifterSequence =>
                _RecordedRangeShifterSequence ?? (_RecordedRangeShifterSequence = new DicomTableItem(0x300800F2, "Recorded Range Shifter Sequence", "RecordedRangeShifterSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Lateral Spreading Device Sequence (Tag: 3008,00f4)</summary>
            public static DicomTableItem RecordedLateralSpreadingDeviceSequence =>
                _RecordedLateralSpreadingDeviceSequence ?? (_RecordedLateralSpreadingDeviceSequence = new DicomTableItem(0x300800F4, "Recorded Lateral Spreading Device Sequence", "RecordedLateralSpreadingDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Range Modulator Sequence (Tag: 3008,00f6)</summary>
            public static DicomTableItem RecordedRangeModulatorSequence =>
                _RecordedRangeModulatorSequence ?? (_RecordedRangeModulatorSequence = new DicomTableItem(0x300800F6, "Recorded Range Modulator Sequence", "RecordedRangeModulatorSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Source Sequence (Tag: 3008,0100)</summary>
            public static DicomTableItem RecordedSourceSequence =>
                _RecordedSourceSequence ?? (_RecordedSourceSequence = new DicomTableItem(0x30080100, "Recorded Source Sequence", "RecordedSourceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Source Serial Number (Tag: 3008,0105)</summary>
            public static DicomTableItem SourceSerialNumber =>
                _SourceSerialNumber ?? (_SourceSerialNumber = new DicomTableItem(0x30080105, "Source Serial Number", "SourceSerialNumber", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Session Application Setup Sequence (Tag: 3008,0110)</summary>
            public static DicomTableItem TreatmentSessionApplicationSetupSequence =>
                _TreatmentSessionApplicationSetupSequence ?? (_TreatmentSessionApplicationSetupSequence = new DicomTableItem(0x30080110, "Treatment Session Application Setup Sequence", "TreatmentSessionApplicationSetupSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Application Setup Check (Tag: 3008,0116)</summary>
            public static DicomTableItem ApplicationSetupCheck =>
                _ApplicationSetupCheck ?? (_ApplicationSetupCheck = new DicomTableItem(0x30080116, "Application Setup Check", "ApplicationSetupCheck", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Brachy Accessory Device Sequence (Tag: 3008,0120)</summary>
            public static DicomTableItem RecordedBrachyAccessoryDeviceSequence =>
                _RecordedBrachyAccessoryDeviceSequence ?? (_RecordedBrachyAccessoryDeviceSequence = new DicomTableItem(0x30080120, "Recorded Brachy Accessory Device Sequence", "RecordedBrachyAccessoryDeviceSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Brachy Accessory Device Number (Tag: 3008,0122)</summary>
            public static DicomTableItem ReferencedBrachyAccessoryDeviceNumber =>
                _ReferencedBrachyAccessoryDeviceNumber ?? (_ReferencedBrachyAccessoryDeviceNumber = new DicomTableItem(0x30080122, "Referenced Brachy Accessory Device Number", "ReferencedBrachyAccessoryDeviceNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Channel Sequence (Tag: 3008,0130)</summary>
            public static DicomTableItem RecordedChannelSequence =>
                _RecordedChannelSequence ?? (_RecordedChannelSequence = new DicomTableItem(0x30080130, "Recorded Channel Sequence", "RecordedChannelSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Channel Total Time (Tag: 3008,0132)</summary>
            public static DicomTableItem SpecifiedChannelTotalTime =>
                _SpecifiedChannelTotalTime ?? (_SpecifiedChannelTotalTime = new DicomTableItem(0x30080132, "Specified Channel Total Time", "SpecifiedChannelTotalTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Channel Total Time (Tag: 3008,0134)</summary>
            public static DicomTableItem DeliveredChannelTotalTime =>
                _DeliveredChannelTotalTime ?? (_DeliveredChannelTotalTime = new DicomTableItem(0x30080134, "Delivered Channel Total Time", "DeliveredChannelTotalTime", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Number of Pulses (Tag: 3008,0136)</summary>
            public static DicomTableItem SpecifiedNumberOfPulses =>
                _SpecifiedNumberOfPulses ?? (_SpecifiedNumberOfPulses = new DicomTableItem(0x30080136, "Specified Number of Pulses", "SpecifiedNumberOfPulses", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Number of Pulses (Tag: 3008,0138)</summary>
            public static DicomTableItem DeliveredNumberOfPulses =>
                _DeliveredNumberOfPulses ?? (_DeliveredNumberOfPulses = new DicomTableItem(0x30080138, "Delivered Number of Pulses", "DeliveredNumberOfPulses", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Specified Pulse Repetition Interval (Tag: 3008,013a)</summary>
            public static DicomTableItem SpecifiedPulseRepetitionInterval =>
                _SpecifiedPulseRepetitionInterval ?? (_SpecifiedPulseRepetitionInterval = new DicomTableItem(0x3008013A, "Specified Pulse Repetition Interval", "SpecifiedPulseRepetitionInterval", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Delivered Pulse Repetition Interval (Tag: 3008,013c)</summary>
            public static DicomTableItem DeliveredPulseRepetitionInterval =>
                _DeliveredPulseRepetitionInterval ?? (_DeliveredPulseRepetitionInterval = new DicomTableItem(0x3008013C, "Delivered Pulse Repetition Interval", "DeliveredPulseRepetitionInterval", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Source Applicator Sequence (Tag: 3008,0140)</summary>
            public static DicomTableItem RecordedSourceApplicatorSequence =>
                _RecordedSourceApplicatorSequence ?? (_RecordedSourceApplicatorSequence = new DicomTableItem(0x30080140, "Recorded Source Applicator Sequence", "RecordedSourceApplicatorSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Source Applicator Number (Tag: 3008,0142)</summary>
            public static DicomTableItem ReferencedSourceApplicatorNumber =>
                _ReferencedSourceApplicatorNumber ?? (_ReferencedSourceApplicatorNumber = new DicomTableItem(0x30080142, "Referenced Source Applicator Number", "ReferencedSourceApplicatorNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Recorded Channel Shield Sequence (Tag: 3008,0150)</summary>
            public static DicomTableItem RecordedChannelShieldSequence =>
                _RecordedChannelShieldSequence ?? (_RecordedChannelShieldSequence = new DicomTableItem(0x30080150, "Recorded Channel Shield Sequence", "RecordedChannelShieldSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Channel Shield Number (Tag: 3008,0152)</summary>
            public static DicomTableItem ReferencedChannelShieldNumber =>
                _ReferencedChannelShieldNumber ?? (_ReferencedChannelShieldNumber = new DicomTableItem(0x30080152, "Referenced Channel Shield Number", "ReferencedChannelShieldNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Brachy Control Point Delivered Sequence (Tag: 3008,0160)</summary>
            public static DicomTableItem BrachyControlPointDeliveredSequence =>
                _BrachyControlPointDeliveredSequence ?? (_BrachyControlPointDeliveredSequence = new DicomTableItem(0x30080160, "Brachy Control Point Delivered Sequence", "BrachyControlPointDeliveredSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Safe Position Exit Date (Tag: 3008,0162)</summary>
            public static DicomTableItem SafePositionExitDate =>
                _SafePositionExitDate ?? (_SafePositionExitDate = new DicomTableItem(0x30080162, "Safe Position Exit Date", "SafePositionExitDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Safe Position Exit Time (Tag: 3008,0164)</summary>
            public static DicomTableItem SafePositionExitTime =>
                _SafePositionExitTime ?? (_SafePositionExitTime = new DicomTableItem(0x30080164, "Safe Position Exit Time", "SafePositionExitTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Safe Position Return Date (Tag: 3008,0166)</summary>
            public static DicomTableItem SafePositionReturnDate =>
                _SafePositionReturnDate ?? (_SafePositionReturnDate = new DicomTableItem(0x30080166, "Safe Position Return Date", "SafePositionReturnDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Safe Position Return Time (Tag: 3008,0168)</summary>
            public static DicomTableItem SafePositionReturnTime =>
                _SafePositionReturnTime ?? (_SafePositionReturnTime = new DicomTableItem(0x30080168, "Safe Position Return Time", "SafePositionReturnTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Pulse Specific Brachy Control Point Delivered Sequence (Tag: 3008,0171)</summary>
            public static DicomTableItem PulseSpecificBrachyControlPointDeliveredSequence =>
                _PulseSpecificBrachyControlPointDeliveredSequence ?? (_PulseSpecificBrachyControlPointDeliveredSequence = new DicomTableItem(0x30080171, "Pulse Specific Brachy Control Point Delivered Sequence", "PulseSpecificBrachyControlPointDeliveredSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Pulse Number (Tag: 3008,0172)</summary>
            public static DicomTableItem PulseNumber =>
                _PulseNumber ?? (_PulseNumber = new DicomTableItem(0x30080172, "Pulse Number", "PulseNumber", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Brachy Pulse Control Point Delivered Sequence (Tag: 3008,0173)</summary>
            public static DicomTableItem BrachyPulseControlPointDeliveredSequence =>
                _BrachyPulseControlPointDeliveredSequence ?? (_BrachyPulseControlPointDeliveredSequence = new DicomTableItem(0x30080173, "Brachy Pulse Control Point Delivered Sequence", "BrachyPulseControlPointDeliveredSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Current Treatment Status (Tag: 3008,0200)</summary>
            public static DicomTableItem CurrentTreatmentStatus =>
                _CurrentTreatmentStatus ?? (_CurrentTreatmentStatus = new DicomTableItem(0x30080200, "Current Treatment Status", "CurrentTreatmentStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Status Comment (Tag: 3008,0202)</summary>
            public static DicomTableItem TreatmentStatusComment =>
                _TreatmentStatusComment ?? (_TreatmentStatusComment = new DicomTableItem(0x30080202, "Treatment Status Comment", "TreatmentStatusComment", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Fraction Group Summary Sequence (Tag: 3008,0220)</summary>
            public static DicomTableItem FractionGroupSummarySequence =>
                _FractionGroupSummarySequence ?? (_FractionGroupSummarySequence = new DicomTableItem(0x30080220, "Fraction Group Summary Sequence", "FractionGroupSummarySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Referenced Fraction Number (Tag: 3008,0223)</summary>
            public static DicomTableItem ReferencedFractionNumber =>
                _ReferencedFractionNumber ?? (_ReferencedFractionNumber = new DicomTableItem(0x30080223, "Referenced Fraction Number", "ReferencedFractionNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Fraction Group Type (Tag: 3008,0224)</summary>
            public static DicomTableItem FractionGroupType =>
                _FractionGroupType ?? (_FractionGroupType = new DicomTableItem(0x30080224, "Fraction Group Type", "FractionGroupType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Beam Stopper Position (Tag: 3008,0230)</summary>
            public static DicomTableItem BeamStopperPosition =>
                _BeamStopperPosition ?? (_BeamStopperPosition = new DicomTableItem(0x30080230, "Beam Stopper Position", "BeamStopperPosition", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Fraction Status Summary Sequence (Tag: 3008,0240)</summary>
            public static DicomTableItem FractionStatusSummarySequence =>
                _FractionStatusSummarySequence ?? (_FractionStatusSummarySequence = new DicomTableItem(0x30080240, "Fraction Status Summary Sequence", "FractionStatusSummarySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));

            /// <summary>Treatment Date (Tag: 3008,0250)</summary>
            public static DicomTableItem TreatmentDate =>
                _TreatmentDate ?? (_TreatmentDate = new DicomTableItem(0x30080250, "Treatment Date", "TreatmentDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
        }    
    }
}

#pragma warning restore 1591
