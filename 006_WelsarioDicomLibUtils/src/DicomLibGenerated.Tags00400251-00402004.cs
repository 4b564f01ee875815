/*
 * Describes one range of DICOM attributes in group 0040 as read-only static properties. Each
 * property returns a DicomTableItem holding a numeric tag, a display name, a keyword, a value
 * representation, two integer counts and a tag mask. Each item is built on its first read and kept
 * in a static field named after the property with a leading underscore, so later reads return the
 * same object. The properties share no state with one another and need no call order. The using
 * static directive lets DicomLib's static members and nested types be named without qualification
 * inside the properties.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils {
    partial class DicomLibGenerated {
        public static partial class ItemByKeyword {
            /// <summary>
            /// The body is a lazy cache. If the backing field is non-null, ?? returns it; otherwise
            /// the assignment in parentheses stores a new item and yields it. Each field is
            /// therefore built once when used from one thread. Two threads reading it for the first
            /// time together may each build an item, and the field keeps whichever assignment runs
            /// last. Worked tag: 4194897 is 0x00400251 in hex. The high 16 bits, 0x0040, give the
            /// DICOM group and the low 16 bits, 0x0251, the element, so the tag is (0040,0251).
            /// </summary>
            public static DicomTableItem PerformedProcedureStepEndTime => _PerformedProcedureStepEndTime ?? (_PerformedProcedureStepEndTime = new DicomTableItem(4194897u, "Performed Procedure Step End Time", "PerformedProcedureStepEndTime", VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.CS marks a code string. Its tag, 4194898, is one above the previous entry's,
            /// which makes it element 0x0252. The entries for elements 0x0251 through 0x0255 are
            /// consecutive integers.
            /// </summary>
            public static DicomTableItem PerformedProcedureStepStatus => _PerformedProcedureStepStatus ?? (_PerformedProcedureStepStatus = new DicomTableItem(4194898u, "Performed Procedure Step Status", "PerformedProcedureStepStatus", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// In every entry the second argument is the display name with spaces, and the third is
            /// the keyword without them. The property name and its backing field repeat the keyword
            /// exactly, so renaming any one of the three leaves them out of step.
            /// </summary>
            public static DicomTableItem PerformedProcedureStepID => _PerformedProcedureStepID ?? (_PerformedProcedureStepID = new DicomTableItem(4194899u, "Performed Procedure Step ID", "PerformedProcedureStepID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PerformedProcedureStepDescription => _PerformedProcedureStepDescription ?? (_PerformedProcedureStepDescription = new DicomTableItem(4194900u, "Performed Procedure Step Description", "PerformedProcedureStepDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PerformedProcedureTypeDescription => _PerformedProcedureTypeDescription ?? (_PerformedProcedureTypeDescription = new DicomTableItem(4194901u, "Performed Procedure Type Description", "PerformedProcedureTypeDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The element jumps from 0x0255 to 0x0260: 4194912 minus the group base 4194304 is
            /// 608, which is 0x260. Tags in this run rise with gaps rather than filling a dense
            /// range. VR.SQ marks an attribute whose value is a sequence of nested items, yet it
            /// still passes 1, 1 like the single-valued entries.
            /// </summary>
            public static DicomTableItem PerformedProtocolCodeSequence => _PerformedProtocolCodeSequence ?? (_PerformedProtocolCodeSequence = new DicomTableItem(4194912u, "Performed Protocol Code Sequence", "PerformedProtocolCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PerformedProtocolType => _PerformedProtocolType ?? (_PerformedProtocolType = new DicomTableItem(4194913u, "Performed Protocol Type", "PerformedProtocolType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 4194928 is 0x00400270. The Request Attributes entry on the next line, 4194933, is
            /// 0x0275, five elements further on.
            /// </summary>
            public static DicomTableItem ScheduledStepAttributesSequence => _ScheduledStepAttributesSequence ?? (_ScheduledStepAttributesSequence = new DicomTableItem(4194928u, "Scheduled Step Attributes Sequence", "ScheduledStepAttributesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RequestAttributesSequence => _RequestAttributesSequence ?? (_RequestAttributesSequence = new DicomTableItem(4194933u, "Request Attributes Sequence", "RequestAttributesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.ST is short text. The display name has lowercase "on the", while the keyword
            /// capitalises each word and drops the spaces. This is the same conversion used for
            /// every other keyword.
            /// </summary>
            public static DicomTableItem CommentsOnThePerformedProcedureStep => _CommentsOnThePerformedProcedureStep ?? (_CommentsOnThePerformedProcedureStep = new DicomTableItem(4194944u, "Comments on the Performed Procedure Step", "CommentsOnThePerformedProcedureStep", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The backing field follows the same underscore-plus-keyword rule even for this long
            /// keyword. The tag 4194945 (0x0281) directly follows the comments entry at 0x0280.
            /// </summary>
            public static DicomTableItem PerformedProcedureStepDiscontinuationReasonCodeSequence => _PerformedProcedureStepDiscontinuationReasonCodeSequence ?? (_PerformedProcedureStepDiscontinuationReasonCodeSequence = new DicomTableItem(4194945u, "Performed Procedure Step Discontinuation Reason Code Sequence", "PerformedProcedureStepDiscontinuationReasonCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem QuantitySequence => _QuantitySequence ?? (_QuantitySequence = new DicomTableItem(4194963u, "Quantity Sequence", "QuantitySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.DS is a decimal string, so the value is held as text and any numeric parsing
            /// falls to whatever code reads the attribute. The tag is 0x00400294, between the
            /// quantity sequence at 0x0293 and the measuring units sequence at 0x0295.
            /// </summary>
            public static DicomTableItem Quantity => _Quantity ?? (_Quantity = new DicomTableItem(4194964u, "Quantity", "Quantity", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem MeasuringUnitsSequence => _MeasuringUnitsSequence ?? (_MeasuringUnitsSequence = new DicomTableItem(4194965u, "Measuring Units Sequence", "MeasuringUnitsSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem BillingItemSequence => _BillingItemSequence ?? (_BillingItemSequence = new DicomTableItem(4194966u, "Billing Item Sequence", "BillingItemSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The element moves up to 0x0300 here: 4195072 minus 4194304 is 768, which is 0x300.
            /// VR.UL is a 32-bit unsigned binary value, unlike the DS text entries in this block.
            /// </summary>
            public static DicomTableItem TotalTimeOfFluoroscopy => _TotalTimeOfFluoroscopy ?? (_TotalTimeOfFluoroscopy = new DicomTableItem(4195072u, "Total Time of Fluoroscopy", "TotalTimeOfFluoroscopy", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem TotalNumberOfExposures => _TotalNumberOfExposures ?? (_TotalNumberOfExposures = new DicomTableItem(4195073u, "Total Number of Exposures", "TotalNumberOfExposures", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem EntranceDose => _EntranceDose ?? (_EntranceDose = new DicomTableItem(4195074u, "Entrance Dose", "EntranceDose", VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This is the only entry in this block whose second count is 2 rather than 1 or -1. It
            /// is an unsigned long attribute with the tag 4195075, or 0x00400303.
            /// </summary>
            public static DicomTableItem ExposedArea => _ExposedArea ?? (_ExposedArea = new DicomTableItem(4195075u, "Exposed Area", "ExposedArea", VR.UL, 1, 2, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DistanceSourceToEntrance => _DistanceSourceToEntrance ?? (_DistanceSourceToEntrance = new DicomTableItem(4195078u, "Distance Source to Entrance", "DistanceSourceToEntrance", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem DistanceSourceToSupport => _DistanceSourceToSupport ?? (_DistanceSourceToSupport = new DicomTableItem(4195079u, "Distance Source to Support", "DistanceSourceToSupport", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 4195086 is 0x0040030E. Elements with hex letters such as E still map straight to the
            /// decimal literal: 0x30E is 782, and 4194304 plus 782 is 4195086.
            /// </summary>
            public static DicomTableItem ExposureDoseSequence => _ExposureDoseSequence ?? (_ExposureDoseSequence = new DicomTableItem(4195086u, "Exposure Dose Sequence", "ExposureDoseSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem CommentsOnRadiationDose => _CommentsOnRadiationDose ?? (_CommentsOnRadiationDose = new DicomTableItem(4195088u, "Comments on Radiation Dose", "CommentsOnRadiationDose", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The display name keeps the hyphen in "X-Ray", and the keyword drops it and
            /// capitalises the R. The tag is 0x00400312.
            /// </summary>
            public static DicomTableItem XRayOutput => _XRayOutput ?? (_XRayOutput = new DicomTableItem(4195090u, "X-Ray Output", "XRayOutput", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem HalfValueLayer => _HalfValueLayer ?? (_HalfValueLayer = new DicomTableItem(4195092u, "Half Value Layer", "HalfValueLayer", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem OrganDose => _OrganDose ?? (_OrganDose = new DicomTableItem(4195094u, "Organ Dose", "OrganDose", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.CS again. The even tags 0x0310 through 0x0318 step by 2 between the dose-related
            /// entries on these lines.
            /// </summary>
            public static DicomTableItem OrganExposed => _OrganExposed ?? (_OrganExposed = new DicomTableItem(4195096u, "Organ Exposed", "OrganExposed", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem BillingProcedureStepSequence => _BillingProcedureStepSequence ?? (_BillingProcedureStepSequence = new DicomTableItem(4195104u, "Billing Procedure Step Sequence", "BillingProcedureStepSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem FilmConsumptionSequence => _FilmConsumptionSequence ?? (_FilmConsumptionSequence = new DicomTableItem(4195105u, "Film Consumption Sequence", "FilmConsumptionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The display name uses lowercase "and", which the keyword turns into "And". The tag
            /// is 4195108, or 0x00400324.
            /// </summary>
            public static DicomTableItem BillingSuppliesAndDevicesSequence => _BillingSuppliesAndDevicesSequence ?? (_BillingSuppliesAndDevicesSequence = new DicomTableItem(4195108u, "Billing Supplies and Devices Sequence", "BillingSuppliesAndDevicesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReferencedProcedureStepSequence => _ReferencedProcedureStepSequence ?? (_ReferencedProcedureStepSequence = new DicomTableItem(4195120u, "Referenced Procedure Step Sequence", "ReferencedProcedureStepSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PerformedSeriesSequence => _PerformedSeriesSequence ?? (_PerformedSeriesSequence = new DicomTableItem(4195136u, "Performed Series Sequence", "PerformedSeriesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The display name says "Scheduled" where the comment entries above say "Performed".
            /// This one uses VR.LT, long text, rather than the VR.ST used for the other two comment
            /// attributes. The tag is 0x00400400 (4194304 + 1024).
            /// </summary>
            public static DicomTableItem CommentsOnTheScheduledProcedureStep => _CommentsOnTheScheduledProcedureStep ?? (_CommentsOnTheScheduledProcedureStep = new DicomTableItem(4195328u, "Comments on the Scheduled Procedure Step", "CommentsOnTheScheduledProcedureStep", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ProtocolContextSequence => _ProtocolContextSequence ?? (_ProtocolContextSequence = new DicomTableItem(4195392u, "Protocol Context Sequence", "ProtocolContextSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ContentItemModifierSequence => _ContentItemModifierSequence ?? (_ContentItemModifierSequence = new DicomTableItem(4195393u, "Content Item Modifier Sequence", "ContentItemModifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The element moves to 0x0500 (4194304 + 1280) and starts the entries whose names
            /// refer to specimens and containers.
            /// </summary>
            public static DicomTableItem ScheduledSpecimenSequence => _ScheduledSpecimenSequence ?? (_ScheduledSpecimenSequence = new DicomTableItem(4195584u, "Scheduled Specimen Sequence", "ScheduledSpecimenSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenAccessionNumber => _SpecimenAccessionNumber ?? (_SpecimenAccessionNumber = new DicomTableItem(4195594u, "Specimen Accession Number", "SpecimenAccessionNumber", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ContainerIdentifier => _ContainerIdentifier ?? (_ContainerIdentifier = new DicomTableItem(4195602u, "Container Identifier", "ContainerIdentifier", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The display name's lowercase "of the" becomes "OfThe" in the keyword. The tag is
            /// 0x00400513.
            /// </summary>
            public static DicomTableItem IssuerOfTheContainerIdentifierSequence => _IssuerOfTheContainerIdentifierSequence ?? (_IssuerOfTheContainerIdentifierSequence = new DicomTableItem(4195603u, "Issuer of the Container Identifier Sequence", "IssuerOfTheContainerIdentifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AlternateContainerIdentifierSequence => _AlternateContainerIdentifierSequence ?? (_AlternateContainerIdentifierSequence = new DicomTableItem(4195605u, "Alternate Container Identifier Sequence", "AlternateContainerIdentifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ContainerTypeCodeSequence => _ContainerTypeCodeSequence ?? (_ContainerTypeCodeSequence = new DicomTableItem(4195608u, "Container Type Code Sequence", "ContainerTypeCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ContainerDescription => _ContainerDescription ?? (_ContainerDescription = new DicomTableItem(4195610u, "Container Description", "ContainerDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ContainerComponentSequence => _ContainerComponentSequence ?? (_ContainerComponentSequence = new DicomTableItem(4195616u, "Container Component Sequence", "ContainerComponentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenSequence => _SpecimenSequence ?? (_SpecimenSequence = new DicomTableItem(4195664u, "Specimen Sequence", "SpecimenSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenIdentifier => _SpecimenIdentifier ?? (_SpecimenIdentifier = new DicomTableItem(4195665u, "Specimen Identifier", "SpecimenIdentifier", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// For entries marked "(Trial)", the parentheses appear in the display name, and the
            /// keyword and property simply append "Trial". The same rule applies to the description
            /// and vital stain trial entries below.
            /// </summary>
            public static DicomTableItem SpecimenDescriptionSequenceTrial => _SpecimenDescriptionSequenceTrial ?? (_SpecimenDescriptionSequenceTrial = new DicomTableItem(4195666u, "Specimen Description Sequence (Trial)", "SpecimenDescriptionSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenDescriptionTrial => _SpecimenDescriptionTrial ?? (_SpecimenDescriptionTrial = new DicomTableItem(4195667u, "Specimen Description (Trial)", "SpecimenDescriptionTrial", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.UI marks a unique identifier string. The tag is 0x00400554.
            /// </summary>
            public static DicomTableItem SpecimenUID => _SpecimenUID ?? (_SpecimenUID = new DicomTableItem(4195668u, "Specimen UID", "SpecimenUID", VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AcquisitionContextSequence => _AcquisitionContextSequence ?? (_AcquisitionContextSequence = new DicomTableItem(4195669u, "Acquisition Context Sequence", "AcquisitionContextSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem AcquisitionContextDescription => _AcquisitionContextDescription ?? (_AcquisitionContextDescription = new DicomTableItem(4195670u, "Acquisition Context Description", "AcquisitionContextDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Its tag, 4195738 or 0x0040059A, is larger than the 0x0560 and 0x0562 of the next two
            /// entries. The order of declarations here does not follow tag order. Nothing shown
            /// depends on that order, because each property stands alone.
            /// </summary>
            public static DicomTableItem SpecimenTypeCodeSequence => _SpecimenTypeCodeSequence ?? (_SpecimenTypeCodeSequence = new DicomTableItem(4195738u, "Specimen Type Code Sequence", "SpecimenTypeCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenDescriptionSequence => _SpecimenDescriptionSequence ?? (_SpecimenDescriptionSequence = new DicomTableItem(4195680u, "Specimen Description Sequence", "SpecimenDescriptionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem IssuerOfTheSpecimenIdentifierSequence => _IssuerOfTheSpecimenIdentifierSequence ?? (_IssuerOfTheSpecimenIdentifierSequence = new DicomTableItem(4195682u, "Issuer of the Specimen Identifier Sequence", "IssuerOfTheSpecimenIdentifierSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenShortDescription => _SpecimenShortDescription ?? (_SpecimenShortDescription = new DicomTableItem(4195840u, "Specimen Short Description", "SpecimenShortDescription", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.UT is unlimited text, unlike the LO short description on the line above. The tag
            /// is 0x00400602.
            /// </summary>
            public static DicomTableItem SpecimenDetailedDescription => _SpecimenDetailedDescription ?? (_SpecimenDetailedDescription = new DicomTableItem(4195842u, "Specimen Detailed Description", "SpecimenDetailedDescription", VR.UT, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenPreparationSequence => _SpecimenPreparationSequence ?? (_SpecimenPreparationSequence = new DicomTableItem(4195856u, "Specimen Preparation Sequence", "SpecimenPreparationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenPreparationStepContentItemSequence => _SpecimenPreparationStepContentItemSequence ?? (_SpecimenPreparationStepContentItemSequence = new DicomTableItem(4195858u, "Specimen Preparation Step Content Item Sequence", "SpecimenPreparationStepContentItemSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem SpecimenLocalizationContentItemSequence => _SpecimenLocalizationContentItemSequence ?? (_SpecimenLocalizationContentItemSequence = new DicomTableItem(4195872u, "Specimen Localization Content Item Sequence", "SpecimenLocalizationContentItemSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 4196090 is 0x004006FA, since 1786 is 0x6FA.
            /// </summary>
            public static DicomTableItem SlideIdentifier => _SlideIdentifier ?? (_SlideIdentifier = new DicomTableItem(4196090u, "Slide Identifier", "SlideIdentifier", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ImageCenterPointCoordinatesSequence => _ImageCenterPointCoordinatesSequence ?? (_ImageCenterPointCoordinatesSequence = new DicomTableItem(4196122u, "Image Center Point Coordinates Sequence", "ImageCenterPointCoordinatesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The three slide offset entries are spaced 16 apart, at 0x072A, 0x073A and 0x074A,
            /// and all three use VR.DS.
            /// </summary>
            public static DicomTableItem XOffsetInSlideCoordinateSystem => _XOffsetInSlideCoordinateSystem ?? (_XOffsetInSlideCoordinateSystem = new DicomTableItem(4196138u, "X Offset in Slide Coordinate System", "XOffsetInSlideCoordinateSystem", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem YOffsetInSlideCoordinateSystem => _YOffsetInSlideCoordinateSystem ?? (_YOffsetInSlideCoordinateSystem = new DicomTableItem(4196154u, "Y Offset in Slide Coordinate System", "YOffsetInSlideCoordinateSystem", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ZOffsetInSlideCoordinateSystem => _ZOffsetInSlideCoordinateSystem ?? (_ZOffsetInSlideCoordinateSystem = new DicomTableItem(4196170u, "Z Offset in Slide Coordinate System", "ZOffsetInSlideCoordinateSystem", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// 4196568 is 0x004008D8, since 2264 is 0x8D8. The coordinate axis and measurement unit
            /// sequences that follow are at 0x08DA and 0x08EA.
            /// </summary>
            public static DicomTableItem PixelSpacingSequence => _PixelSpacingSequence ?? (_PixelSpacingSequence = new DicomTableItem(4196568u, "Pixel Spacing Sequence", "PixelSpacingSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem CoordinateSystemAxisCodeSequence => _CoordinateSystemAxisCodeSequence ?? (_CoordinateSystemAxisCodeSequence = new DicomTableItem(4196570u, "Coordinate System Axis Code Sequence", "CoordinateSystemAxisCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem MeasurementUnitsCodeSequence => _MeasurementUnitsCodeSequence ?? (_MeasurementUnitsCodeSequence = new DicomTableItem(4196586u, "Measurement Units Code Sequence", "MeasurementUnitsCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The second trial entry keyed by a vital stain code. Its tag, 4196856, is 0x004009F8.
            /// </summary>
            public static DicomTableItem VitalStainCodeSequenceTrial => _VitalStainCodeSequenceTrial ?? (_VitalStainCodeSequenceTrial = new DicomTableItem(4196856u, "Vital Stain Code Sequence (Trial)", "VitalStainCodeSequenceTrial", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The element crosses into the 0x1000 range: 4198401 minus 4194304 is 4097, which is
            /// 0x1001. VR.SH is a short string.
            /// </summary>
            public static DicomTableItem RequestedProcedureID => _RequestedProcedureID ?? (_RequestedProcedureID = new DicomTableItem(4198401u, "Requested Procedure ID", "RequestedProcedureID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReasonForTheRequestedProcedure => _ReasonForTheRequestedProcedure ?? (_ReasonForTheRequestedProcedure = new DicomTableItem(4198402u, "Reason for the Requested Procedure", "ReasonForTheRequestedProcedure", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RequestedProcedurePriority => _RequestedProcedurePriority ?? (_RequestedProcedurePriority = new DicomTableItem(4198403u, "Requested Procedure Priority", "RequestedProcedurePriority", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PatientTransportArrangements => _PatientTransportArrangements ?? (_PatientTransportArrangements = new DicomTableItem(4198404u, "Patient Transport Arrangements", "PatientTransportArrangements", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem RequestedProcedureLocation => _RequestedProcedureLocation ?? (_RequestedProcedureLocation = new DicomTableItem(4198405u, "Requested Procedure Location", "RequestedProcedureLocation", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The display name contains " / ", and the keyword removes both the slash and the
            /// spaces.
            /// </summary>
            public static DicomTableItem PlacerOrderNumberProcedure => _PlacerOrderNumberProcedure ?? (_PlacerOrderNumberProcedure = new DicomTableItem(4198406u, "Placer Order Number / Procedure", "PlacerOrderNumberProcedure", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem FillerOrderNumberProcedure => _FillerOrderNumberProcedure ?? (_FillerOrderNumberProcedure = new DicomTableItem(4198407u, "Filler Order Number / Procedure", "FillerOrderNumberProcedure", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ConfidentialityCode => _ConfidentialityCode ?? (_ConfidentialityCode = new DicomTableItem(4198408u, "Confidentiality Code", "ConfidentialityCode", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReportingPriority => _ReportingPriority ?? (_ReportingPriority = new DicomTableItem(4198409u, "Reporting Priority", "ReportingPriority", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReasonForRequestedProcedureCodeSequence => _ReasonForRequestedProcedureCodeSequence ?? (_ReasonForRequestedProcedureCodeSequence = new DicomTableItem(4198410u, "Reason for Requested Procedure Code Sequence", "ReasonForRequestedProcedureCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// This entry and the telephone numbers entry are the only ones in this block that pass
            /// -1 as the second count. VR.PN is a person name. The tag is 0x00401010.
            /// </summary>
            public static DicomTableItem NamesOfIntendedRecipientsOfResults => _NamesOfIntendedRecipientsOfResults ?? (_NamesOfIntendedRecipientsOfResults = new DicomTableItem(4198416u, "Names of Intended Recipients of Results", "NamesOfIntendedRecipientsOfResults", VR.PN, 1, -1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem IntendedRecipientsOfResultsIdentificationSequence => _IntendedRecipientsOfResultsIdentificationSequence ?? (_IntendedRecipientsOfResultsIdentificationSequence = new DicomTableItem(4198417u, "Intended Recipients of Results Identification Sequence", "IntendedRecipientsOfResultsIdentificationSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReasonForPerformedProcedureCodeSequence => _ReasonForPerformedProcedureCodeSequence ?? (_ReasonForPerformedProcedureCodeSequence = new DicomTableItem(4198418u, "Reason For Performed Procedure Code Sequence", "ReasonForPerformedProcedureCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The third trial entry, with the same "(Trial)" to "Trial" rule. Its tag, 4198496, is
            /// 0x00401060.
            /// </summary>
            public static DicomTableItem RequestedProcedureDescriptionTrial => _RequestedProcedureDescriptionTrial ?? (_RequestedProcedureDescriptionTrial = new DicomTableItem(4198496u, "Requested Procedure Description (Trial)", "RequestedProcedureDescriptionTrial", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem PersonIdentificationCodeSequence => _PersonIdentificationCodeSequence ?? (_PersonIdentificationCodeSequence = new DicomTableItem(4198657u, "Person Identification Code Sequence", "PersonIdentificationCodeSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// The display name's possessive "Person's" becomes "Person" in the keyword, so the
            /// apostrophe never reaches the property name. The tag is 0x00401102.
            /// </summary>
            public static DicomTableItem PersonAddress => _PersonAddress ?? (_PersonAddress = new DicomTableItem(4198658u, "Person's Address", "PersonAddress", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// Like the names entry above, this passes 1, -1, but with VR.LO rather than VR.PN.
            /// </summary>
            public static DicomTableItem PersonTelephoneNumbers => _PersonTelephoneNumbers ?? (_PersonTelephoneNumbers = new DicomTableItem(4198659u, "Person's Telephone Numbers", "PersonTelephoneNumbers", VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.LT again. The tag is 0x00401400, since 4199424 minus 4194304 is 5120.
            /// </summary>
            public static DicomTableItem RequestedProcedureComments => _RequestedProcedureComments ?? (_RequestedProcedureComments = new DicomTableItem(4199424u, "Requested Procedure Comments", "RequestedProcedureComments", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
            public static DicomTableItem ReasonForTheImagingServiceRequest => _ReasonForTheImagingServiceRequest ?? (_ReasonForTheImagingServiceRequest = new DicomTableItem(4202497u, "Reason for the Imaging Service Request", "ReasonForTheImagingServiceRequest", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
            /// <summary>
            /// VR.DA marks a date. 4202500 minus 4194304 is 8196, which is 0x2004, so this entry's
            /// tag, 0x00402004, is the highest here.
            /// </summary>
            public static DicomTableItem IssueDateOfImagingServiceRequest => _IssueDateOfImagingServiceRequest ?? (_IssueDateOfImagingServiceRequest = new DicomTableItem(4202500u, "Issue Date of Imaging Service Request", "IssueDateOfImagingServiceRequest", VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
        }
    }
}
