/*
 * Supplies part of the DICOM data dictionary as DicomTableItem singletons, one static property per
 * attribute, covering tags 0x20100100 through 0x30020020 in ascending numeric order. The entries
 * span the print management groups (film box, image box, annotation, overlay, presentation LUT,
 * print job, printer, queue and print content), media creation, and the start of the RT image
 * group. Each getter reads a backing field named after the property with a leading underscore,
 * builds the item on first access and returns that same cached instance on every later read. Each
 * constructor call follows one pattern: the tag, a display name, a keyword identical to the
 * property name, a VR, two integers and TagMaskEnum.None.
 */
using System;

using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib.Utils
{
  internal partial class DicomLibGenerated
  {
    public static partial class ItemByKeyword
    {
      /// <summary>
      /// The 32-bit tag packs the DICOM group number into the high 16 bits and the element number
      /// into the low 16 bits, so 0x20100100 reads as group 2010, element 0100. This is the first
      /// and lowest tag in the set, and the entries that follow stay in ascending tag order; a new
      /// entry should go at its numeric position to keep that order.
      /// </summary>
      public static DicomTableItem BorderDensity
      {
        // The constructor runs only while _BorderDensity is still null. Once the assignment stores
        // the new item, the left side of ?? is non-null and is returned directly, so callers that
        // compare items by reference see one object. Clearing the field would make the next read
        // build a second, separate instance.
        get { return _BorderDensity ?? (_BorderDensity = new DicomTableItem(0x20100100, "Border Density", "BorderDensity", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem EmptyImageDensity
      {
        get { return _EmptyImageDensity ?? (_EmptyImageDensity = new DicomTableItem(0x20100110, "Empty Image Density", "EmptyImageDensity", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem MinDensity
      {
        // The density entries above use CS, which in DICOM is a short text code, while this one
        // and MaxDensity use US, an unsigned 16-bit binary integer. The VR passed here is
        // therefore what separates a numeric density from a coded one, and changing it changes the
        // encoding of the value.
        get { return _MinDensity ?? (_MinDensity = new DicomTableItem(0x20100120, "Min Density", "MinDensity", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem MaxDensity
      {
        get { return _MaxDensity ?? (_MaxDensity = new DicomTableItem(0x20100130, "Max Density", "MaxDensity", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem Trim
      {
        get { return _Trim ?? (_Trim = new DicomTableItem(0x20100140, "Trim", "Trim", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ConfigurationInformation
      {
        // ST is the short-text VR. The description entry below it uses LT, the long-text VR, so
        // the two related attributes allow different text lengths even though their names match.
        get { return _ConfigurationInformation ?? (_ConfigurationInformation = new DicomTableItem(0x20100150, "Configuration Information", "ConfigurationInformation", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ConfigurationInformationDescription
      {
        get { return _ConfigurationInformationDescription ?? (_ConfigurationInformationDescription = new DicomTableItem(0x20100152, "Configuration Information Description", "ConfigurationInformationDescription", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem MaximumCollatedFilms
      {
        // IS is DICOM's integer-string VR: the number is stored as decimal text rather than as a
        // binary US value like MinDensity. This lets two count-like attributes in the same group
        // carry different encodings.
        get { return _MaximumCollatedFilms ?? (_MaximumCollatedFilms = new DicomTableItem(0x20100154, "Maximum Collated Films", "MaximumCollatedFilms", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem Illumination
      {
        // The element part uses hex digits, so ordering is numeric rather than textual. 0x2010015E
        // is group 2010, element 015E, which falls after 0x20100154 and before 0x20100160; that is
        // why this entry sits between MaximumCollatedFilms and ReflectedAmbientLight.
        get { return _Illumination ?? (_Illumination = new DicomTableItem(0x2010015E, "Illumination", "Illumination", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReflectedAmbientLight
      {
        get { return _ReflectedAmbientLight ?? (_ReflectedAmbientLight = new DicomTableItem(0x20100160, "Reflected Ambient Light", "ReflectedAmbientLight", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrinterPixelSpacing
      {
        // This is the first entry whose two integer arguments are 2 and 2 instead of 1 and 1. The
        // DICOM standard lists printer pixel spacing as a pair of values, one per axis, and the
        // other fixed-pair or fixed-triple entries later on follow the same layout.
        get { return _PrinterPixelSpacing ?? (_PrinterPixelSpacing = new DicomTableItem(0x20100376, "Printer Pixel Spacing", "PrinterPixelSpacing", VR.DS, 2, 2, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedFilmSessionSequence
      {
        // SQ marks a sequence attribute whose value is a list of nested item datasets rather than
        // a scalar. All SQ entries here still pass 1 and 1 as their integer pair.
        get { return _ReferencedFilmSessionSequence ?? (_ReferencedFilmSessionSequence = new DicomTableItem(0x20100500, "Referenced Film Session Sequence", "ReferencedFilmSessionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedImageBoxSequence
      {
        get { return _ReferencedImageBoxSequence ?? (_ReferencedImageBoxSequence = new DicomTableItem(0x20100510, "Referenced Image Box Sequence", "ReferencedImageBoxSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedBasicAnnotationBoxSequence
      {
        get { return _ReferencedBasicAnnotationBoxSequence ?? (_ReferencedBasicAnnotationBoxSequence = new DicomTableItem(0x20100520, "Referenced Basic Annotation Box Sequence", "ReferencedBasicAnnotationBoxSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ImageBoxPosition
      {
        // Group 2020 starts here, and its element numbers restart at 0010. Within a group, the low
        // 16 bits alone set the order.
        get { return _ImageBoxPosition ?? (_ImageBoxPosition = new DicomTableItem(0x20200010, "Image Box Position", "ImageBoxPosition", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem Polarity
      {
        get { return _Polarity ?? (_Polarity = new DicomTableItem(0x20200020, "Polarity", "Polarity", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RequestedImageSize
      {
        get { return _RequestedImageSize ?? (_RequestedImageSize = new DicomTableItem(0x20200030, "Requested Image Size", "RequestedImageSize", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RequestedDecimateCropBehavior
      {
        // The display name holds a slash, but the keyword and property name leave it out:
        // "Requested Decimate/Crop Behavior" becomes RequestedDecimateCropBehavior. Keywords here
        // are the display name with spaces and punctuation removed, which keeps them valid C#
        // identifiers.
        get { return _RequestedDecimateCropBehavior ?? (_RequestedDecimateCropBehavior = new DicomTableItem(0x20200040, "Requested Decimate/Crop Behavior", "RequestedDecimateCropBehavior", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RequestedResolutionID
      {
        get { return _RequestedResolutionID ?? (_RequestedResolutionID = new DicomTableItem(0x20200050, "Requested Resolution ID", "RequestedResolutionID", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RequestedImageSizeFlag
      {
        // 0x202000A0 follows 0x20200050 because hex A0 is 160, larger than 0x50 (80). The gap
        // between them has no entries in this set.
        get { return _RequestedImageSizeFlag ?? (_RequestedImageSizeFlag = new DicomTableItem(0x202000A0, "Requested Image Size Flag", "RequestedImageSizeFlag", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem DecimateCropResult
      {
        get { return _DecimateCropResult ?? (_DecimateCropResult = new DicomTableItem(0x202000A2, "Decimate/Crop Result", "DecimateCropResult", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem BasicGrayscaleImageSequence
      {
        get { return _BasicGrayscaleImageSequence ?? (_BasicGrayscaleImageSequence = new DicomTableItem(0x20200110, "Basic Grayscale Image Sequence", "BasicGrayscaleImageSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem BasicColorImageSequence
      {
        // The colour image sequence is element 0111, directly after the grayscale sequence at
        // 0110. These two are the only consecutive element numbers in group 2020.
        get { return _BasicColorImageSequence ?? (_BasicColorImageSequence = new DicomTableItem(0x20200111, "Basic Color Image Sequence", "BasicColorImageSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedImageOverlayBoxSequence
      {
        get { return _ReferencedImageOverlayBoxSequence ?? (_ReferencedImageOverlayBoxSequence = new DicomTableItem(0x20200130, "Referenced Image Overlay Box Sequence", "ReferencedImageOverlayBoxSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedVOILUTBoxSequence
      {
        get { return _ReferencedVOILUTBoxSequence ?? (_ReferencedVOILUTBoxSequence = new DicomTableItem(0x20200140, "Referenced VOI LUT Box Sequence", "ReferencedVOILUTBoxSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem AnnotationPosition
      {
        // Group 2030 has two entries, a US position and an LO text string, which is DICOM's
        // long-string VR.
        get { return _AnnotationPosition ?? (_AnnotationPosition = new DicomTableItem(0x20300010, "Annotation Position", "AnnotationPosition", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem TextString
      {
        get { return _TextString ?? (_TextString = new DicomTableItem(0x20300020, "Text String", "TextString", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedOverlayPlaneSequence
      {
        // Group 2040 holds the overlay attributes. Its first entry is a sequence, and the next
        // element, 0011, is a US list.
        get { return _ReferencedOverlayPlaneSequence ?? (_ReferencedOverlayPlaneSequence = new DicomTableItem(0x20400010, "Referenced Overlay Plane Sequence", "ReferencedOverlayPlaneSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedOverlayPlaneGroups
      {
        // The integer pair here is 1 and 99, the only entry in this set with that range. The
        // standard permits from 1 to 99 values for this attribute, so it can hold a list of
        // overlay group numbers and not just one value.
        get { return _ReferencedOverlayPlaneGroups ?? (_ReferencedOverlayPlaneGroups = new DicomTableItem(0x20400011, "Referenced Overlay Plane Groups", "ReferencedOverlayPlaneGroups", VR.US, 1, 99, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlayPixelDataSequence
      {
        get { return _OverlayPixelDataSequence ?? (_OverlayPixelDataSequence = new DicomTableItem(0x20400020, "Overlay Pixel Data Sequence", "OverlayPixelDataSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlayMagnificationType
      {
        get { return _OverlayMagnificationType ?? (_OverlayMagnificationType = new DicomTableItem(0x20400060, "Overlay Magnification Type", "OverlayMagnificationType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlaySmoothingType
      {
        get { return _OverlaySmoothingType ?? (_OverlaySmoothingType = new DicomTableItem(0x20400070, "Overlay Smoothing Type", "OverlaySmoothingType", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlayOrImageMagnification
      {
        // Element 0072 sits between the smoothing type at 0070 and the column count at 0074. Both
        // neighbours hold CS or US values, as this one does.
        get { return _OverlayOrImageMagnification ?? (_OverlayOrImageMagnification = new DicomTableItem(0x20400072, "Overlay or Image Magnification", "OverlayOrImageMagnification", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem MagnifyToNumberOfColumns
      {
        // The display name has a lower-case "to", but the keyword capitalises every word
        // (MagnifyToNumberOfColumns). Names are not simply stripped of spaces: each word's first
        // letter is upper-cased too.
        get { return _MagnifyToNumberOfColumns ?? (_MagnifyToNumberOfColumns = new DicomTableItem(0x20400074, "Magnify to Number of Columns", "MagnifyToNumberOfColumns", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlayForegroundDensity
      {
        get { return _OverlayForegroundDensity ?? (_OverlayForegroundDensity = new DicomTableItem(0x20400080, "Overlay Foreground Density", "OverlayForegroundDensity", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlayBackgroundDensity
      {
        // The foreground and background density entries are elements 0080 and 0082. Both are CS,
        // like the border and empty-image densities in group 2010.
        get { return _OverlayBackgroundDensity ?? (_OverlayBackgroundDensity = new DicomTableItem(0x20400082, "Overlay Background Density", "OverlayBackgroundDensity", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OverlayMode
      {
        get { return _OverlayMode ?? (_OverlayMode = new DicomTableItem(0x20400090, "Overlay Mode", "OverlayMode", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ThresholdDensity
      {
        get { return _ThresholdDensity ?? (_ThresholdDensity = new DicomTableItem(0x20400100, "Threshold Density", "ThresholdDensity", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedImageBoxSequenceRetired
      {
        // Another property already uses the keyword ReferencedImageBoxSequence (tag 0x20100510).
        // This one, at 0x20400500, turns the "(Retired)" suffix of its display name into a Retired
        // suffix, so the two keywords and property names stay distinct even though their display
        // names differ only in that suffix.
        get { return _ReferencedImageBoxSequenceRetired ?? (_ReferencedImageBoxSequenceRetired = new DicomTableItem(0x20400500, "Referenced Image Box Sequence (Retired)", "ReferencedImageBoxSequenceRetired", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PresentationLUTSequence
      {
        // Group 2050 holds the presentation LUT entries: a sequence, a CS shape code and a
        // referenced sequence at element 0500.
        get { return _PresentationLUTSequence ?? (_PresentationLUTSequence = new DicomTableItem(0x20500010, "Presentation LUT Sequence", "PresentationLUTSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PresentationLUTShape
      {
        get { return _PresentationLUTShape ?? (_PresentationLUTShape = new DicomTableItem(0x20500020, "Presentation LUT Shape", "PresentationLUTShape", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedPresentationLUTSequence
      {
        // Element 0500 appears as a referenced-sequence position in groups 2010, 2040, 2050 and
        // 2100 here. Each is a separate attribute because the group part of the tag differs.
        get { return _ReferencedPresentationLUTSequence ?? (_ReferencedPresentationLUTSequence = new DicomTableItem(0x20500500, "Referenced Presentation LUT Sequence", "ReferencedPresentationLUTSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrintJobID
      {
        // Group 2100 holds the print job attributes. SH is the short-string VR, shorter than the
        // LO used for names such as PrinterName.
        get { return _PrintJobID ?? (_PrintJobID = new DicomTableItem(0x21000010, "Print Job ID", "PrintJobID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ExecutionStatus
      {
        get { return _ExecutionStatus ?? (_ExecutionStatus = new DicomTableItem(0x21000020, "Execution Status", "ExecutionStatus", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ExecutionStatusInfo
      {
        get { return _ExecutionStatusInfo ?? (_ExecutionStatusInfo = new DicomTableItem(0x21000030, "Execution Status Info", "ExecutionStatusInfo", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem CreationDate
      {
        // DA and TM are DICOM's date and time VRs, stored as text in fixed digit formats. The
        // creation date and time are kept as two attributes and not combined into one date-time
        // value.
        get { return _CreationDate ?? (_CreationDate = new DicomTableItem(0x21000040, "Creation Date", "CreationDate", VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem CreationTime
      {
        get { return _CreationTime ?? (_CreationTime = new DicomTableItem(0x21000050, "Creation Time", "CreationTime", VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem Originator
      {
        // AE is the application entity title VR. The originator and the destination AE at element
        // 0140 both use it.
        get { return _Originator ?? (_Originator = new DicomTableItem(0x21000070, "Originator", "Originator", VR.AE, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem DestinationAE
      {
        get { return _DestinationAE ?? (_DestinationAE = new DicomTableItem(0x21000140, "Destination AE", "DestinationAE", VR.AE, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OwnerID
      {
        get { return _OwnerID ?? (_OwnerID = new DicomTableItem(0x21000160, "Owner ID", "OwnerID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem NumberOfFilms
      {
        get { return _NumberOfFilms ?? (_NumberOfFilms = new DicomTableItem(0x21000170, "Number of Films", "NumberOfFilms", VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedPrintJobSequencePullStoredPrint
      {
        // The display name's parenthetical "(Pull Stored Print)" is folded into the keyword as
        // PullStoredPrint. This separates it from ReferencedPrintJobSequence in group 2120, which
        // has no parenthetical.
        get { return _ReferencedPrintJobSequencePullStoredPrint ?? (_ReferencedPrintJobSequencePullStoredPrint = new DicomTableItem(0x21000500, "Referenced Print Job Sequence (Pull Stored Print)", "ReferencedPrintJobSequencePullStoredPrint", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrinterStatus
      {
        // Group 2110 holds the printer attributes. Status and status info are both CS codes.
        get { return _PrinterStatus ?? (_PrinterStatus = new DicomTableItem(0x21100010, "Printer Status", "PrinterStatus", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrinterStatusInfo
      {
        get { return _PrinterStatusInfo ?? (_PrinterStatusInfo = new DicomTableItem(0x21100020, "Printer Status Info", "PrinterStatusInfo", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrinterName
      {
        get { return _PrinterName ?? (_PrinterName = new DicomTableItem(0x21100030, "Printer Name", "PrinterName", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrintQueueID
      {
        // Element 0099 is the last printer-group entry and sorts after 0030 numerically. As
        // elsewhere, the element is read as hex, so 0x0099 is 153.
        get { return _PrintQueueID ?? (_PrintQueueID = new DicomTableItem(0x21100099, "Print Queue ID", "PrintQueueID", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem QueueStatus
      {
        // Group 2120 holds the queue attributes: a CS status followed by two sequences.
        get { return _QueueStatus ?? (_QueueStatus = new DicomTableItem(0x21200010, "Queue Status", "QueueStatus", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrintJobDescriptionSequence
      {
        get { return _PrintJobDescriptionSequence ?? (_PrintJobDescriptionSequence = new DicomTableItem(0x21200050, "Print Job Description Sequence", "PrintJobDescriptionSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedPrintJobSequence
      {
        get { return _ReferencedPrintJobSequence ?? (_ReferencedPrintJobSequence = new DicomTableItem(0x21200070, "Referenced Print Job Sequence", "ReferencedPrintJobSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrintManagementCapabilitiesSequence
      {
        // Group 2130 holds the print content sequences. Element 0015 breaks the steps of 0x10 used
        // by its neighbours, so it falls between 0010 and 0030.
        get { return _PrintManagementCapabilitiesSequence ?? (_PrintManagementCapabilitiesSequence = new DicomTableItem(0x21300010, "Print Management Capabilities Sequence", "PrintManagementCapabilitiesSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PrinterCharacteristicsSequence
      {
        get { return _PrinterCharacteristicsSequence ?? (_PrinterCharacteristicsSequence = new DicomTableItem(0x21300015, "Printer Characteristics Sequence", "PrinterCharacteristicsSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem FilmBoxContentSequence
      {
        get { return _FilmBoxContentSequence ?? (_FilmBoxContentSequence = new DicomTableItem(0x21300030, "Film Box Content Sequence", "FilmBoxContentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ImageBoxContentSequence
      {
        get { return _ImageBoxContentSequence ?? (_ImageBoxContentSequence = new DicomTableItem(0x21300040, "Image Box Content Sequence", "ImageBoxContentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem AnnotationContentSequence
      {
        get { return _AnnotationContentSequence ?? (_AnnotationContentSequence = new DicomTableItem(0x21300050, "Annotation Content Sequence", "AnnotationContentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ImageOverlayBoxContentSequence
      {
        get { return _ImageOverlayBoxContentSequence ?? (_ImageOverlayBoxContentSequence = new DicomTableItem(0x21300060, "Image Overlay Box Content Sequence", "ImageOverlayBoxContentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PresentationLUTContentSequence
      {
        get { return _PresentationLUTContentSequence ?? (_PresentationLUTContentSequence = new DicomTableItem(0x21300080, "Presentation LUT Content Sequence", "PresentationLUTContentSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ProposedStudySequence
      {
        // Elements 00A0 and 00C0 sort after 0080 because they are compared as hex numbers (160 and
        // 192 against 128).
        get { return _ProposedStudySequence ?? (_ProposedStudySequence = new DicomTableItem(0x213000A0, "Proposed Study Sequence", "ProposedStudySequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem OriginalImageSequence
      {
        get { return _OriginalImageSequence ?? (_OriginalImageSequence = new DicomTableItem(0x213000C0, "Original Image Sequence", "OriginalImageSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem LabelUsingInformationExtractedFromInstances
      {
        // Group 2200 holds the media creation attributes. Elements 0001 through 000F are
        // contiguous and each appears exactly once here, followed by a jump to 0020.
        get { return _LabelUsingInformationExtractedFromInstances ?? (_LabelUsingInformationExtractedFromInstances = new DicomTableItem(0x22000001, "Label Using Information Extracted From Instances", "LabelUsingInformationExtractedFromInstances", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem LabelText
      {
        // UT is the unlimited-text VR, the widest text type in this set. The nearby media
        // disposition and barcode value entries use LT.
        get { return _LabelText ?? (_LabelText = new DicomTableItem(0x22000002, "Label Text", "LabelText", VR.UT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem LabelStyleSelection
      {
        get { return _LabelStyleSelection ?? (_LabelStyleSelection = new DicomTableItem(0x22000003, "Label Style Selection", "LabelStyleSelection", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem MediaDisposition
      {
        get { return _MediaDisposition ?? (_MediaDisposition = new DicomTableItem(0x22000004, "Media Disposition", "MediaDisposition", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem BarcodeValue
      {
        get { return _BarcodeValue ?? (_BarcodeValue = new DicomTableItem(0x22000005, "Barcode Value", "BarcodeValue", VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem BarcodeSymbology
      {
        get { return _BarcodeSymbology ?? (_BarcodeSymbology = new DicomTableItem(0x22000006, "Barcode Symbology", "BarcodeSymbology", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem AllowMediaSplitting
      {
        get { return _AllowMediaSplitting ?? (_AllowMediaSplitting = new DicomTableItem(0x22000007, "Allow Media Splitting", "AllowMediaSplitting", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem IncludeNonDICOMObjects
      {
        // The hyphen in "Non-DICOM" is dropped and the acronym keeps its capitals, which gives
        // IncludeNonDICOMObjects.
        get { return _IncludeNonDICOMObjects ?? (_IncludeNonDICOMObjects = new DicomTableItem(0x22000008, "Include Non-DICOM Objects", "IncludeNonDICOMObjects", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem IncludeDisplayApplication
      {
        get { return _IncludeDisplayApplication ?? (_IncludeDisplayApplication = new DicomTableItem(0x22000009, "Include Display Application", "IncludeDisplayApplication", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem PreserveCompositeInstancesAfterMediaCreation
      {
        get { return _PreserveCompositeInstancesAfterMediaCreation ?? (_PreserveCompositeInstancesAfterMediaCreation = new DicomTableItem(0x2200000A, "Preserve Composite Instances After Media Creation", "PreserveCompositeInstancesAfterMediaCreation", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem TotalNumberOfPiecesOfMediaCreated
      {
        // A count of pieces of media is stored as US, a binary unsigned 16-bit integer, and not as
        // the integer-string IS used for the film counts in groups 2010 and 2100.
        get { return _TotalNumberOfPiecesOfMediaCreated ?? (_TotalNumberOfPiecesOfMediaCreated = new DicomTableItem(0x2200000B, "Total Number of Pieces of Media Created", "TotalNumberOfPiecesOfMediaCreated", VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RequestedMediaApplicationProfile
      {
        get { return _RequestedMediaApplicationProfile ?? (_RequestedMediaApplicationProfile = new DicomTableItem(0x2200000C, "Requested Media Application Profile", "RequestedMediaApplicationProfile", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReferencedStorageMediaSequence
      {
        get { return _ReferencedStorageMediaSequence ?? (_ReferencedStorageMediaSequence = new DicomTableItem(0x2200000D, "Referenced Storage Media Sequence", "ReferencedStorageMediaSequence", VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem FailureAttributes
      {
        // AT is the attribute-tag VR: each value is itself a DICOM tag. The integer pair is 1 and
        // -1, the only negative second value in this set. The standard lists this attribute as
        // holding one or more tags with no fixed upper count, which is how it can name several
        // failing attributes.
        get { return _FailureAttributes ?? (_FailureAttributes = new DicomTableItem(0x2200000E, "Failure Attributes", "FailureAttributes", VR.AT, 1, -1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem AllowLossyCompression
      {
        get { return _AllowLossyCompression ?? (_AllowLossyCompression = new DicomTableItem(0x2200000F, "Allow Lossy Compression", "AllowLossyCompression", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RequestPriority
      {
        // Element 0020 follows 000F after a gap, so it is the last media creation entry and the
        // highest element in group 2200 here.
        get { return _RequestPriority ?? (_RequestPriority = new DicomTableItem(0x22000020, "Request Priority", "RequestPriority", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RTImageLabel
      {
        // Group 3002 holds the RT image attributes. Its elements start at 0002, not at 0010 as the
        // print groups do.
        get { return _RTImageLabel ?? (_RTImageLabel = new DicomTableItem(0x30020002, "RT Image Label", "RTImageLabel", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RTImageName
      {
        get { return _RTImageName ?? (_RTImageName = new DicomTableItem(0x30020003, "RT Image Name", "RTImageName", VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RTImageDescription
      {
        get { return _RTImageDescription ?? (_RTImageDescription = new DicomTableItem(0x30020004, "RT Image Description", "RTImageDescription", VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ReportedValuesOrigin
      {
        // Elements 000A, 000C, 000D and 000E are hex values 10, 12, 13 and 14, so they come after
        // 0004 and before 0010 in numeric order.
        get { return _ReportedValuesOrigin ?? (_ReportedValuesOrigin = new DicomTableItem(0x3002000A, "Reported Values Origin", "ReportedValuesOrigin", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RTImagePlane
      {
        get { return _RTImagePlane ?? (_RTImagePlane = new DicomTableItem(0x3002000C, "RT Image Plane", "RTImagePlane", VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem XRayImageReceptorTranslation
      {
        // The integer pair is 3 and 3, matching a three-component translation. Elements 000D and
        // 000E hold the translation triple and a single angle.
        get { return _XRayImageReceptorTranslation ?? (_XRayImageReceptorTranslation = new DicomTableItem(0x3002000D, "X-Ray Image Receptor Translation", "XRayImageReceptorTranslation", VR.DS, 3, 3, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem XRayImageReceptorAngle
      {
        get { return _XRayImageReceptorAngle ?? (_XRayImageReceptorAngle = new DicomTableItem(0x3002000E, "X-Ray Image Receptor Angle", "XRayImageReceptorAngle", VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RTImageOrientation
      {
        // The pair 6 and 6 matches the standard's orientation layout of two three-component
        // direction vectors. This is the largest fixed pair in this set.
        get { return _RTImageOrientation ?? (_RTImageOrientation = new DicomTableItem(0x30020010, "RT Image Orientation", "RTImageOrientation", VR.DS, 6, 6, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem ImagePlanePixelSpacing
      {
        // The image-plane pixel spacing and the RT image position both take exactly two DS values,
        // the same fixed-pair layout as PrinterPixelSpacing.
        get { return _ImagePlanePixelSpacing ?? (_ImagePlanePixelSpacing = new DicomTableItem(0x30020011, "Image Plane Pixel Spacing", "ImagePlanePixelSpacing", VR.DS, 2, 2, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RTImagePosition
      {
        get { return _RTImagePosition ?? (_RTImagePosition = new DicomTableItem(0x30020012, "RT Image Position", "RTImagePosition", VR.DS, 2, 2, DicomTableItem.TagMaskEnum.None)); }
      }

      public static DicomTableItem RadiationMachineName
      {
        // This is the highest tag in the set, at 0x30020020. Radiation machine names use the
        // short-string SH VR, the same as PrintJobID.
        get { return _RadiationMachineName ?? (_RadiationMachineName = new DicomTableItem(0x30020020, "Radiation Machine Name", "RadiationMachineName", VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); }
      }
    }
  }
}
