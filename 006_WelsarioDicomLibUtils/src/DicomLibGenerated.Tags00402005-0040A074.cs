//##############################################################################
//                - File was automatically generated -
//                            DO NOT EDIT
//
//##############################################################################
#pragma warning disable 0219 // Value assigned but not used

using System;
using System.ComponentModel;
using static Welsario.Dicom.Lib.DicomLib;
using System.IO;
namespace Welsario.Dicom.Lib.Utils
{
  internal partial class DicomLibGenerated
  {
    public static partial class ItemByKeyword
    {
        /// <summary>
        /// 0040,2005 - Issue Time of Imaging Service Request
        /// </summary>
        public static DicomTableItem IssueTimeOfImagingServiceRequest	{ get { return _IssueTimeOfImagingServiceRequest	?? ( _IssueTimeOfImagingServiceRequest	= new DicomTableItem(4202501, "Issue Time of Imaging Service Request", "IssueTimeOfImagingServiceRequest", VR.TM, 1, 1)); } }
        /// <summary>
        /// 0040,2006 - Placer Order Number / Imaging Service Request (Retired)
        /// </summary>
        public static DicomTableItem PlacerOrderNumberImagingServiceRequestRetired	{ get { return _PlacerOrderNumberImagingServiceRequestRetired	?? ( _PlacerOrderNumberImagingServiceRequestRetired	= new DicomTableItem(4202502, "Placer Order Number / Imaging Service Request (Retired)", "PlacerOrderNumberImagingServiceRequestRetired", VR.SH, 1, 1)); } }
        /// <summary>
        /// 0040,2007 - Filler Order Number / Imaging Service Request (Retired)
        /// </summary>
        public static DicomTableItem FillerOrderNumberImagingServiceRequestRetired	{ get { return _FillerOrderNumberImagingServiceRequestRetired	?? ( _FillerOrderNumberImagingServiceRequestRetired	= new DicomTableItem(4202503, "Filler Order Number / Imaging Service Request (Retired)", "FillerOrderNumberImagingServiceRequestRetired", VR.SH, 1, 1)); } }
        /// <summary>
        /// 0040,2008 - Order Entered By
        /// </summary>
        public static DicomTableItem OrderEnteredBy	{ get { return _OrderEnteredBy	?? ( _OrderEnteredBy	= new DicomTableItem(4202504, "Order Entered By", "OrderEnteredBy", VR.PN, 1, 1)); } }
        /// <summary>
        /// 0040,2009 - Order Enterer's Location
        /// </summary>
        public static DicomTableItem OrderEntererLocation	{ get { return _OrderEntererLocation	?? ( _OrderEntererLocation	= new DicomTableItem(4202505, "Order Enterer's Location", "OrderEntererLocation", VR.SH, 1, 1)); } }
        /// <summary>
        /// 0040,2010 - Order Callback Phone Number
        /// </summary>
        public static DicomTableItem OrderCallbackPhoneNumber	{ get { return _OrderCallbackPhoneNumber	?? ( _OrderCallbackPhoneNumber	= new DicomTableItem(4202512, "Order Callback Phone Number", "OrderCallbackPhoneNumber", VR.SH, 1, 1)); } }
        /// <summary>
        /// 0040,2016 - Placer Order Number / Imaging Service Request
        /// </summary>
        public static DicomTableItem PlacerOrderNumberImagingServiceRequest	{ get { return _PlacerOrderNumberImagingServiceRequest	?? ( _PlacerOrderNumberImagingServiceRequest	= new DicomTableItem(4202518, "Placer Order Number / Imaging Service Request", "PlacerOrderNumberImagingServiceRequest", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,2017 - Filler Order Number / Imaging Service Request
        /// </summary>
        public static DicomTableItem FillerOrderNumberImagingServiceRequest	{ get { return _FillerOrderNumberImagingServiceRequest	?? ( _FillerOrderNumberImagingServiceRequest	= new DicomTableItem(4202519, "Filler Order Number / Imaging Service Request", "FillerOrderNumberImagingServiceRequest", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,2400 - Imaging Service Request Comments
        /// </summary>
        public static DicomTableItem ImagingServiceRequestComments	{ get { return _ImagingServiceRequestComments	?? ( _ImagingServiceRequestComments	= new DicomTableItem(4203520, "Imaging Service Request Comments", "ImagingServiceRequestComments", VR.LT, 1, 1)); } }
        /// <summary>
        /// 0040,3001 - Confidentiality Constraint on Patient Data Description
        /// </summary>
        public static DicomTableItem ConfidentialityConstraintOnPatientDataDescription	{ get { return _ConfidentialityConstraintOnPatientDataDescription	?? ( _ConfidentialityConstraintOnPatientDataDescription	= new DicomTableItem(4206593, "Confidentiality Constraint on Patient Data Description", "ConfidentialityConstraintOnPatientDataDescription", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,4001 - General Purpose Scheduled Procedure Step Status
        /// </summary>
        public static DicomTableItem GeneralPurposeScheduledProcedureStepStatus	{ get { return _GeneralPurposeScheduledProcedureStepStatus	?? ( _GeneralPurposeScheduledProcedureStepStatus	= new DicomTableItem(4210689, "General Purpose Scheduled Procedure Step Status", "GeneralPurposeScheduledProcedureStepStatus", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4002 - General Purpose Performed Procedure Step Status
        /// </summary>
        public static DicomTableItem GeneralPurposePerformedProcedureStepStatus	{ get { return _GeneralPurposePerformedProcedureStepStatus	?? ( _GeneralPurposePerformedProcedureStepStatus	= new DicomTableItem(4210690, "General Purpose Performed Procedure Step Status", "GeneralPurposePerformedProcedureStepStatus", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4003 - General Purpose Scheduled Procedure Step Priority
        /// </summary>
        public static DicomTableItem GeneralPurposeScheduledProcedureStepPriority	{ get { return _GeneralPurposeScheduledProcedureStepPriority	?? ( _GeneralPurposeScheduledProcedureStepPriority	= new DicomTableItem(4210691, "General Purpose Scheduled Procedure Step Priority", "GeneralPurposeScheduledProcedureStepPriority", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4004 - Scheduled Processing Applications Code Sequence
        /// </summary>
        public static DicomTableItem ScheduledProcessingApplicationsCodeSequence	{ get { return _ScheduledProcessingApplicationsCodeSequence	?? ( _ScheduledProcessingApplicationsCodeSequence	= new DicomTableItem(4210692, "Scheduled Processing Applications Code Sequence", "ScheduledProcessingApplicationsCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4005 - Scheduled Procedure Step Start DateTime
        /// </summary>
        public static DicomTableItem ScheduledProcedureStepStartDateTime	{ get { return _ScheduledProcedureStepStartDateTime	?? ( _ScheduledProcedureStepStartDateTime	= new DicomTableItem(4210693, "Scheduled Procedure Step Start DateTime", "ScheduledProcedureStepStartDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,4006 - Multiple Copies Flag
        /// </summary>
        public static DicomTableItem MultipleCopiesFlag	{ get { return _MultipleCopiesFlag	?? ( _MultipleCopiesFlag	= new DicomTableItem(4210694, "Multiple Copies Flag", "MultipleCopiesFlag", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4007 - Performed Processing Applications Code Sequence
        /// </summary>
        public static DicomTableItem PerformedProcessingApplicationsCodeSequence	{ get { return _PerformedProcessingApplicationsCodeSequence	?? ( _PerformedProcessingApplicationsCodeSequence	= new DicomTableItem(4210695, "Performed Processing Applications Code Sequence", "PerformedProcessingApplicationsCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4009 - Human Performer Code Sequence
        /// </summary>
        public static DicomTableItem HumanPerformerCodeSequence	{ get { return _HumanPerformerCodeSequence	?? ( _HumanPerformerCodeSequence	= new DicomTableItem(4210697, "Human Performer Code Sequence", "HumanPerformerCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4010 - Scheduled Procedure Step Modification DateTime
        /// </summary>
        public static DicomTableItem ScheduledProcedureStepModificationDateTime	{ get { return _ScheduledProcedureStepModificationDateTime	?? ( _ScheduledProcedureStepModificationDateTime	= new DicomTableItem(4210704, "Scheduled Procedure Step Modification DateTime", "ScheduledProcedureStepModificationDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,4011 - Expected Completion DateTime
        /// </summary>
        public static DicomTableItem ExpectedCompletionDateTime	{ get { return _ExpectedCompletionDateTime	?? ( _ExpectedCompletionDateTime	= new DicomTableItem(4210705, "Expected Completion DateTime", "ExpectedCompletionDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,4015 - Resulting General Purpose Performed Procedure Steps Sequence
        /// </summary>
        public static DicomTableItem ResultingGeneralPurposePerformedProcedureStepsSequence	{ get { return _ResultingGeneralPurposePerformedProcedureStepsSequence	?? ( _ResultingGeneralPurposePerformedProcedureStepsSequence	= new DicomTableItem(4210709, "Resulting General Purpose Performed Procedure Steps Sequence", "ResultingGeneralPurposePerformedProcedureStepsSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4016 - Referenced General Purpose Scheduled Procedure Step Sequence
        /// </summary>
        public static DicomTableItem ReferencedGeneralPurposeScheduledProcedureStepSequence	{ get { return _ReferencedGeneralPurposeScheduledProcedureStepSequence	?? ( _ReferencedGeneralPurposeScheduledProcedureStepSequence	= new DicomTableItem(4210710, "Referenced General Purpose Scheduled Procedure Step Sequence", "ReferencedGeneralPurposeScheduledProcedureStepSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4018 - Scheduled Workitem Code Sequence
        /// </summary>
        public static DicomTableItem ScheduledWorkitemCodeSequence	{ get { return _ScheduledWorkitemCodeSequence	?? ( _ScheduledWorkitemCodeSequence	= new DicomTableItem(4210712, "Scheduled Workitem Code Sequence", "ScheduledWorkitemCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4019 - Performed Workitem Code Sequence
        /// </summary>
        public static DicomTableItem PerformedWorkitemCodeSequence	{ get { return _PerformedWorkitemCodeSequence	?? ( _PerformedWorkitemCodeSequence	= new DicomTableItem(4210713, "Performed Workitem Code Sequence", "PerformedWorkitemCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4020 - Input Availability Flag
        /// </summary>
        public static DicomTableItem InputAvailabilityFlag	{ get { return _InputAvailabilityFlag	?? ( _InputAvailabilityFlag	= new DicomTableItem(4210720, "Input Availability Flag", "InputAvailabilityFlag", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4021 - Input Information Sequence
        /// </summary>
        public static DicomTableItem InputInformationSequence	{ get { return _InputInformationSequence	?? ( _InputInformationSequence	= new DicomTableItem(4210721, "Input Information Sequence", "InputInformationSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4022 - Relevant Information Sequence
        /// </summary>
        public static DicomTableItem RelevantInformationSequence	{ get { return _RelevantInformationSequence	?? ( _RelevantInformationSequence	= new DicomTableItem(4210722, "Relevant Information Sequence", "RelevantInformationSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4023 - Referenced General Purpose Scheduled Procedure Step Transaction UID
        /// </summary>
        public static DicomTableItem ReferencedGeneralPurposeScheduledProcedureStepTransactionUID	{ get { return _ReferencedGeneralPurposeScheduledProcedureStepTransactionUID	?? ( _ReferencedGeneralPurposeScheduledProcedureStepTransactionUID	= new DicomTableItem(4210723, "Referenced General Purpose Scheduled Procedure Step Transaction UID", "ReferencedGeneralPurposeScheduledProcedureStepTransactionUID", VR.UI, 1, 1)); } }
        /// <summary>
        /// 0040,4025 - Scheduled Station Name Code Sequence
        /// </summary>
        public static DicomTableItem ScheduledStationNameCodeSequence	{ get { return _ScheduledStationNameCodeSequence	?? ( _ScheduledStationNameCodeSequence	= new DicomTableItem(4210725, "Scheduled Station Name Code Sequence", "ScheduledStationNameCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4026 - Scheduled Station Class Code Sequence
        /// </summary>
        public static DicomTableItem ScheduledStationClassCodeSequence	{ get { return _ScheduledStationClassCodeSequence	?? ( _ScheduledStationClassCodeSequence	= new DicomTableItem(4210726, "Scheduled Station Class Code Sequence", "ScheduledStationClassCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4027 - Scheduled Station Geographic Location Code Sequence
        /// </summary>
        public static DicomTableItem ScheduledStationGeographicLocationCodeSequence	{ get { return _ScheduledStationGeographicLocationCodeSequence	?? ( _ScheduledStationGeographicLocationCodeSequence	= new DicomTableItem(4210727, "Scheduled Station Geographic Location Code Sequence", "ScheduledStationGeographicLocationCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4028 - Performed Station Name Code Sequence
        /// </summary>
        public static DicomTableItem PerformedStationNameCodeSequence	{ get { return _PerformedStationNameCodeSequence	?? ( _PerformedStationNameCodeSequence	= new DicomTableItem(4210728, "Performed Station Name Code Sequence", "PerformedStationNameCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4029 - Performed Station Class Code Sequence
        /// </summary>
        public static DicomTableItem PerformedStationClassCodeSequence	{ get { return _PerformedStationClassCodeSequence	?? ( _PerformedStationClassCodeSequence	= new DicomTableItem(4210729, "Performed Station Class Code Sequence", "PerformedStationClassCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4030 - Performed Station Geographic Location Code Sequence
        /// </summary>
        public static DicomTableItem PerformedStationGeographicLocationCodeSequence	{ get { return _PerformedStationGeographicLocationCodeSequence	?? ( _PerformedStationGeographicLocationCodeSequence	= new DicomTableItem(4210736, "Performed Station Geographic Location Code Sequence", "PerformedStationGeographicLocationCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4031 - Requested Subsequent Workitem Code Sequence
        /// </summary>
        public static DicomTableItem RequestedSubsequentWorkitemCodeSequence	{ get { return _RequestedSubsequentWorkitemCodeSequence	?? ( _RequestedSubsequentWorkitemCodeSequence	= new DicomTableItem(4210737, "Requested Subsequent Workitem Code Sequence", "RequestedSubsequentWorkitemCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4032 - Non-DICOM Output Code Sequence
        /// </summary>
        public static DicomTableItem NonDICOMOutputCodeSequence	{ get { return _NonDICOMOutputCodeSequence	?? ( _NonDICOMOutputCodeSequence	= new DicomTableItem(4210738, "Non-DICOM Output Code Sequence", "NonDICOMOutputCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4033 - Output Information Sequence
        /// </summary>
        public static DicomTableItem OutputInformationSequence	{ get { return _OutputInformationSequence	?? ( _OutputInformationSequence	= new DicomTableItem(4210739, "Output Information Sequence", "OutputInformationSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4034 - Scheduled Human Performers Sequence
        /// </summary>
        public static DicomTableItem ScheduledHumanPerformersSequence	{ get { return _ScheduledHumanPerformersSequence	?? ( _ScheduledHumanPerformersSequence	= new DicomTableItem(4210740, "Scheduled Human Performers Sequence", "ScheduledHumanPerformersSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4035 - Actual Human Performers Sequence
        /// </summary>
        public static DicomTableItem ActualHumanPerformersSequence	{ get { return _ActualHumanPerformersSequence	?? ( _ActualHumanPerformersSequence	= new DicomTableItem(4210741, "Actual Human Performers Sequence", "ActualHumanPerformersSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,4036 - Human Performer's Organization
        /// </summary>
        public static DicomTableItem HumanPerformerOrganization	{ get { return _HumanPerformerOrganization	?? ( _HumanPerformerOrganization	= new DicomTableItem(4210742, "Human Performer's Organization", "HumanPerformerOrganization", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,4037 - Human Performer's Name
        /// </summary>
        public static DicomTableItem HumanPerformerName	{ get { return _HumanPerformerName	?? ( _HumanPerformerName	= new DicomTableItem(4210743, "Human Performer's Name", "HumanPerformerName", VR.PN, 1, 1)); } }
        /// <summary>
        /// 0040,4040 - Raw Data Handling
        /// </summary>
        public static DicomTableItem RawDataHandling	{ get { return _RawDataHandling	?? ( _RawDataHandling	= new DicomTableItem(4210752, "Raw Data Handling", "RawDataHandling", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4041 - Input Readiness State
        /// </summary>
        public static DicomTableItem InputReadinessState	{ get { return _InputReadinessState	?? ( _InputReadinessState	= new DicomTableItem(4210753, "Input Readiness State", "InputReadinessState", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,4050 - Performed Procedure Step Start DateTime
        /// </summary>
        public static DicomTableItem PerformedProcedureStepStartDateTime	{ get { return _PerformedProcedureStepStartDateTime	?? ( _PerformedProcedureStepStartDateTime	= new DicomTableItem(4210768, "Performed Procedure Step Start DateTime", "PerformedProcedureStepStartDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,4051 - Performed Procedure Step End DateTime
        /// </summary>
        public static DicomTableItem PerformedProcedureStepEndDateTime	{ get { return _PerformedProcedureStepEndDateTime	?? ( _PerformedProcedureStepEndDateTime	= new DicomTableItem(4210769, "Performed Procedure Step End DateTime", "PerformedProcedureStepEndDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,4052 - Procedure Step Cancellation DateTime
        /// </summary>
        public static DicomTableItem ProcedureStepCancellationDateTime	{ get { return _ProcedureStepCancellationDateTime	?? ( _ProcedureStepCancellationDateTime	= new DicomTableItem(4210770, "Procedure Step Cancellation DateTime", "ProcedureStepCancellationDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,8302 - Entrance Dose in mGy
        /// </summary>
        public static DicomTableItem EntranceDoseInmGy	{ get { return _EntranceDoseInmGy	?? ( _EntranceDoseInmGy	= new DicomTableItem(4227842, "Entrance Dose in mGy", "EntranceDoseInmGy", VR.DS, 1, 1)); } }
        /// <summary>
        /// 0040,9092 - Parametric Map Frame Type Sequence
        /// </summary>
        public static DicomTableItem ParametricMapFrameTypeSequence	{ get { return _ParametricMapFrameTypeSequence	?? ( _ParametricMapFrameTypeSequence	= new DicomTableItem(4231314, "Parametric Map Frame Type Sequence", "ParametricMapFrameTypeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,9094 - Referenced Image Real World Value Mapping Sequence
        /// </summary>
        public static DicomTableItem ReferencedImageRealWorldValueMappingSequence	{ get { return _ReferencedImageRealWorldValueMappingSequence	?? ( _ReferencedImageRealWorldValueMappingSequence	= new DicomTableItem(4231316, "Referenced Image Real World Value Mapping Sequence", "ReferencedImageRealWorldValueMappingSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,9096 - Real World Value Mapping Sequence
        /// </summary>
        public static DicomTableItem RealWorldValueMappingSequence	{ get { return _RealWorldValueMappingSequence	?? ( _RealWorldValueMappingSequence	= new DicomTableItem(4231318, "Real World Value Mapping Sequence", "RealWorldValueMappingSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,9098 - Pixel Value Mapping Code Sequence
        /// </summary>
        public static DicomTableItem PixelValueMappingCodeSequence	{ get { return _PixelValueMappingCodeSequence	?? ( _PixelValueMappingCodeSequence	= new DicomTableItem(4231320, "Pixel Value Mapping Code Sequence", "PixelValueMappingCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,9210 - LUT Label
        /// </summary>
        public static DicomTableItem LUTLabel	{ get { return _LUTLabel	?? ( _LUTLabel	= new DicomTableItem(4231696, "LUT Label", "LUTLabel", VR.SH, 1, 1)); } }
        /// <summary>
        /// 0040,9211 - Real World Value Last Value Mapped
        /// </summary>
        public static DicomTableItem RealWorldValueLastValueMapped	{ get { return _RealWorldValueLastValueMapped	?? ( _RealWorldValueLastValueMapped	= new DicomTableItem(4231697, "Real World Value Last Value Mapped", "RealWorldValueLastValueMapped", VR.US_SS, 1, 1)); } }
        /// <summary>
        /// 0040,9212 - Real World Value LUT Data
        /// </summary>
        public static DicomTableItem RealWorldValueLUTData	{ get { return _RealWorldValueLUTData	?? ( _RealWorldValueLUTData	= new DicomTableItem(4231698, "Real World Value LUT Data", "RealWorldValueLUTData", VR.FD, 1, -1)); } }
        /// <summary>
        /// 0040,9216 - Real World Value First Value Mapped
        /// </summary>
        public static DicomTableItem RealWorldValueFirstValueMapped	{ get { return _RealWorldValueFirstValueMapped	?? ( _RealWorldValueFirstValueMapped	= new DicomTableItem(4231702, "Real World Value First Value Mapped", "RealWorldValueFirstValueMapped", VR.US_SS, 1, 1)); } }
        /// <summary>
        /// 0040,9220 - Quantity Definition Sequence
        /// </summary>
        public static DicomTableItem QuantityDefinitionSequence	{ get { return _QuantityDefinitionSequence	?? ( _QuantityDefinitionSequence	= new DicomTableItem(4231712, "Quantity Definition Sequence", "QuantityDefinitionSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,9224 - Real World Value Intercept
        /// </summary>
        public static DicomTableItem RealWorldValueIntercept	{ get { return _RealWorldValueIntercept	?? ( _RealWorldValueIntercept	= new DicomTableItem(4231716, "Real World Value Intercept", "RealWorldValueIntercept", VR.FD, 1, 1)); } }
        /// <summary>
        /// 0040,9225 - Real World Value Slope
        /// </summary>
        public static DicomTableItem RealWorldValueSlope	{ get { return _RealWorldValueSlope	?? ( _RealWorldValueSlope	= new DicomTableItem(4231717, "Real World Value Slope", "RealWorldValueSlope", VR.FD, 1, 1)); } }
        /// <summary>
        /// 0040,A007 - Findings Flag (Trial)
        /// </summary>
        public static DicomTableItem FindingsFlagTrial	{ get { return _FindingsFlagTrial	?? ( _FindingsFlagTrial	= new DicomTableItem(4235271, "Findings Flag (Trial)", "FindingsFlagTrial", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,A010 - Relationship Type
        /// </summary>
        public static DicomTableItem RelationshipType	{ get { return _RelationshipType	?? ( _RelationshipType	= new DicomTableItem(4235280, "Relationship Type", "RelationshipType", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,A020 - Findings Sequence (Trial)
        /// </summary>
        public static DicomTableItem FindingsSequenceTrial	{ get { return _FindingsSequenceTrial	?? ( _FindingsSequenceTrial	= new DicomTableItem(4235296, "Findings Sequence (Trial)", "FindingsSequenceTrial", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A021 - Findings Group UID (Trial)
        /// </summary>
        public static DicomTableItem FindingsGroupUIDTrial	{ get { return _FindingsGroupUIDTrial	?? ( _FindingsGroupUIDTrial	= new DicomTableItem(4235297, "Findings Group UID (Trial)", "FindingsGroupUIDTrial", VR.UI, 1, 1)); } }
        /// <summary>
        /// 0040,A022 - Referenced Findings Group UID (Trial)
        /// </summary>
        public static DicomTableItem ReferencedFindingsGroupUIDTrial	{ get { return _ReferencedFindingsGroupUIDTrial	?? ( _ReferencedFindingsGroupUIDTrial	= new DicomTableItem(4235298, "Referenced Findings Group UID (Trial)", "ReferencedFindingsGroupUIDTrial", VR.UI, 1, 1)); } }
        /// <summary>
        /// 0040,A023 - Findings Group Recording Date (Trial)
        /// </summary>
        public static DicomTableItem FindingsGroupRecordingDateTrial	{ get { return _FindingsGroupRecordingDateTrial	?? ( _FindingsGroupRecordingDateTrial	= new DicomTableItem(4235299, "Findings Group Recording Date (Trial)", "FindingsGroupRecordingDateTrial", VR.DA, 1, 1)); } }
        /// <summary>
        /// 0040,A024 - Findings Group Recording Time (Trial)
        /// </summary>
        public static DicomTableItem FindingsGroupRecordingTimeTrial	{ get { return _FindingsGroupRecordingTimeTrial	?? ( _FindingsGroupRecordingTimeTrial	= new DicomTableItem(4235300, "Findings Group Recording Time (Trial)", "FindingsGroupRecordingTimeTrial", VR.TM, 1, 1)); } }
        /// <summary>
        /// 0040,A026 - Findings Source Category Code Sequence (Trial)
        /// </summary>
        public static DicomTableItem FindingsSourceCategoryCodeSequenceTrial	{ get { return _FindingsSourceCategoryCodeSequenceTrial	?? ( _FindingsSourceCategoryCodeSequenceTrial	= new DicomTableItem(4235302, "Findings Source Category Code Sequence (Trial)", "FindingsSourceCategoryCodeSequenceTrial", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A027 - Verifying Organization
        /// </summary>
        public static DicomTableItem VerifyingOrganization	{ get { return _VerifyingOrganization	?? ( _VerifyingOrganization	= new DicomTableItem(4235303, "Verifying Organization", "VerifyingOrganization", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,A028 - Documenting Organization Identifier Code Sequence (Trial)
        /// </summary>
        public static DicomTableItem DocumentingOrganizationIdentifierCodeSequenceTrial	{ get { return _DocumentingOrganizationIdentifierCodeSequenceTrial	?? ( _DocumentingOrganizationIdentifierCodeSequenceTrial	= new DicomTableItem(4235304, "Documenting Organization Identifier Code Sequence (Trial)", "DocumentingOrganizationIdentifierCodeSequenceTrial", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A030 - Verification DateTime
        /// </summary>
        public static DicomTableItem VerificationDateTime	{ get { return _VerificationDateTime	?? ( _VerificationDateTime	= new DicomTableItem(4235312, "Verification DateTime", "VerificationDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,A032 - Observation DateTime
        /// </summary>
        public static DicomTableItem ObservationDateTime	{ get { return _ObservationDateTime	?? ( _ObservationDateTime	= new DicomTableItem(4235314, "Observation DateTime", "ObservationDateTime", VR.DT, 1, 1)); } }
        /// <summary>
        /// 0040,A040 - Value Type
        /// </summary>
        public static DicomTableItem ValueType	{ get { return _ValueType	?? ( _ValueType	= new DicomTableItem(4235328, "Value Type", "ValueType", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,A043 - Concept Name Code Sequence
        /// </summary>
        public static DicomTableItem ConceptNameCodeSequence	{ get { return _ConceptNameCodeSequence	?? ( _ConceptNameCodeSequence	= new DicomTableItem(4235331, "Concept Name Code Sequence", "ConceptNameCodeSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A047 - Measurement Precision Description (Trial)
        /// </summary>
        public static DicomTableItem MeasurementPrecisionDescriptionTrial	{ get { return _MeasurementPrecisionDescriptionTrial	?? ( _MeasurementPrecisionDescriptionTrial	= new DicomTableItem(4235335, "Measurement Precision Description (Trial)", "MeasurementPrecisionDescriptionTrial", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,A050 - Continuity Of Content
        /// </summary>
        public static DicomTableItem ContinuityOfContent	{ get { return _ContinuityOfContent	?? ( _ContinuityOfContent	= new DicomTableItem(4235344, "Continuity Of Content", "ContinuityOfContent", VR.CS, 1, 1)); } }
        /// <summary>
        /// 0040,A057 - Urgency or Priority Alerts (Trial)
        /// </summary>
        public static DicomTableItem UrgencyOrPriorityAlertsTrial	{ get { return _UrgencyOrPriorityAlertsTrial	?? ( _UrgencyOrPriorityAlertsTrial	= new DicomTableItem(4235351, "Urgency or Priority Alerts (Trial)", "UrgencyOrPriorityAlertsTrial", VR.CS, 1, -1)); } }
        /// <summary>
        /// 0040,A060 - Sequencing Indicator (Trial)
        /// </summary>
        public static DicomTableItem SequencingIndicatorTrial	{ get { return _SequencingIndicatorTrial	?? ( _SequencingIndicatorTrial	= new DicomTableItem(4235360, "Sequencing Indicator (Trial)", "SequencingIndicatorTrial", VR.LO, 1, 1)); } }
        /// <summary>
        /// 0040,A066 - Document Identifier Code Sequence (Trial)
        /// </summary>
        public static DicomTableItem DocumentIdentifierCodeSequenceTrial	{ get { return _DocumentIdentifierCodeSequenceTrial	?? ( _DocumentIdentifierCodeSequenceTrial	= new DicomTableItem(4235366, "Document Identifier Code Sequence (Trial)", "DocumentIdentifierCodeSequenceTrial", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A067 - Document Author (Trial)
        /// </summary>
        public static DicomTableItem DocumentAuthorTrial	{ get { return _DocumentAuthorTrial	?? ( _DocumentAuthorTrial	= new DicomTableItem(4235367, "Document Author (Trial)", "DocumentAuthorTrial", VR.PN, 1, 1)); } }
        /// <summary>
        /// 0040,A068 - Document Author Identifier Code Sequence (Trial)
        /// </summary>
        public static DicomTableItem DocumentAuthorIdentifierCodeSequenceTrial	{ get { return _DocumentAuthorIdentifierCodeSequenceTrial	?? ( _DocumentAuthorIdentifierCodeSequenceTrial	= new DicomTableItem(4235368, "Document Author Identifier Code Sequence (Trial)", "DocumentAuthorIdentifierCodeSequenceTrial", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A070 - Identifier Code Sequence (Trial)
        /// </summary>
        public static DicomTableItem IdentifierCodeSequenceTrial	{ get { return _IdentifierCodeSequenceTrial	?? ( _IdentifierCodeSequenceTrial	= new DicomTableItem(4235376, "Identifier Code Sequence (Trial)", "IdentifierCodeSequenceTrial", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A073 - Verifying Observer Sequence
        /// </summary>
        public static DicomTableItem VerifyingObserverSequence	{ get { return _VerifyingObserverSequence	?? ( _VerifyingObserverSequence	= new DicomTableItem(4235379, "Verifying Observer Sequence", "VerifyingObserverSequence", VR.SQ, 1, 1)); } }
        /// <summary>
        /// 0040,A074 - Object Binary Identifier (Trial)
        /// </summary>
        public static DicomTableItem ObjectBinaryIdentifierTrial	{ get { return _ObjectBinaryIdentifierTrial	?? ( _ObjectBinaryIdentifierTrial	= new DicomTableItem(4235380, "Object Binary Identifier (Trial)", "ObjectBinaryIdentifierTrial", VR.OB, 1, -1)); } }

    }
  }
}
#pragma warning restore 0219 // Value assigned but not used
