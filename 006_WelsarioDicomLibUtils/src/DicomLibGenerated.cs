/*
 * Defines, inside the nested ItemByKeyword class, one static read-only property per DICOM data
 * element of group 0x0008. Each property returns a DicomTableItem that bundles the element's
 * 32-bit tag, display name, keyword, value representation, a pair of multiplicity bounds and a tag
 * mask. Every getter uses the same lazy pattern: the null-coalescing operator returns the backing
 * field when it is set; otherwise it builds the item, stores it in that field and returns the
 * assignment's result. An entry is therefore allocated only when first read. No getter reads
 * another, so the properties can be used in any order.
 */
using System;
using System.Collections.Generic;

using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Utils;

namespace Welsario.Dicom.Lib.Utils
{
  partial class DicomLibGenerated
  {
    public static partial class ItemByKeyword
    { 
      /// <summary>
      /// The tag 0x00080001 packs the group into its upper 16 bits (0x0008) and the element into
      /// its lower 16 bits (0x0001), as in the standard's (gggg,eeee) notation. On the first read
      /// the field is null, so the constructor runs and the assignment expression itself yields the
      /// new item. Later reads return that same stored instance while the field stays set. UL is
      /// the 32-bit unsigned integer representation, and the bounds 1, 1 match a multiplicity of
      /// exactly one value.
      /// </summary>
      public static DicomTableItem LengthToEnd { get { return _LengthToEnd ?? (_LengthToEnd = new DicomTableItem(0x00080001, @"Length to End", @"LengthToEnd", DicomLib.VR.UL, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The bounds 1, -1 line up with the data dictionary's multiplicity 1-n: the lower bound is a
      /// number, and -1 sits where the standard has an open upper end. CS is the code string
      /// representation, so several short codes can sit in one value.
      /// </summary>
      public static DicomTableItem SpecificCharacterSet { get { return _SpecificCharacterSet ?? (_SpecificCharacterSet = new DicomTableItem(0x00080005, @"Specific Character Set", @"SpecificCharacterSet", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// SQ marks a sequence element whose value holds nested item data sets. The multiplicity 1, 1
      /// counts the sequence element itself, not the items inside it.
      /// </summary>
      public static DicomTableItem LanguageCodeSequence { get { return _LanguageCodeSequence ?? (_LanguageCodeSequence = new DicomTableItem(0x00080006, @"Language Code Sequence", @"LanguageCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The lower bound here is 2, not 1, matching the dictionary's 2-n multiplicity for this
      /// element. It is the only entry in this class whose minimum exceeds one.
      /// </summary>
      public static DicomTableItem ImageType { get { return _ImageType ?? (_ImageType = new DicomTableItem(0x00080008, @"Image Type", @"ImageType", DicomLib.VR.CS, 2, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem RecognitionCode { get { return _RecognitionCode ?? (_RecognitionCode = new DicomTableItem(0x00080010, @"Recognition Code", @"RecognitionCode", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// DA holds a date only; the matching time is a separate TM element one tag higher
      /// (0x00080013). Code that needs a full timestamp reads both entries.
      /// </summary>
      public static DicomTableItem InstanceCreationDate { get { return _InstanceCreationDate ?? (_InstanceCreationDate = new DicomTableItem(0x00080012, @"Instance Creation Date", @"InstanceCreationDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem InstanceCreationTime { get { return _InstanceCreationTime ?? (_InstanceCreationTime = new DicomTableItem(0x00080013, @"Instance Creation Time", @"InstanceCreationTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem InstanceCreatorUID { get { return _InstanceCreatorUID ?? (_InstanceCreatorUID = new DicomTableItem(0x00080014, @"Instance Creator UID", @"InstanceCreatorUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// DT combines date and time in one value, unlike the DA/TM pairs around it. The keyword is
      /// the display name with its spaces removed, so "Instance Coercion DateTime" becomes
      /// InstanceCoercionDateTime.
      /// </summary>
      public static DicomTableItem InstanceCoercionDateTime { get { return _InstanceCoercionDateTime ?? (_InstanceCoercionDateTime = new DicomTableItem(0x00080015, @"Instance Coercion DateTime", @"InstanceCoercionDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// UI is the unique identifier representation. SOPClassUID (0x0016) and SOPInstanceUID
      /// (0x0018) are separate entries, with element 0x0017 absent between them.
      /// </summary>
      public static DicomTableItem SOPClassUID { get { return _SOPClassUID ?? (_SOPClassUID = new DicomTableItem(0x00080016, @"SOP Class UID", @"SOPClassUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem SOPInstanceUID { get { return _SOPInstanceUID ?? (_SOPInstanceUID = new DicomTableItem(0x00080018, @"SOP Instance UID", @"SOPInstanceUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The hex literal uses lowercase digits; 0x0008001a has element 0x001A, which is 26 decimal.
      /// The properties are declared in ascending tag order: 0x0018 precedes this, and 0x001b
      /// follows.
      /// </summary>
      public static DicomTableItem RelatedGeneralSOPClassUID { get { return _RelatedGeneralSOPClassUID ?? (_RelatedGeneralSOPClassUID = new DicomTableItem(0x0008001a, @"Related General SOP Class UID", @"RelatedGeneralSOPClassUID", DicomLib.VR.UI, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem OriginalSpecializedSOPClassUID { get { return _OriginalSpecializedSOPClassUID ?? (_OriginalSpecializedSOPClassUID = new DicomTableItem(0x0008001b, @"Original Specialized SOP Class UID", @"OriginalSpecializedSOPClassUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The four dates from 0x0020 to 0x0023 share DA and multiplicity 1, 1, and they differ only
      /// in tag, name and keyword. Their times follow at 0x0030 to 0x0033 with the same low byte,
      /// e.g. 0x0020 pairs with 0x0030.
      /// </summary>
      public static DicomTableItem StudyDate { get { return _StudyDate ?? (_StudyDate = new DicomTableItem(0x00080020, @"Study Date", @"StudyDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem SeriesDate { get { return _SeriesDate ?? (_SeriesDate = new DicomTableItem(0x00080021, @"Series Date", @"SeriesDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem AcquisitionDate { get { return _AcquisitionDate ?? (_AcquisitionDate = new DicomTableItem(0x00080022, @"Acquisition Date", @"AcquisitionDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ContentDate { get { return _ContentDate ?? (_ContentDate = new DicomTableItem(0x00080023, @"Content Date", @"ContentDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem OverlayDate { get { return _OverlayDate ?? (_OverlayDate = new DicomTableItem(0x00080024, @"Overlay Date", @"OverlayDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CurveDate { get { return _CurveDate ?? (_CurveDate = new DicomTableItem(0x00080025, @"Curve Date", @"CurveDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The element number 0x002a sorts after 0x0025 and before 0x0030, so it sits between the
      /// date and time blocks.
      /// </summary>
      public static DicomTableItem AcquisitionDateTime { get { return _AcquisitionDateTime ?? (_AcquisitionDateTime = new DicomTableItem(0x0008002a, @"Acquisition DateTime", @"AcquisitionDateTime", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem StudyTime { get { return _StudyTime ?? (_StudyTime = new DicomTableItem(0x00080030, @"Study Time", @"StudyTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem SeriesTime { get { return _SeriesTime ?? (_SeriesTime = new DicomTableItem(0x00080031, @"Series Time", @"SeriesTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem AcquisitionTime { get { return _AcquisitionTime ?? (_AcquisitionTime = new DicomTableItem(0x00080032, @"Acquisition Time", @"AcquisitionTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ContentTime { get { return _ContentTime ?? (_ContentTime = new DicomTableItem(0x00080033, @"Content Time", @"ContentTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem OverlayTime { get { return _OverlayTime ?? (_OverlayTime = new DicomTableItem(0x00080034, @"Overlay Time", @"OverlayTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CurveTime { get { return _CurveTime ?? (_CurveTime = new DicomTableItem(0x00080035, @"Curve Time", @"CurveTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// US is the 16-bit unsigned short representation, unlike the string-based representations of
      /// the neighbouring entries.
      /// </summary>
      public static DicomTableItem DataSetType { get { return _DataSetType ?? (_DataSetType = new DicomTableItem(0x00080040, @"Data Set Type", @"DataSetType", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem DataSetSubtype { get { return _DataSetSubtype ?? (_DataSetSubtype = new DicomTableItem(0x00080041, @"Data Set Subtype", @"DataSetSubtype", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem NuclearMedicineSeriesType { get { return _NuclearMedicineSeriesType ?? (_NuclearMedicineSeriesType = new DicomTableItem(0x00080042, @"Nuclear Medicine Series Type", @"NuclearMedicineSeriesType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem AccessionNumber { get { return _AccessionNumber ?? (_AccessionNumber = new DicomTableItem(0x00080050, @"Accession Number", @"AccessionNumber", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem IssuerOfAccessionNumberSequence { get { return _IssuerOfAccessionNumberSequence ?? (_IssuerOfAccessionNumberSequence = new DicomTableItem(0x00080051, @"Issuer of Accession Number Sequence", @"IssuerOfAccessionNumberSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The display name keeps the slash in "Query/Retrieve Level", but the keyword and the
      /// property name drop it. Code that matches on the name literal must use the exact
      /// punctuation.
      /// </summary>
      public static DicomTableItem QueryRetrieveLevel { get { return _QueryRetrieveLevel ?? (_QueryRetrieveLevel = new DicomTableItem(0x00080052, @"Query/Retrieve Level", @"QueryRetrieveLevel", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem QueryRetrieveView { get { return _QueryRetrieveView ?? (_QueryRetrieveView = new DicomTableItem(0x00080053, @"Query/Retrieve View", @"QueryRetrieveView", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// AE is the application entity title representation. Bounds 1, -1 allow a list of titles in
      /// one value.
      /// </summary>
      public static DicomTableItem RetrieveAETitle { get { return _RetrieveAETitle ?? (_RetrieveAETitle = new DicomTableItem(0x00080054, @"Retrieve AE Title", @"RetrieveAETitle", DicomLib.VR.AE, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem InstanceAvailability { get { return _InstanceAvailability ?? (_InstanceAvailability = new DicomTableItem(0x00080056, @"Instance Availability", @"InstanceAvailability", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// UI with bounds 1, -1 allows a list of UIDs in one element, whereas SOPInstanceUID above is
      /// limited to one.
      /// </summary>
      public static DicomTableItem FailedSOPInstanceUIDList { get { return _FailedSOPInstanceUIDList ?? (_FailedSOPInstanceUIDList = new DicomTableItem(0x00080058, @"Failed SOP Instance UID List", @"FailedSOPInstanceUIDList", DicomLib.VR.UI, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Modality holds a single CS code, while ModalitiesInStudy at 0x0061 uses the same
      /// representation with bounds 1, -1 to hold several.
      /// </summary>
      public static DicomTableItem Modality { get { return _Modality ?? (_Modality = new DicomTableItem(0x00080060, @"Modality", @"Modality", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ModalitiesInStudy { get { return _ModalitiesInStudy ?? (_ModalitiesInStudy = new DicomTableItem(0x00080061, @"Modalities in Study", @"ModalitiesInStudy", DicomLib.VR.CS, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem SOPClassesInStudy { get { return _SOPClassesInStudy ?? (_SOPClassesInStudy = new DicomTableItem(0x00080062, @"SOP Classes in Study", @"SOPClassesInStudy", DicomLib.VR.UI, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ConversionType { get { return _ConversionType ?? (_ConversionType = new DicomTableItem(0x00080064, @"Conversion Type", @"ConversionType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem PresentationIntentType { get { return _PresentationIntentType ?? (_PresentationIntentType = new DicomTableItem(0x00080068, @"Presentation Intent Type", @"PresentationIntentType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// LO is the long string representation, used here and for InstitutionName at 0x0080.
      /// </summary>
      public static DicomTableItem Manufacturer { get { return _Manufacturer ?? (_Manufacturer = new DicomTableItem(0x00080070, @"Manufacturer", @"Manufacturer", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem InstitutionName { get { return _InstitutionName ?? (_InstitutionName = new DicomTableItem(0x00080080, @"Institution Name", @"InstitutionName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// ST is the short text representation, chosen here for a free-text address rather than an LO
      /// string.
      /// </summary>
      public static DicomTableItem InstitutionAddress { get { return _InstitutionAddress ?? (_InstitutionAddress = new DicomTableItem(0x00080081, @"Institution Address", @"InstitutionAddress", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem InstitutionCodeSequence { get { return _InstitutionCodeSequence ?? (_InstitutionCodeSequence = new DicomTableItem(0x00080082, @"Institution Code Sequence", @"InstitutionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The display name contains an apostrophe ("Referring Physician's Name"), but the keyword
      /// drops both the apostrophe and the trailing s, giving ReferringPhysicianName. The verbatim
      /// @ literals keep the apostrophe as ordinary text. PN is the person name representation.
      /// </summary>
      public static DicomTableItem ReferringPhysicianName { get { return _ReferringPhysicianName ?? (_ReferringPhysicianName = new DicomTableItem(0x00080090, @"Referring Physician's Name", @"ReferringPhysicianName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ReferringPhysicianAddress { get { return _ReferringPhysicianAddress ?? (_ReferringPhysicianAddress = new DicomTableItem(0x00080092, @"Referring Physician's Address", @"ReferringPhysicianAddress", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// SH is the short string representation; bounds 1, -1 allow several numbers in one element.
      /// </summary>
      public static DicomTableItem ReferringPhysicianTelephoneNumbers { get { return _ReferringPhysicianTelephoneNumbers ?? (_ReferringPhysicianTelephoneNumbers = new DicomTableItem(0x00080094, @"Referring Physician's Telephone Numbers", @"ReferringPhysicianTelephoneNumbers", DicomLib.VR.SH, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ReferringPhysicianIdentificationSequence { get { return _ReferringPhysicianIdentificationSequence ?? (_ReferringPhysicianIdentificationSequence = new DicomTableItem(0x00080096, @"Referring Physician Identification Sequence", @"ReferringPhysicianIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// This entry starts a run of code-attribute elements from 0x0100 to 0x0121 that describe
      /// coded concepts. They mix the SH, LO, CS, DT, LT, UI, ST, UC, UR and SQ representations.
      /// </summary>
      public static DicomTableItem CodeValue { get { return _CodeValue ?? (_CodeValue = new DicomTableItem(0x00080100, @"Code Value", @"CodeValue", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ExtendedCodeValue { get { return _ExtendedCodeValue ?? (_ExtendedCodeValue = new DicomTableItem(0x00080101, @"Extended Code Value", @"ExtendedCodeValue", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeDesignator { get { return _CodingSchemeDesignator ?? (_CodingSchemeDesignator = new DicomTableItem(0x00080102, @"Coding Scheme Designator", @"CodingSchemeDesignator", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeVersion { get { return _CodingSchemeVersion ?? (_CodingSchemeVersion = new DicomTableItem(0x00080103, @"Coding Scheme Version", @"CodingSchemeVersion", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodeMeaning { get { return _CodeMeaning ?? (_CodeMeaning = new DicomTableItem(0x00080104, @"Code Meaning", @"CodeMeaning", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem MappingResource { get { return _MappingResource ?? (_MappingResource = new DicomTableItem(0x00080105, @"Mapping Resource", @"MappingResource", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The version is stored as DT, a date-time, rather than as a string. The same holds for
      /// ContextGroupLocalVersion at 0x0107.
      /// </summary>
      public static DicomTableItem ContextGroupVersion { get { return _ContextGroupVersion ?? (_ContextGroupVersion = new DicomTableItem(0x00080106, @"Context Group Version", @"ContextGroupVersion", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ContextGroupLocalVersion { get { return _ContextGroupLocalVersion ?? (_ContextGroupLocalVersion = new DicomTableItem(0x00080107, @"Context Group Local Version", @"ContextGroupLocalVersion", DicomLib.VR.DT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// LT is the long text representation, while ExtendedCodeValue at 0x0101 uses LO.
      /// </summary>
      public static DicomTableItem ExtendedCodeMeaning { get { return _ExtendedCodeMeaning ?? (_ExtendedCodeMeaning = new DicomTableItem(0x00080108, @"Extended Code Meaning", @"ExtendedCodeMeaning", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Element numbers jump from 0x0108 to 0x010b. Each entry simply carries its own literal tag,
      /// and nothing checks that the tags are consecutive.
      /// </summary>
      public static DicomTableItem ContextGroupExtensionFlag { get { return _ContextGroupExtensionFlag ?? (_ContextGroupExtensionFlag = new DicomTableItem(0x0008010b, @"Context Group Extension Flag", @"ContextGroupExtensionFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeUID { get { return _CodingSchemeUID ?? (_CodingSchemeUID = new DicomTableItem(0x0008010c, @"Coding Scheme UID", @"CodingSchemeUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ContextGroupExtensionCreatorUID { get { return _ContextGroupExtensionCreatorUID ?? (_ContextGroupExtensionCreatorUID = new DicomTableItem(0x0008010d, @"Context Group Extension Creator UID", @"ContextGroupExtensionCreatorUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ContextIdentifier { get { return _ContextIdentifier ?? (_ContextIdentifier = new DicomTableItem(0x0008010f, @"Context Identifier", @"ContextIdentifier", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// This SQ entry at 0x0110 follows 0x010f. Hex ordering puts 0x010f (271) before 0x0110
      /// (272).
      /// </summary>
      public static DicomTableItem CodingSchemeIdentificationSequence { get { return _CodingSchemeIdentificationSequence ?? (_CodingSchemeIdentificationSequence = new DicomTableItem(0x00080110, @"Coding Scheme Identification Sequence", @"CodingSchemeIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeRegistry { get { return _CodingSchemeRegistry ?? (_CodingSchemeRegistry = new DicomTableItem(0x00080112, @"Coding Scheme Registry", @"CodingSchemeRegistry", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeExternalID { get { return _CodingSchemeExternalID ?? (_CodingSchemeExternalID = new DicomTableItem(0x00080114, @"Coding Scheme External ID", @"CodingSchemeExternalID", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeName { get { return _CodingSchemeName ?? (_CodingSchemeName = new DicomTableItem(0x00080115, @"Coding Scheme Name", @"CodingSchemeName", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem CodingSchemeResponsibleOrganization { get { return _CodingSchemeResponsibleOrganization ?? (_CodingSchemeResponsibleOrganization = new DicomTableItem(0x00080116, @"Coding Scheme Responsible Organization", @"CodingSchemeResponsibleOrganization", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ContextUID { get { return _ContextUID ?? (_ContextUID = new DicomTableItem(0x00080117, @"Context UID", @"ContextUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem MappingResourceUID { get { return _MappingResourceUID ?? (_MappingResourceUID = new DicomTableItem(0x00080118, @"Mapping Resource UID", @"MappingResourceUID", DicomLib.VR.UI, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// UC is the unlimited characters representation and UR is the URI representation used by the
      /// next entry. Both allow longer values than the SH used by CodeValue.
      /// </summary>
      public static DicomTableItem LongCodeValue { get { return _LongCodeValue ?? (_LongCodeValue = new DicomTableItem(0x00080119, @"Long Code Value", @"LongCodeValue", DicomLib.VR.UC, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem URNCodeValue { get { return _URNCodeValue ?? (_URNCodeValue = new DicomTableItem(0x00080120, @"URN Code Value", @"URNCodeValue", DicomLib.VR.UR, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// This is the last of the code-attribute entries before the tag jumps to 0x0201.
      /// </summary>
      public static DicomTableItem EquivalentCodeSequence { get { return _EquivalentCodeSequence ?? (_EquivalentCodeSequence = new DicomTableItem(0x00080121, @"Equivalent Code Sequence", @"EquivalentCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The offset is stored as an SH string, not as a number, so callers parse it themselves.
      /// </summary>
      public static DicomTableItem TimezoneOffsetFromUTC { get { return _TimezoneOffsetFromUTC ?? (_TimezoneOffsetFromUTC = new DicomTableItem(0x00080201, @"Timezone Offset From UTC", @"TimezoneOffsetFromUTC", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The element jumps to 0x1000. Its bits are group 0x0008 in the high half and 0x1000 in the
      /// low half, i.e. 0x00081000.
      /// </summary>
      public static DicomTableItem NetworkID { get { return _NetworkID ?? (_NetworkID = new DicomTableItem(0x00081000, @"Network ID", @"NetworkID", DicomLib.VR.AE, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem StationName { get { return _StationName ?? (_StationName = new DicomTableItem(0x00081010, @"Station Name", @"StationName", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem StudyDescription { get { return _StudyDescription ?? (_StudyDescription = new DicomTableItem(0x00081030, @"Study Description", @"StudyDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ProcedureCodeSequence { get { return _ProcedureCodeSequence ?? (_ProcedureCodeSequence = new DicomTableItem(0x00081032, @"Procedure Code Sequence", @"ProcedureCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// 0x0008103e has element 0x103E, which is 4158 decimal. It sorts after 0x1032 and before
      /// 0x103f.
      /// </summary>
      public static DicomTableItem SeriesDescription { get { return _SeriesDescription ?? (_SeriesDescription = new DicomTableItem(0x0008103e, @"Series Description", @"SeriesDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem SeriesDescriptionCodeSequence { get { return _SeriesDescriptionCodeSequence ?? (_SeriesDescriptionCodeSequence = new DicomTableItem(0x0008103f, @"Series Description Code Sequence", @"SeriesDescriptionCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem InstitutionalDepartmentName { get { return _InstitutionalDepartmentName ?? (_InstitutionalDepartmentName = new DicomTableItem(0x00081040, @"Institutional Department Name", @"InstitutionalDepartmentName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The display name "Physician(s) of Record" contains parentheses. The keyword removes them
      /// and the spaces, giving PhysiciansOfRecord. PN with bounds 1, -1 allows several names.
      /// </summary>
      public static DicomTableItem PhysiciansOfRecord { get { return _PhysiciansOfRecord ?? (_PhysiciansOfRecord = new DicomTableItem(0x00081048, @"Physician(s) of Record", @"PhysiciansOfRecord", DicomLib.VR.PN, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// Each multi-valued PN name element here is followed by an SQ identification sequence at a
      /// nearby tag, e.g. 0x1048 pairs with 0x1049.
      /// </summary>
      public static DicomTableItem PhysiciansOfRecordIdentificationSequence { get { return _PhysiciansOfRecordIdentificationSequence ?? (_PhysiciansOfRecordIdentificationSequence = new DicomTableItem(0x00081049, @"Physician(s) of Record Identification Sequence", @"PhysiciansOfRecordIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem PerformingPhysicianName { get { return _PerformingPhysicianName ?? (_PerformingPhysicianName = new DicomTableItem(0x00081050, @"Performing Physician's Name", @"PerformingPhysicianName", DicomLib.VR.PN, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem PerformingPhysicianIdentificationSequence { get { return _PerformingPhysicianIdentificationSequence ?? (_PerformingPhysicianIdentificationSequence = new DicomTableItem(0x00081052, @"Performing Physician Identification Sequence", @"PerformingPhysicianIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The keyword reorders nothing; it only removes spaces and the parentheses from "Name of
      /// Physician(s) Reading Study".
      /// </summary>
      public static DicomTableItem NameOfPhysiciansReadingStudy { get { return _NameOfPhysiciansReadingStudy ?? (_NameOfPhysiciansReadingStudy = new DicomTableItem(0x00081060, @"Name of Physician(s) Reading Study", @"NameOfPhysiciansReadingStudy", DicomLib.VR.PN, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem PhysiciansReadingStudyIdentificationSequence { get { return _PhysiciansReadingStudyIdentificationSequence ?? (_PhysiciansReadingStudyIdentificationSequence = new DicomTableItem(0x00081062, @"Physician(s) Reading Study Identification Sequence", @"PhysiciansReadingStudyIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The apostrophe in "Operators' Name" is dropped in the keyword OperatorsName. The next
      /// entry, at 0x1072, holds the matching identification sequence.
      /// </summary>
      public static DicomTableItem OperatorsName { get { return _OperatorsName ?? (_OperatorsName = new DicomTableItem(0x00081070, @"Operators' Name", @"OperatorsName", DicomLib.VR.PN, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem OperatorIdentificationSequence { get { return _OperatorIdentificationSequence ?? (_OperatorIdentificationSequence = new DicomTableItem(0x00081072, @"Operator Identification Sequence", @"OperatorIdentificationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// This LO entry with bounds 1, -1 carries several text descriptions. Its coded counterpart
      /// is the SQ element at 0x1084.
      /// </summary>
      public static DicomTableItem AdmittingDiagnosesDescription { get { return _AdmittingDiagnosesDescription ?? (_AdmittingDiagnosesDescription = new DicomTableItem(0x00081080, @"Admitting Diagnoses Description", @"AdmittingDiagnosesDescription", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem AdmittingDiagnosesCodeSequence { get { return _AdmittingDiagnosesCodeSequence ?? (_AdmittingDiagnosesCodeSequence = new DicomTableItem(0x00081084, @"Admitting Diagnoses Code Sequence", @"AdmittingDiagnosesCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The possessive in "Manufacturer's Model Name" is removed, giving the keyword
      /// ManufacturerModelName.
      /// </summary>
      public static DicomTableItem ManufacturerModelName { get { return _ManufacturerModelName ?? (_ManufacturerModelName = new DicomTableItem(0x00081090, @"Manufacturer's Model Name", @"ManufacturerModelName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// The remaining entries are all SQ reference sequences with bounds 1, 1 and
      /// TagMaskEnum.None, at elements 0x1100 through 0x1125.
      /// </summary>
      public static DicomTableItem ReferencedResultsSequence { get { return _ReferencedResultsSequence ?? (_ReferencedResultsSequence = new DicomTableItem(0x00081100, @"Referenced Results Sequence", @"ReferencedResultsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ReferencedStudySequence { get { return _ReferencedStudySequence ?? (_ReferencedStudySequence = new DicomTableItem(0x00081110, @"Referenced Study Sequence", @"ReferencedStudySequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ReferencedPerformedProcedureStepSequence { get { return _ReferencedPerformedProcedureStepSequence ?? (_ReferencedPerformedProcedureStepSequence = new DicomTableItem(0x00081111, @"Referenced Performed Procedure Step Sequence", @"ReferencedPerformedProcedureStepSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ReferencedSeriesSequence { get { return _ReferencedSeriesSequence ?? (_ReferencedSeriesSequence = new DicomTableItem(0x00081115, @"Referenced Series Sequence", @"ReferencedSeriesSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      public static DicomTableItem ReferencedPatientSequence { get { return _ReferencedPatientSequence ?? (_ReferencedPatientSequence = new DicomTableItem(0x00081120, @"Referenced Patient Sequence", @"ReferencedPatientSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
      /// <summary>
      /// This is the highest tag in the class, 0x00081125. Every entry shown passes
      /// TagMaskEnum.None, and the declarations run in ascending tag order, so a new element
      /// belongs at its tag's position.
      /// </summary>
      public static DicomTableItem ReferencedVisitSequence { get { return _ReferencedVisitSequence ?? (_ReferencedVisitSequence = new DicomTableItem(0x00081125, @"Referenced Visit Sequence", @"ReferencedVisitSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None)); } }
    }   // ItemByKeyword
  }   // class DicomLibGenerated
}
