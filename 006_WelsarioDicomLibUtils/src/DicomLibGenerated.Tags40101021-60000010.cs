/*
 * Supplies one DicomTableItem per DICOM attribute keyword, for tags from group 0x4010 element
 * 0x1021 up to group 0x6000 element 0x0010, as static properties of the nested ItemByKeyword
 * class. Each getter checks its own underscore-prefixed field and builds the item only while that
 * field is null, storing it so later reads return the stored object. Each constructor call passes,
 * in the same order, the packed tag number, a display name, the keyword, a value representation,
 * two integers and a mask flag. The properties share no state, each touching only its own field,
 * so they can be read in any order.
 */
using System;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils
{
    // auto-generated class, do not modify
    partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
            /// <summary>
            /// The tag 0x40101021 packs the group into the upper 16 bits and the element into the
            /// lower 16: 0x40101021 &gt;&gt; 16 gives 0x4010 and 0x40101021 &amp; 0xFFFF gives
            /// 0x1021. The trailing integers here are 1 and -1, a pairing this file also uses for
            /// AxisUnits, WaveformData and other entries, while most entries pass 1 and 1.
            /// </summary>
            public static DicomTableItem AbortReason
            {
                // Only a getter is declared, so callers cannot replace the item through this
                // property; the single path to it is the lazy construction below.
                get
                {
                    // The ?? operator evaluates its right side only while _AbortReason is null.
                    // The parenthesized assignment both stores the new item and yields it as the
                    // expression's value, so the first read returns the item it just built and
                    // later reads return the stored reference without constructing again.
                    return _AbortReason ?? (_AbortReason = new DicomTableItem(0x40101021, "Abort Reason", "AbortReason", VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // AbortReason ItemByKeyword


            /// <summary>
            /// VR.FD is the DICOM 64-bit IEEE floating-point representation, so this value is
            /// binary rather than text; the 1, 1 pair matches the single-value entries that make up
            /// most of this file.
            /// </summary>
            public static DicomTableItem VolumeOfPTO
            {
                get
                {
                    // The element 0x1023 follows 0x1021 with 0x1022 skipped; entries in this file
                    // are ordered by ascending tag number but the numbers have gaps wherever no
                    // entry is listed.
                    return _VolumeOfPTO ?? (_VolumeOfPTO = new DicomTableItem(0x40101023, "Volume of PTO", "VolumeOfPTO", VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // VolumeOfPTO ItemByKeyword


            /// <summary>
            /// VR.CS is the DICOM code string representation, a short uppercase text token, which
            /// this file uses for flag-like and type-like entries such as this one, TDRType and
            /// OOIType.
            /// </summary>
            public static DicomTableItem AbortFlag
            {
                get
                {
                    return _AbortFlag ?? (_AbortFlag = new DicomTableItem(0x40101024, "Abort Flag", "AbortFlag", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AbortFlag ItemByKeyword


            /// <summary>
            /// VR.DT is the DICOM date-time text representation. RouteSegmentStartTime and
            /// RouteSegmentEndTime share this VR and the adjacent elements 0x1025 and 0x1026, so
            /// code reading one of them can parse the other the same way.
            /// </summary>
            public static DicomTableItem RouteSegmentStartTime
            {
                get
                {
                    return _RouteSegmentStartTime ?? (_RouteSegmentStartTime = new DicomTableItem(0x40101025, "Route Segment Start Time", "RouteSegmentStartTime", VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // RouteSegmentStartTime ItemByKeyword


            public static DicomTableItem RouteSegmentEndTime
            {
                get
                {
                    return _RouteSegmentEndTime ?? (_RouteSegmentEndTime = new DicomTableItem(0x40101026, "Route Segment End Time", "RouteSegmentEndTime", VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // RouteSegmentEndTime ItemByKeyword


            /// <summary>
            /// Like every entry in group 0x4010 here, this passes TagMaskEnum.None, so its tag
            /// stands as a single fixed number rather than a pattern over several groups.
            /// </summary>
            public static DicomTableItem TDRType
            {
                get
                {
                    return _TDRType ?? (_TDRType = new DicomTableItem(0x40101027, "TDR Type", "TDRType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // TDRType ItemByKeyword


            public static DicomTableItem InternationalRouteSegment
            {
                get
                {
                    return _InternationalRouteSegment ?? (_InternationalRouteSegment = new DicomTableItem(0x40101028, "International Route Segment", "InternationalRouteSegment", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // InternationalRouteSegment ItemByKeyword


            /// <summary>
            /// The property name and the keyword string match exactly, including the lowercase
            /// "and", so any code that matches this entry by keyword text must use that spelling;
            /// the display name differs only by spaces.
            /// </summary>
            public static DicomTableItem ThreatDetectionAlgorithmandVersion
            {
                get
                {
                    // VR.LO is the DICOM long string representation. It is paired here with 1, -1,
                    // unlike ItineraryID further down, which uses the same VR with 1, 1.
                    return _ThreatDetectionAlgorithmandVersion ?? (_ThreatDetectionAlgorithmandVersion = new DicomTableItem(0x40101029, "Threat Detection Algorithm and Version", "ThreatDetectionAlgorithmandVersion", VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // ThreatDetectionAlgorithmandVersion ItemByKeyword


            /// <summary>
            /// Element numbers are hexadecimal, so 0x102A comes directly after 0x1029, and 0x102B
            /// follows; the next entry then jumps to 0x1031.
            /// </summary>
            public static DicomTableItem AssignedLocation
            {
                get
                {
                    // VR.SH is the DICOM short string representation, a shorter text limit than
                    // LO; RouteID and CarrierID below use it as well.
                    return _AssignedLocation ?? (_AssignedLocation = new DicomTableItem(0x4010102A, "Assigned Location", "AssignedLocation", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AssignedLocation ItemByKeyword


            public static DicomTableItem AlarmDecisionTime
            {
                get
                {
                    return _AlarmDecisionTime ?? (_AlarmDecisionTime = new DicomTableItem(0x4010102B, "Alarm Decision Time", "AlarmDecisionTime", VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AlarmDecisionTime ItemByKeyword


            public static DicomTableItem AlarmDecision
            {
                get
                {
                    return _AlarmDecision ?? (_AlarmDecision = new DicomTableItem(0x40101031, "Alarm Decision", "AlarmDecision", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AlarmDecision ItemByKeyword


            /// <summary>
            /// VR.US is the DICOM unsigned 16-bit integer, so a stored count here ranges from 0 to
            /// 65535; NumberOfAlarmObjects uses the same representation.
            /// </summary>
            public static DicomTableItem NumberOfTotalObjects
            {
                get
                {
                    return _NumberOfTotalObjects ?? (_NumberOfTotalObjects = new DicomTableItem(0x40101033, "Number of Total Objects", "NumberOfTotalObjects", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // NumberOfTotalObjects ItemByKeyword


            public static DicomTableItem NumberOfAlarmObjects
            {
                get
                {
                    return _NumberOfAlarmObjects ?? (_NumberOfAlarmObjects = new DicomTableItem(0x40101034, "Number of Alarm Objects", "NumberOfAlarmObjects", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // NumberOfAlarmObjects ItemByKeyword


            /// <summary>
            /// VR.SQ marks a sequence whose value is a list of nested item data sets rather than a
            /// scalar. Every SQ entry in this file passes 1, 1, counting the sequence element
            /// itself, not the items inside it.
            /// </summary>
            public static DicomTableItem PTORepresentationSequence
            {
                get
                {
                    return _PTORepresentationSequence ?? (_PTORepresentationSequence = new DicomTableItem(0x40101037, "PTO Representation Sequence", "PTORepresentationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // PTORepresentationSequence ItemByKeyword


            public static DicomTableItem ATDAssessmentSequence
            {
                get
                {
                    return _ATDAssessmentSequence ?? (_ATDAssessmentSequence = new DicomTableItem(0x40101038, "ATD Assessment Sequence", "ATDAssessmentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ATDAssessmentSequence ItemByKeyword


            public static DicomTableItem TIPType
            {
                get
                {
                    return _TIPType ?? (_TIPType = new DicomTableItem(0x40101039, "TIP Type", "TIPType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // TIPType ItemByKeyword


            /// <summary>
            /// The element 0x103A follows 0x1039 in hex order; this code-string entry is otherwise
            /// built exactly like the other CS items in group 0x4010.
            /// </summary>
            public static DicomTableItem DICOSVersion
            {
                get
                {
                    return _DICOSVersion ?? (_DICOSVersion = new DicomTableItem(0x4010103A, "DICOS Version", "DICOSVersion", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // DICOSVersion ItemByKeyword


            public static DicomTableItem OOIOwnerCreationTime
            {
                get
                {
                    return _OOIOwnerCreationTime ?? (_OOIOwnerCreationTime = new DicomTableItem(0x40101041, "OOI Owner Creation Time", "OOIOwnerCreationTime", VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // OOIOwnerCreationTime ItemByKeyword


            public static DicomTableItem OOIType
            {
                get
                {
                    return _OOIType ?? (_OOIType = new DicomTableItem(0x40101042, "OOI Type", "OOIType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // OOIType ItemByKeyword


            /// <summary>
            /// The 3, 3 pair is used where the value holds three numbers. Here, with VR.FD, that
            /// means three 64-bit floats; SourceOrientation, SourcePosition and
            /// AnomalyLocatorIndicator use the same pair.
            /// </summary>
            public static DicomTableItem OOISize
            {
                get
                {
                    return _OOISize ?? (_OOISize = new DicomTableItem(0x40101043, "OOI Size", "OOISize", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            } // OOISize ItemByKeyword


            public static DicomTableItem AcquisitionStatus
            {
                get
                {
                    return _AcquisitionStatus ?? (_AcquisitionStatus = new DicomTableItem(0x40101044, "Acquisition Status", "AcquisitionStatus", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AcquisitionStatus ItemByKeyword


            public static DicomTableItem BasisMaterialsCodeSequence
            {
                get
                {
                    // A code sequence is still a plain VR.SQ entry built the same way as the other
                    // sequences; this table records nothing about the structure of its nested
                    // items.
                    return _BasisMaterialsCodeSequence ?? (_BasisMaterialsCodeSequence = new DicomTableItem(0x40101045, "Basis Materials Code Sequence", "BasisMaterialsCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // BasisMaterialsCodeSequence ItemByKeyword


            public static DicomTableItem PhantomType
            {
                get
                {
                    return _PhantomType ?? (_PhantomType = new DicomTableItem(0x40101046, "Phantom Type", "PhantomType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // PhantomType ItemByKeyword


            public static DicomTableItem OOIOwnerSequence
            {
                get
                {
                    return _OOIOwnerSequence ?? (_OOIOwnerSequence = new DicomTableItem(0x40101047, "OOI Owner Sequence", "OOIOwnerSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // OOIOwnerSequence ItemByKeyword


            public static DicomTableItem ScanType
            {
                get
                {
                    return _ScanType ?? (_ScanType = new DicomTableItem(0x40101048, "Scan Type", "ScanType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ScanType ItemByKeyword


            public static DicomTableItem ItineraryID
            {
                get
                {
                    // ItineraryID begins the 0x105x run of elements (0x1051 to 0x1056, then 0x1058
                    // and 0x1059), which covers identifiers and their assigning authorities.
                    return _ItineraryID ?? (_ItineraryID = new DicomTableItem(0x40101051, "Itinerary ID", "ItineraryID", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ItineraryID ItemByKeyword


            public static DicomTableItem ItineraryIDType
            {
                get
                {
                    return _ItineraryIDType ?? (_ItineraryIDType = new DicomTableItem(0x40101052, "Itinerary ID Type", "ItineraryIDType", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ItineraryIDType ItemByKeyword


            public static DicomTableItem ItineraryIDAssigningAuthority
            {
                get
                {
                    return _ItineraryIDAssigningAuthority ?? (_ItineraryIDAssigningAuthority = new DicomTableItem(0x40101053, "Itinerary ID Assigning Authority", "ItineraryIDAssigningAuthority", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ItineraryIDAssigningAuthority ItemByKeyword


            public static DicomTableItem RouteID
            {
                get
                {
                    return _RouteID ?? (_RouteID = new DicomTableItem(0x40101054, "Route ID", "RouteID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // RouteID ItemByKeyword


            public static DicomTableItem RouteIDAssigningAuthority
            {
                get
                {
                    // RouteIDAssigningAuthority is built with VR.SH, while
                    // ItineraryIDAssigningAuthority above uses VR.LO. Each entry carries its own
                    // VR, so code that writes or checks these values must read the VR from the
                    // item and not assume one per naming pattern.
                    return _RouteIDAssigningAuthority ?? (_RouteIDAssigningAuthority = new DicomTableItem(0x40101055, "Route ID Assigning Authority", "RouteIDAssigningAuthority", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // RouteIDAssigningAuthority ItemByKeyword


            public static DicomTableItem InboundArrivalType
            {
                get
                {
                    return _InboundArrivalType ?? (_InboundArrivalType = new DicomTableItem(0x40101056, "Inbound Arrival Type", "InboundArrivalType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // InboundArrivalType ItemByKeyword


            public static DicomTableItem CarrierID
            {
                get
                {
                    return _CarrierID ?? (_CarrierID = new DicomTableItem(0x40101058, "Carrier ID", "CarrierID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // CarrierID ItemByKeyword


            public static DicomTableItem CarrierIDAssigningAuthority
            {
                get
                {
                    return _CarrierIDAssigningAuthority ?? (_CarrierIDAssigningAuthority = new DicomTableItem(0x40101059, "Carrier ID Assigning Authority", "CarrierIDAssigningAuthority", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // CarrierIDAssigningAuthority ItemByKeyword


            public static DicomTableItem SourceOrientation
            {
                get
                {
                    // The 3, 3 pair with VR.FD is used here as for OOISize, and SourcePosition on
                    // the next element, 0x1061, repeats the same shape.
                    return _SourceOrientation ?? (_SourceOrientation = new DicomTableItem(0x40101060, "Source Orientation", "SourceOrientation", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            } // SourceOrientation ItemByKeyword


            public static DicomTableItem SourcePosition
            {
                get
                {
                    return _SourcePosition ?? (_SourcePosition = new DicomTableItem(0x40101061, "Source Position", "SourcePosition", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            } // SourcePosition ItemByKeyword


            public static DicomTableItem BeltHeight
            {
                get
                {
                    return _BeltHeight ?? (_BeltHeight = new DicomTableItem(0x40101062, "Belt Height", "BeltHeight", VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // BeltHeight ItemByKeyword


            public static DicomTableItem AlgorithmRoutingCodeSequence
            {
                get
                {
                    // Element 0x1064 follows 0x1062, with 0x1063 skipped, and the entry after it
                    // jumps to 0x1067; the ascending order still holds across these gaps.
                    return _AlgorithmRoutingCodeSequence ?? (_AlgorithmRoutingCodeSequence = new DicomTableItem(0x40101064, "Algorithm Routing Code Sequence", "AlgorithmRoutingCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AlgorithmRoutingCodeSequence ItemByKeyword


            public static DicomTableItem TransportClassification
            {
                get
                {
                    return _TransportClassification ?? (_TransportClassification = new DicomTableItem(0x40101067, "Transport Classification", "TransportClassification", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // TransportClassification ItemByKeyword


            public static DicomTableItem OOITypeDescriptor
            {
                get
                {
                    // VR.LT is the DICOM long text representation. It holds free text that may
                    // contain line breaks, unlike the single-line LO and SH strings.
                    return _OOITypeDescriptor ?? (_OOITypeDescriptor = new DicomTableItem(0x40101068, "OOI Type Descriptor", "OOITypeDescriptor", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // OOITypeDescriptor ItemByKeyword


            public static DicomTableItem TotalProcessingTime
            {
                get
                {
                    return _TotalProcessingTime ?? (_TotalProcessingTime = new DicomTableItem(0x40101069, "Total Processing Time", "TotalProcessingTime", VR.FD, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // TotalProcessingTime ItemByKeyword


            public static DicomTableItem DetectorCalibrationData
            {
                get
                {
                    // VR.OB holds raw bytes, so the value is read as an opaque byte block rather
                    // than text or numbers; it is paired with 1, -1 here.
                    return _DetectorCalibrationData ?? (_DetectorCalibrationData = new DicomTableItem(0x4010106C, "Detector Calibration Data", "DetectorCalibrationData", VR.OB, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // DetectorCalibrationData ItemByKeyword


            public static DicomTableItem AdditionalScreeningPerformed
            {
                get
                {
                    return _AdditionalScreeningPerformed ?? (_AdditionalScreeningPerformed = new DicomTableItem(0x4010106D, "Additional Screening Performed", "AdditionalScreeningPerformed", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AdditionalScreeningPerformed ItemByKeyword


            public static DicomTableItem AdditionalInspectionSelectionCriteria
            {
                get
                {
                    return _AdditionalInspectionSelectionCriteria ?? (_AdditionalInspectionSelectionCriteria = new DicomTableItem(0x4010106E, "Additional Inspection Selection Criteria", "AdditionalInspectionSelectionCriteria", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AdditionalInspectionSelectionCriteria ItemByKeyword


            public static DicomTableItem AdditionalInspectionMethodSequence
            {
                get
                {
                    // Elements run from 0x106C to 0x106F here, and the next entry continues at
                    // 0x1070, so these hex steps are consecutive numbers despite the change of
                    // digit.
                    return _AdditionalInspectionMethodSequence ?? (_AdditionalInspectionMethodSequence = new DicomTableItem(0x4010106F, "Additional Inspection Method Sequence", "AdditionalInspectionMethodSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AdditionalInspectionMethodSequence ItemByKeyword


            public static DicomTableItem AITDeviceType
            {
                get
                {
                    return _AITDeviceType ?? (_AITDeviceType = new DicomTableItem(0x40101070, "AIT Device Type", "AITDeviceType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AITDeviceType ItemByKeyword


            public static DicomTableItem QRMeasurementsSequence
            {
                get
                {
                    return _QRMeasurementsSequence ?? (_QRMeasurementsSequence = new DicomTableItem(0x40101071, "QR Measurements Sequence", "QRMeasurementsSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // QRMeasurementsSequence ItemByKeyword


            public static DicomTableItem TargetMaterialSequence
            {
                get
                {
                    return _TargetMaterialSequence ?? (_TargetMaterialSequence = new DicomTableItem(0x40101072, "Target Material Sequence", "TargetMaterialSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // TargetMaterialSequence ItemByKeyword


            public static DicomTableItem SNRThreshold
            {
                get
                {
                    // VR.FL is the DICOM 32-bit float, half the width of the VR.FD values used
                    // elsewhere in this group, so readers must pick the element size from the VR
                    // of each item.
                    return _SNRThreshold ?? (_SNRThreshold = new DicomTableItem(0x40101073, "SNR Threshold", "SNRThreshold", VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // SNRThreshold ItemByKeyword


            public static DicomTableItem ImageScaleRepresentation
            {
                get
                {
                    // VR.DS is the DICOM decimal string, a number stored as text, so its value
                    // must be parsed rather than read as binary.
                    return _ImageScaleRepresentation ?? (_ImageScaleRepresentation = new DicomTableItem(0x40101075, "Image Scale Representation", "ImageScaleRepresentation", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ImageScaleRepresentation ItemByKeyword


            public static DicomTableItem ReferencedPTOSequence
            {
                get
                {
                    return _ReferencedPTOSequence ?? (_ReferencedPTOSequence = new DicomTableItem(0x40101076, "Referenced PTO Sequence", "ReferencedPTOSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ReferencedPTOSequence ItemByKeyword


            public static DicomTableItem ReferencedTDRInstanceSequence
            {
                get
                {
                    return _ReferencedTDRInstanceSequence ?? (_ReferencedTDRInstanceSequence = new DicomTableItem(0x40101077, "Referenced TDR Instance Sequence", "ReferencedTDRInstanceSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // ReferencedTDRInstanceSequence ItemByKeyword


            public static DicomTableItem PTOLocationDescription
            {
                get
                {
                    return _PTOLocationDescription ?? (_PTOLocationDescription = new DicomTableItem(0x40101078, "PTO Location Description", "PTOLocationDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // PTOLocationDescription ItemByKeyword


            public static DicomTableItem AnomalyLocatorIndicatorSequence
            {
                get
                {
                    return _AnomalyLocatorIndicatorSequence ?? (_AnomalyLocatorIndicatorSequence = new DicomTableItem(0x40101079, "Anomaly Locator Indicator Sequence", "AnomalyLocatorIndicatorSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // AnomalyLocatorIndicatorSequence ItemByKeyword


            public static DicomTableItem AnomalyLocatorIndicator
            {
                get
                {
                    // This entry uses the same 3, 3 and VR.FD shape as OOISize, for three
                    // floating-point numbers.
                    return _AnomalyLocatorIndicator ?? (_AnomalyLocatorIndicator = new DicomTableItem(0x4010107A, "Anomaly Locator Indicator", "AnomalyLocatorIndicator", VR.FD, 3, 3, DicomTableItem.TagMaskEnum.None));
                }
            } // AnomalyLocatorIndicator ItemByKeyword


            public static DicomTableItem PTORegionSequence
            {
                get
                {
                    return _PTORegionSequence ?? (_PTORegionSequence = new DicomTableItem(0x4010107B, "PTO Region Sequence", "PTORegionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // PTORegionSequence ItemByKeyword


            public static DicomTableItem InspectionSelectionCriteria
            {
                get
                {
                    return _InspectionSelectionCriteria ?? (_InspectionSelectionCriteria = new DicomTableItem(0x4010107C, "Inspection Selection Criteria", "InspectionSelectionCriteria", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // InspectionSelectionCriteria ItemByKeyword


            public static DicomTableItem SecondaryInspectionMethodSequence
            {
                get
                {
                    return _SecondaryInspectionMethodSequence ?? (_SecondaryInspectionMethodSequence = new DicomTableItem(0x4010107D, "Secondary Inspection Method Sequence", "SecondaryInspectionMethodSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // SecondaryInspectionMethodSequence ItemByKeyword


            public static DicomTableItem PRCSToRCSOrientation
            {
                get
                {
                    // The 6, 6 pair marks a value of exactly six numbers, and with VR.DS each of
                    // the six is a decimal string; this is the largest fixed count in the file.
                    return _PRCSToRCSOrientation ?? (_PRCSToRCSOrientation = new DicomTableItem(0x4010107E, "PRCS to RCS Orientation", "PRCSToRCSOrientation", VR.DS, 6, 6, DicomTableItem.TagMaskEnum.None));
                }
            } // PRCSToRCSOrientation ItemByKeyword


            public static DicomTableItem MACParametersSequence
            {
                get
                {
                    // 0x4FFE0001 splits into group 0x4FFE and element 0x0001. It is the only entry
                    // between groups 0x4010 and 0x5000, and its mask is None.
                    return _MACParametersSequence ?? (_MACParametersSequence = new DicomTableItem(0x4FFE0001, "MAC Parameters Sequence", "MACParametersSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // MACParametersSequence ItemByKeyword


            public static DicomTableItem CurveDimensions
            {
                get
                {
                    // TagMaskEnum.RepeatingGroup flags that the group byte varies. In DICOM the
                    // curve groups run over the even groups 0x5000 to 0x501E with the same element
                    // meanings, so the stored tag uses the base group 0x5000, and a tag such as
                    // 0x50020005 carries the same meaning as 0x50000005.
                    return _CurveDimensions ?? (_CurveDimensions = new DicomTableItem(0x50000005, "Curve Dimensions", "CurveDimensions", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveDimensions ItemByKeyword


            public static DicomTableItem NumberOfPoints
            {
                get
                {
                    // Each 0x5000-group entry from here down to CurveData passes RepeatingGroup,
                    // so every tag in this run keeps 0x5000 as its stored group whatever group it
                    // is later matched against.
                    return _NumberOfPoints ?? (_NumberOfPoints = new DicomTableItem(0x50000010, "Number of Points", "NumberOfPoints", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // NumberOfPoints ItemByKeyword


            public static DicomTableItem TypeOfData
            {
                get
                {
                    return _TypeOfData ?? (_TypeOfData = new DicomTableItem(0x50000020, "Type of Data", "TypeOfData", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // TypeOfData ItemByKeyword


            public static DicomTableItem CurveDescription
            {
                get
                {
                    return _CurveDescription ?? (_CurveDescription = new DicomTableItem(0x50000022, "Curve Description", "CurveDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveDescription ItemByKeyword


            public static DicomTableItem AxisUnits
            {
                get
                {
                    // AxisUnits and AxisLabels pair VR.SH with 1, -1, whereas the single-label
                    // CurveDescription above uses VR.LO with 1, 1.
                    return _AxisUnits ?? (_AxisUnits = new DicomTableItem(0x50000030, "Axis Units", "AxisUnits", VR.SH, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // AxisUnits ItemByKeyword


            public static DicomTableItem AxisLabels
            {
                get
                {
                    return _AxisLabels ?? (_AxisLabels = new DicomTableItem(0x50000040, "Axis Labels", "AxisLabels", VR.SH, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // AxisLabels ItemByKeyword


            public static DicomTableItem DataValueRepresentation
            {
                get
                {
                    return _DataValueRepresentation ?? (_DataValueRepresentation = new DicomTableItem(0x50000103, "Data Value Representation", "DataValueRepresentation", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // DataValueRepresentation ItemByKeyword


            public static DicomTableItem MinimumCoordinateValue
            {
                get
                {
                    // This US entry uses 1, -1 instead of the 1, 1 used by
                    // DataValueRepresentation, so it is one of several 16-bit integer entries in
                    // this group whose pair differs.
                    return _MinimumCoordinateValue ?? (_MinimumCoordinateValue = new DicomTableItem(0x50000104, "Minimum Coordinate Value", "MinimumCoordinateValue", VR.US, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // MinimumCoordinateValue ItemByKeyword


            public static DicomTableItem MaximumCoordinateValue
            {
                get
                {
                    return _MaximumCoordinateValue ?? (_MaximumCoordinateValue = new DicomTableItem(0x50000105, "Maximum Coordinate Value", "MaximumCoordinateValue", VR.US, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // MaximumCoordinateValue ItemByKeyword


            public static DicomTableItem CurveRange
            {
                get
                {
                    // CurveRange holds its values as VR.SH text rather than VR.US numbers, so code
                    // that reads it must parse strings even though the neighbouring coordinate
                    // entries are integers.
                    return _CurveRange ?? (_CurveRange = new DicomTableItem(0x50000106, "Curve Range", "CurveRange", VR.SH, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveRange ItemByKeyword


            public static DicomTableItem CurveDataDescriptor
            {
                get
                {
                    return _CurveDataDescriptor ?? (_CurveDataDescriptor = new DicomTableItem(0x50000110, "Curve Data Descriptor", "CurveDataDescriptor", VR.US, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveDataDescriptor ItemByKeyword


            public static DicomTableItem CoordinateStartValue
            {
                get
                {
                    return _CoordinateStartValue ?? (_CoordinateStartValue = new DicomTableItem(0x50000112, "Coordinate Start Value", "CoordinateStartValue", VR.US, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CoordinateStartValue ItemByKeyword


            public static DicomTableItem CoordinateStepValue
            {
                get
                {
                    return _CoordinateStepValue ?? (_CoordinateStepValue = new DicomTableItem(0x50000114, "Coordinate Step Value", "CoordinateStepValue", VR.US, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CoordinateStepValue ItemByKeyword


            public static DicomTableItem CurveActivationLayer
            {
                get
                {
                    // Element 0x1001 jumps well past the 0x01xx run above; it is still a
                    // repeating-group curve entry with base group 0x5000.
                    return _CurveActivationLayer ?? (_CurveActivationLayer = new DicomTableItem(0x50001001, "Curve Activation Layer", "CurveActivationLayer", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveActivationLayer ItemByKeyword


            public static DicomTableItem AudioType
            {
                get
                {
                    return _AudioType ?? (_AudioType = new DicomTableItem(0x50002000, "Audio Type", "AudioType", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // AudioType ItemByKeyword


            public static DicomTableItem AudioSampleFormat
            {
                get
                {
                    return _AudioSampleFormat ?? (_AudioSampleFormat = new DicomTableItem(0x50002002, "Audio Sample Format", "AudioSampleFormat", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // AudioSampleFormat ItemByKeyword


            public static DicomTableItem NumberOfChannels
            {
                get
                {
                    return _NumberOfChannels ?? (_NumberOfChannels = new DicomTableItem(0x50002004, "Number of Channels", "NumberOfChannels", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // NumberOfChannels ItemByKeyword


            public static DicomTableItem NumberOfSamples
            {
                get
                {
                    // VR.UL is the DICOM unsigned 32-bit integer, wider than the VR.US used by
                    // NumberOfChannels just above, so sample counts up to 4294967295 fit.
                    return _NumberOfSamples ?? (_NumberOfSamples = new DicomTableItem(0x50002006, "Number of Samples", "NumberOfSamples", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // NumberOfSamples ItemByKeyword


            public static DicomTableItem SampleRate
            {
                get
                {
                    return _SampleRate ?? (_SampleRate = new DicomTableItem(0x50002008, "Sample Rate", "SampleRate", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // SampleRate ItemByKeyword


            public static DicomTableItem TotalTime
            {
                get
                {
                    // Element 0x200A follows 0x2008 in hex, continuing the even-numbered audio
                    // elements 0x2000 to 0x200E within the repeating curve group.
                    return _TotalTime ?? (_TotalTime = new DicomTableItem(0x5000200A, "Total Time", "TotalTime", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // TotalTime ItemByKeyword


            public static DicomTableItem AudioSampleData
            {
                get
                {
                    // VR.OB_OW means the value is encoded either as OB bytes or OW 16-bit words;
                    // the table does not choose one, so the encoding must be settled elsewhere
                    // when the data is read or written.
                    return _AudioSampleData ?? (_AudioSampleData = new DicomTableItem(0x5000200C, "Audio Sample Data", "AudioSampleData", VR.OB_OW, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // AudioSampleData ItemByKeyword


            public static DicomTableItem AudioComments
            {
                get
                {
                    return _AudioComments ?? (_AudioComments = new DicomTableItem(0x5000200E, "Audio Comments", "AudioComments", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // AudioComments ItemByKeyword


            public static DicomTableItem CurveLabel
            {
                get
                {
                    // The curve run continues past the audio elements with 0x2500, 0x2600 and
                    // 0x2610, then ends at 0x3000 with CurveData; all of these keep the
                    // RepeatingGroup mask.
                    return _CurveLabel ?? (_CurveLabel = new DicomTableItem(0x50002500, "Curve Label", "CurveLabel", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveLabel ItemByKeyword


            public static DicomTableItem CurveReferencedOverlaySequence
            {
                get
                {
                    return _CurveReferencedOverlaySequence ?? (_CurveReferencedOverlaySequence = new DicomTableItem(0x50002600, "Curve Referenced Overlay Sequence", "CurveReferencedOverlaySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveReferencedOverlaySequence ItemByKeyword


            public static DicomTableItem CurveReferencedOverlayGroup
            {
                get
                {
                    return _CurveReferencedOverlayGroup ?? (_CurveReferencedOverlayGroup = new DicomTableItem(0x50002610, "Curve Referenced Overlay Group", "CurveReferencedOverlayGroup", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveReferencedOverlayGroup ItemByKeyword


            public static DicomTableItem CurveData
            {
                get
                {
                    // CurveData is the last repeating-group entry in group 0x5000 and, like
                    // AudioSampleData, uses VR.OB_OW with 1, -1.
                    return _CurveData ?? (_CurveData = new DicomTableItem(0x50003000, "Curve Data", "CurveData", VR.OB_OW, 1, -1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // CurveData ItemByKeyword


            public static DicomTableItem SharedFunctionalGroupsSequence
            {
                get
                {
                    // Group 0x5200 passes TagMaskEnum.None, so it is matched as one fixed tag even
                    // though it sits numerically between the repeating groups 0x50xx and 0x60xx.
                    return _SharedFunctionalGroupsSequence ?? (_SharedFunctionalGroupsSequence = new DicomTableItem(0x52009229, "Shared Functional Groups Sequence", "SharedFunctionalGroupsSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // SharedFunctionalGroupsSequence ItemByKeyword


            public static DicomTableItem PerFrameFunctionalGroupsSequence
            {
                get
                {
                    // The display name "Per-frame Functional Groups Sequence" has a hyphen and a
                    // lowercase letter that the keyword "PerFrameFunctionalGroupsSequence" does
                    // not, so name and keyword strings cannot be derived from each other by
                    // removing spaces.
                    return _PerFrameFunctionalGroupsSequence ?? (_PerFrameFunctionalGroupsSequence = new DicomTableItem(0x52009230, "Per-frame Functional Groups Sequence", "PerFrameFunctionalGroupsSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // PerFrameFunctionalGroupsSequence ItemByKeyword


            public static DicomTableItem WaveformSequence
            {
                get
                {
                    return _WaveformSequence ?? (_WaveformSequence = new DicomTableItem(0x54000100, "Waveform Sequence", "WaveformSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // WaveformSequence ItemByKeyword


            public static DicomTableItem ChannelMinimumValue
            {
                get
                {
                    // Unlike the curve entries, the group 0x5400 waveform entries use
                    // TagMaskEnum.None, so each is a single fixed tag; this one uses VR.OB_OW with
                    // 1, -1.
                    return _ChannelMinimumValue ?? (_ChannelMinimumValue = new DicomTableItem(0x54000110, "Channel Minimum Value", "ChannelMinimumValue", VR.OB_OW, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // ChannelMinimumValue ItemByKeyword


            public static DicomTableItem ChannelMaximumValue
            {
                get
                {
                    return _ChannelMaximumValue ?? (_ChannelMaximumValue = new DicomTableItem(0x54000112, "Channel Maximum Value", "ChannelMaximumValue", VR.OB_OW, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // ChannelMaximumValue ItemByKeyword


            public static DicomTableItem WaveformBitsAllocated
            {
                get
                {
                    // Element 0x1004 is a plain US value with 1, 1, while the neighbouring padding
                    // and data entries at 0x100A and 0x1010 use VR.OB_OW.
                    return _WaveformBitsAllocated ?? (_WaveformBitsAllocated = new DicomTableItem(0x54001004, "Waveform Bits Allocated", "WaveformBitsAllocated", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // WaveformBitsAllocated ItemByKeyword


            public static DicomTableItem WaveformSampleInterpretation
            {
                get
                {
                    return _WaveformSampleInterpretation ?? (_WaveformSampleInterpretation = new DicomTableItem(0x54001006, "Waveform Sample Interpretation", "WaveformSampleInterpretation", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
                }
            } // WaveformSampleInterpretation ItemByKeyword


            public static DicomTableItem WaveformPaddingValue
            {
                get
                {
                    return _WaveformPaddingValue ?? (_WaveformPaddingValue = new DicomTableItem(0x5400100A, "Waveform Padding Value", "WaveformPaddingValue", VR.OB_OW, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // WaveformPaddingValue ItemByKeyword


            public static DicomTableItem WaveformData
            {
                get
                {
                    return _WaveformData ?? (_WaveformData = new DicomTableItem(0x54001010, "Waveform Data", "WaveformData", VR.OB_OW, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // WaveformData ItemByKeyword


            public static DicomTableItem FirstOrderPhaseCorrectionAngle
            {
                get
                {
                    // VR.OF is the DICOM "other float" representation, a packed stream of 32-bit
                    // floats. It is paired with 1, -1 here and for SpectroscopyData in the same
                    // group 0x5600.
                    return _FirstOrderPhaseCorrectionAngle ?? (_FirstOrderPhaseCorrectionAngle = new DicomTableItem(0x56000010, "First Order Phase Correction Angle", "FirstOrderPhaseCorrectionAngle", VR.OF, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // FirstOrderPhaseCorrectionAngle ItemByKeyword


            public static DicomTableItem SpectroscopyData
            {
                get
                {
                    return _SpectroscopyData ?? (_SpectroscopyData = new DicomTableItem(0x56000020, "Spectroscopy Data", "SpectroscopyData", VR.OF, 1, -1, DicomTableItem.TagMaskEnum.None));
                }
            } // SpectroscopyData ItemByKeyword


            public static DicomTableItem OverlayRows
            {
                get
                {
                    // Overlay entries also pass RepeatingGroup. In DICOM the overlay groups are
                    // the even groups 0x6000 to 0x601E, so the stored tag 0x60000010 uses base
                    // group 0x6000, and a tag such as 0x60020010 has the same meaning for the
                    // second overlay.
                    return _OverlayRows ?? (_OverlayRows = new DicomTableItem(0x60000010, "Overlay Rows", "OverlayRows", VR.US, 1, 1, DicomTableItem.TagMaskEnum.RepeatingGroup));
                }
            } // OverlayRows ItemByKeyword


        } // public static class ItemByKeyword
    } // class DicomLibGenerated
}
