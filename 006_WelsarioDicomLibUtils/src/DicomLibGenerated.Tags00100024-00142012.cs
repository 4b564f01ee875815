/*
 * Each DICOM data element whose tag lies between (0010,0024) and (0014,2012) gets a cached lookup
 * entry, exposed as a static property of the nested ItemByKeyword class and named by its keyword.
 * On its first read, each getter finds its underscore-prefixed backing field empty. It then builds
 * a DicomTableItem from the numeric tag, display name, keyword, value representation, two
 * multiplicity bounds and a tag mask, stores it in that field and returns it. Later reads return
 * the stored instance without building a new one. The getters share no state and need no call
 * order: any property may be read first, and reading one never builds another. The entries run in
 * ascending tag order through group 0x0010 (patient data), group 0x0012 (clinical-trial data) and
 * group 0x0014 (component and material data).
 */
using System;

namespace Welsario.Dicom.Lib.Utils
{
    partial class DicomLibGenerated
    {
        public static partial class ItemByKeyword
        {
			/// <summary>
			/// The ?? operator returns the backing field when it already holds an item; otherwise
			/// the parenthesised assignment runs, stores the new item, and its result becomes the
			/// getter's return value. The first argument is the DICOM tag as a single unsigned
			/// number, with the group in the upper 16 bits and the element in the lower 16. For
			/// example, 1048612 is 0x00100024, which is group 0x0010 and element 0x0024. This is
			/// the lowest tag in the file, and it matches the start of the range in the file name.
			/// </summary>
			public static DicomTableItem IssuerOfPatientIDQualifiersSequence => _IssuerOfPatientIDQualifiersSequence ?? (_IssuerOfPatientIDQualifiersSequence = new DicomTableItem(1048612u, "Issuer of Patient ID Qualifiers Sequence", "IssuerOfPatientIDQualifiersSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The display name and the keyword differ only in form. The keyword drops spaces and
			/// the possessive "'s", so "Patient's Birth Date" becomes PatientBirthDate, and the
			/// property is named after the keyword. VR.DA gives a date value representation, and
			/// the pair 1, 1 limits the element to exactly one value.
			/// </summary>
			public static DicomTableItem PatientBirthDate => _PatientBirthDate ?? (_PatientBirthDate = new DicomTableItem(1048624u, "Patient's Birth Date", "PatientBirthDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1048626 is 0x00100032, two elements after Patient's Birth Date at
			/// 0x00100030. Both getters follow the same pattern but use separate backing fields, so
			/// caching one does not build the other.
			/// </summary>
			public static DicomTableItem PatientBirthTime => _PatientBirthTime ?? (_PatientBirthTime = new DicomTableItem(1048626u, "Patient's Birth Time", "PatientBirthTime", DicomLib.VR.TM, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.CS is the code-string representation, used here and further down for fields that
			/// take coded values, such as Smoking Status, Component Shape and Distribution Type.
			/// </summary>
			public static DicomTableItem PatientSex => _PatientSex ?? (_PatientSex = new DicomTableItem(1048640u, "Patient's Sex", "PatientSex", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// Sequence elements such as this one use VR.SQ with multiplicity 1, 1. The sequence
			/// counts as one value, and any nested items are not described by this table entry.
			/// </summary>
			public static DicomTableItem PatientInsurancePlanCodeSequence => _PatientInsurancePlanCodeSequence ?? (_PatientInsurancePlanCodeSequence = new DicomTableItem(1048656u, "Patient's Insurance Plan Code Sequence", "PatientInsurancePlanCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag jumps from element 0x0050 to 1048833, which is 0x00100101, because the table
			/// lists only defined elements and not every number in between. The next entry,
			/// 1048834, is element 0x0102.
			/// </summary>
			public static DicomTableItem PatientPrimaryLanguageCodeSequence => _PatientPrimaryLanguageCodeSequence ?? (_PatientPrimaryLanguageCodeSequence = new DicomTableItem(1048833u, "Patient's Primary Language Code Sequence", "PatientPrimaryLanguageCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientPrimaryLanguageModifierCodeSequence => _PatientPrimaryLanguageModifierCodeSequence ?? (_PatientPrimaryLanguageModifierCodeSequence = new DicomTableItem(1048834u, "Patient's Primary Language Modifier Code Sequence", "PatientPrimaryLanguageModifierCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1049088 decodes to 0x00100200. Entries from here on stay in ascending
			/// numeric order, so a reader scanning the table by tag meets them in this sequence.
			/// </summary>
			public static DicomTableItem QualityControlSubject => _QualityControlSubject ?? (_QualityControlSubject = new DicomTableItem(1049088u, "Quality Control Subject", "QualityControlSubject", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem QualityControlSubjectTypeCodeSequence => _QualityControlSubjectTypeCodeSequence ?? (_QualityControlSubjectTypeCodeSequence = new DicomTableItem(1049089u, "Quality Control Subject Type Code Sequence", "QualityControlSubjectTypeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// This is the first entry with the bounds 1, -1. The -1 stands for an open upper
			/// limit, matching the "1-n" multiplicity of the DICOM data dictionary, so the element
			/// may carry several LO values. The same pair appears on Other Patient Names, Insurance
			/// Plan Identification, Medical Alerts, Allergies and Patient's Telephone Numbers.
			/// </summary>
			public static DicomTableItem OtherPatientIDs => _OtherPatientIDs ?? (_OtherPatientIDs = new DicomTableItem(1052672u, "Other Patient IDs", "OtherPatientIDs", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.PN marks a person-name value. Unlike Patient's Birth Name below, this element is
			/// declared with an open multiplicity.
			/// </summary>
			public static DicomTableItem OtherPatientNames => _OtherPatientNames ?? (_OtherPatientNames = new DicomTableItem(1052673u, "Other Patient Names", "OtherPatientNames", DicomLib.VR.PN, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem OtherPatientIDsSequence => _OtherPatientIDsSequence ?? (_OtherPatientIDsSequence = new DicomTableItem(1052674u, "Other Patient IDs Sequence", "OtherPatientIDsSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1052677 is 0x00101005, in the 0x1000 block of group 0x0010 that begins with
			/// Other Patient IDs at 0x00101000.
			/// </summary>
			public static DicomTableItem PatientBirthName => _PatientBirthName ?? (_PatientBirthName = new DicomTableItem(1052677u, "Patient's Birth Name", "PatientBirthName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.AS is the age-string representation. It is kept separate from the birth date so
			/// that an age can be recorded without one.
			/// </summary>
			public static DicomTableItem PatientAge => _PatientAge ?? (_PatientAge = new DicomTableItem(1052688u, "Patient's Age", "PatientAge", DicomLib.VR.AS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.DS is a decimal number stored as a string, as is Patient's Weight. Numeric
			/// parsing of the value is left to whatever code reads this entry's representation.
			/// </summary>
			public static DicomTableItem PatientSize => _PatientSize ?? (_PatientSize = new DicomTableItem(1052704u, "Patient's Size", "PatientSize", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientSizeCodeSequence => _PatientSizeCodeSequence ?? (_PatientSizeCodeSequence = new DicomTableItem(1052705u, "Patient's Size Code Sequence", "PatientSizeCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientWeight => _PatientWeight ?? (_PatientWeight = new DicomTableItem(1052720u, "Patient's Weight", "PatientWeight", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// Patient's Address uses LO with a single value, while Patient's Telephone Numbers
			/// below uses SH with an open multiplicity. The value representation and multiplicity
			/// are set entry by entry, not by group.
			/// </summary>
			public static DicomTableItem PatientAddress => _PatientAddress ?? (_PatientAddress = new DicomTableItem(1052736u, "Patient's Address", "PatientAddress", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem InsurancePlanIdentification => _InsurancePlanIdentification ?? (_InsurancePlanIdentification = new DicomTableItem(1052752u, "Insurance Plan Identification", "InsurancePlanIdentification", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientMotherBirthName => _PatientMotherBirthName ?? (_PatientMotherBirthName = new DicomTableItem(1052768u, "Patient's Mother's Birth Name", "PatientMotherBirthName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem MilitaryRank => _MilitaryRank ?? (_MilitaryRank = new DicomTableItem(1052800u, "Military Rank", "MilitaryRank", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem BranchOfService => _BranchOfService ?? (_BranchOfService = new DicomTableItem(1052801u, "Branch of Service", "BranchOfService", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem MedicalRecordLocator => _MedicalRecordLocator ?? (_MedicalRecordLocator = new DicomTableItem(1052816u, "Medical Record Locator", "MedicalRecordLocator", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ReferencedPatientPhotoSequence => _ReferencedPatientPhotoSequence ?? (_ReferencedPatientPhotoSequence = new DicomTableItem(1052928u, "Referenced Patient Photo Sequence", "ReferencedPatientPhotoSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1056768 decodes to 0x00102000, which begins the 0x2000 block of group 0x0010
			/// that holds medical alerts, allergies, residence and history entries.
			/// </summary>
			public static DicomTableItem MedicalAlerts => _MedicalAlerts ?? (_MedicalAlerts = new DicomTableItem(1056768u, "Medical Alerts", "MedicalAlerts", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem Allergies => _Allergies ?? (_Allergies = new DicomTableItem(1057040u, "Allergies", "Allergies", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem CountryOfResidence => _CountryOfResidence ?? (_CountryOfResidence = new DicomTableItem(1057104u, "Country of Residence", "CountryOfResidence", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem RegionOfResidence => _RegionOfResidence ?? (_RegionOfResidence = new DicomTableItem(1057106u, "Region of Residence", "RegionOfResidence", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientTelephoneNumbers => _PatientTelephoneNumbers ?? (_PatientTelephoneNumbers = new DicomTableItem(1057108u, "Patient's Telephone Numbers", "PatientTelephoneNumbers", DicomLib.VR.SH, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem EthnicGroup => _EthnicGroup ?? (_EthnicGroup = new DicomTableItem(1057120u, "Ethnic Group", "EthnicGroup", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem Occupation => _Occupation ?? (_Occupation = new DicomTableItem(1057152u, "Occupation", "Occupation", DicomLib.VR.SH, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem SmokingStatus => _SmokingStatus ?? (_SmokingStatus = new DicomTableItem(1057184u, "Smoking Status", "SmokingStatus", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.LT is long text and stays single-valued, so a long free-text field like this one
			/// holds one value rather than several.
			/// </summary>
			public static DicomTableItem AdditionalPatientHistory => _AdditionalPatientHistory ?? (_AdditionalPatientHistory = new DicomTableItem(1057200u, "Additional Patient History", "AdditionalPatientHistory", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// Most entries in this group are string-based, but this one uses VR.US, an unsigned
			/// 16-bit binary value. Code that switches on the entry's VR must handle a binary type
			/// here.
			/// </summary>
			public static DicomTableItem PregnancyStatus => _PregnancyStatus ?? (_PregnancyStatus = new DicomTableItem(1057216u, "Pregnancy Status", "PregnancyStatus", DicomLib.VR.US, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem LastMenstrualDate => _LastMenstrualDate ?? (_LastMenstrualDate = new DicomTableItem(1057232u, "Last Menstrual Date", "LastMenstrualDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientReligiousPreference => _PatientReligiousPreference ?? (_PatientReligiousPreference = new DicomTableItem(1057264u, "Patient's Religious Preference", "PatientReligiousPreference", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// Tags 1057281 to 1057283 are 0x00102201 to 0x00102203. The description, code sequence
			/// and neutered flag follow one another in numeric order.
			/// </summary>
			public static DicomTableItem PatientSpeciesDescription => _PatientSpeciesDescription ?? (_PatientSpeciesDescription = new DicomTableItem(1057281u, "Patient Species Description", "PatientSpeciesDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientSpeciesCodeSequence => _PatientSpeciesCodeSequence ?? (_PatientSpeciesCodeSequence = new DicomTableItem(1057282u, "Patient Species Code Sequence", "PatientSpeciesCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientSexNeutered => _PatientSexNeutered ?? (_PatientSexNeutered = new DicomTableItem(1057283u, "Patient's Sex Neutered", "PatientSexNeutered", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem AnatomicalOrientationType => _AnatomicalOrientationType ?? (_AnatomicalOrientationType = new DicomTableItem(1057296u, "Anatomical Orientation Type", "AnatomicalOrientationType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1057426 is 0x00102292. The breed and registration entries fill consecutive
			/// elements from 0x2292 through 0x2299, with Responsible Organization at the end.
			/// </summary>
			public static DicomTableItem PatientBreedDescription => _PatientBreedDescription ?? (_PatientBreedDescription = new DicomTableItem(1057426u, "Patient Breed Description", "PatientBreedDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem PatientBreedCodeSequence => _PatientBreedCodeSequence ?? (_PatientBreedCodeSequence = new DicomTableItem(1057427u, "Patient Breed Code Sequence", "PatientBreedCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem BreedRegistrationSequence => _BreedRegistrationSequence ?? (_BreedRegistrationSequence = new DicomTableItem(1057428u, "Breed Registration Sequence", "BreedRegistrationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem BreedRegistrationNumber => _BreedRegistrationNumber ?? (_BreedRegistrationNumber = new DicomTableItem(1057429u, "Breed Registration Number", "BreedRegistrationNumber", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem BreedRegistryCodeSequence => _BreedRegistryCodeSequence ?? (_BreedRegistryCodeSequence = new DicomTableItem(1057430u, "Breed Registry Code Sequence", "BreedRegistryCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ResponsiblePerson => _ResponsiblePerson ?? (_ResponsiblePerson = new DicomTableItem(1057431u, "Responsible Person", "ResponsiblePerson", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ResponsiblePersonRole => _ResponsiblePersonRole ?? (_ResponsiblePersonRole = new DicomTableItem(1057432u, "Responsible Person Role", "ResponsiblePersonRole", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ResponsibleOrganization => _ResponsibleOrganization ?? (_ResponsibleOrganization = new DicomTableItem(1057433u, "Responsible Organization", "ResponsibleOrganization", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1064960 decodes to 0x00104000, the element immediately before the last group
			/// 0x0010 entry.
			/// </summary>
			public static DicomTableItem PatientComments => _PatientComments ?? (_PatientComments = new DicomTableItem(1064960u, "Patient Comments", "PatientComments", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.FL is a 32-bit binary floating-point value, unlike the decimal-string DS used for
			/// size and weight. The tag 1086513 is 0x00109431, which is the highest element of
			/// group 0x0010 in this file.
			/// </summary>
			public static DicomTableItem ExaminedBodyThickness => _ExaminedBodyThickness ?? (_ExaminedBodyThickness = new DicomTableItem(1086513u, "Examined Body Thickness", "ExaminedBodyThickness", DicomLib.VR.FL, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1179664 decodes to 0x00120010, the first entry of group 0x0012. Because the
			/// tags are still increasing across the group boundary, the table stays sorted as a
			/// whole.
			/// </summary>
			public static DicomTableItem ClinicalTrialSponsorName => _ClinicalTrialSponsorName ?? (_ClinicalTrialSponsorName = new DicomTableItem(1179664u, "Clinical Trial Sponsor Name", "ClinicalTrialSponsorName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialProtocolID => _ClinicalTrialProtocolID ?? (_ClinicalTrialProtocolID = new DicomTableItem(1179680u, "Clinical Trial Protocol ID", "ClinicalTrialProtocolID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialProtocolName => _ClinicalTrialProtocolName ?? (_ClinicalTrialProtocolName = new DicomTableItem(1179681u, "Clinical Trial Protocol Name", "ClinicalTrialProtocolName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialSiteID => _ClinicalTrialSiteID ?? (_ClinicalTrialSiteID = new DicomTableItem(1179696u, "Clinical Trial Site ID", "ClinicalTrialSiteID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialSiteName => _ClinicalTrialSiteName ?? (_ClinicalTrialSiteName = new DicomTableItem(1179697u, "Clinical Trial Site Name", "ClinicalTrialSiteName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialSubjectID => _ClinicalTrialSubjectID ?? (_ClinicalTrialSubjectID = new DicomTableItem(1179712u, "Clinical Trial Subject ID", "ClinicalTrialSubjectID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialSubjectReadingID => _ClinicalTrialSubjectReadingID ?? (_ClinicalTrialSubjectReadingID = new DicomTableItem(1179714u, "Clinical Trial Subject Reading ID", "ClinicalTrialSubjectReadingID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialTimePointID => _ClinicalTrialTimePointID ?? (_ClinicalTrialTimePointID = new DicomTableItem(1179728u, "Clinical Trial Time Point ID", "ClinicalTrialTimePointID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.ST is short text, chosen for this description, while the neighbouring identifier
			/// and name entries use LO.
			/// </summary>
			public static DicomTableItem ClinicalTrialTimePointDescription => _ClinicalTrialTimePointDescription ?? (_ClinicalTrialTimePointDescription = new DicomTableItem(1179729u, "Clinical Trial Time Point Description", "ClinicalTrialTimePointDescription", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialCoordinatingCenterName => _ClinicalTrialCoordinatingCenterName ?? (_ClinicalTrialCoordinatingCenterName = new DicomTableItem(1179744u, "Clinical Trial Coordinating Center Name", "ClinicalTrialCoordinatingCenterName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1179746 is 0x00120062. This coded flag and the two de-identification entries
			/// after it sit together in elements 0x0062 to 0x0064.
			/// </summary>
			public static DicomTableItem PatientIdentityRemoved => _PatientIdentityRemoved ?? (_PatientIdentityRemoved = new DicomTableItem(1179746u, "Patient Identity Removed", "PatientIdentityRemoved", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The bounds 1, -1 allow several method strings, while the companion code sequence on
			/// the next line keeps the single-value bounds used by every SQ entry in this file.
			/// </summary>
			public static DicomTableItem DeidentificationMethod => _DeidentificationMethod ?? (_DeidentificationMethod = new DicomTableItem(1179747u, "De-identification Method", "DeidentificationMethod", DicomLib.VR.LO, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem DeidentificationMethodCodeSequence => _DeidentificationMethodCodeSequence ?? (_DeidentificationMethodCodeSequence = new DicomTableItem(1179748u, "De-identification Method Code Sequence", "DeidentificationMethodCodeSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialSeriesID => _ClinicalTrialSeriesID ?? (_ClinicalTrialSeriesID = new DicomTableItem(1179761u, "Clinical Trial Series ID", "ClinicalTrialSeriesID", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialSeriesDescription => _ClinicalTrialSeriesDescription ?? (_ClinicalTrialSeriesDescription = new DicomTableItem(1179762u, "Clinical Trial Series Description", "ClinicalTrialSeriesDescription", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialProtocolEthicsCommitteeName => _ClinicalTrialProtocolEthicsCommitteeName ?? (_ClinicalTrialProtocolEthicsCommitteeName = new DicomTableItem(1179777u, "Clinical Trial Protocol Ethics Committee Name", "ClinicalTrialProtocolEthicsCommitteeName", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ClinicalTrialProtocolEthicsCommitteeApprovalNumber => _ClinicalTrialProtocolEthicsCommitteeApprovalNumber ?? (_ClinicalTrialProtocolEthicsCommitteeApprovalNumber = new DicomTableItem(1179778u, "Clinical Trial Protocol Ethics Committee Approval Number", "ClinicalTrialProtocolEthicsCommitteeApprovalNumber", DicomLib.VR.LO, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1179779 is 0x00120083. Distribution Type and the distribution consent flag
			/// follow at 0x0084 and 0x0085 and are the last group 0x0012 entries here.
			/// </summary>
			public static DicomTableItem ConsentForClinicalTrialUseSequence => _ConsentForClinicalTrialUseSequence ?? (_ConsentForClinicalTrialUseSequence = new DicomTableItem(1179779u, "Consent for Clinical Trial Use Sequence", "ConsentForClinicalTrialUseSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem DistributionType => _DistributionType ?? (_DistributionType = new DicomTableItem(1179780u, "Distribution Type", "DistributionType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ConsentForDistributionFlag => _ConsentForDistributionFlag ?? (_ConsentForDistributionFlag = new DicomTableItem(1179781u, "Consent for Distribution Flag", "ConsentForDistributionFlag", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1310755 decodes to 0x00140023 and starts group 0x0014. Several entries in
			/// this block combine VR.ST with the open 1, -1 bounds, so they accept more than one
			/// short-text value.
			/// </summary>
			public static DicomTableItem CADFileFormat => _CADFileFormat ?? (_CADFileFormat = new DicomTableItem(1310755u, "CAD File Format", "CADFileFormat", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ComponentReferenceSystem => _ComponentReferenceSystem ?? (_ComponentReferenceSystem = new DicomTableItem(1310756u, "Component Reference System", "ComponentReferenceSystem", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ComponentManufacturingProcedure => _ComponentManufacturingProcedure ?? (_ComponentManufacturingProcedure = new DicomTableItem(1310757u, "Component Manufacturing Procedure", "ComponentManufacturingProcedure", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ComponentManufacturer => _ComponentManufacturer ?? (_ComponentManufacturer = new DicomTableItem(1310760u, "Component Manufacturer", "ComponentManufacturer", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// This DS element and the two diameter entries after it take an open multiplicity,
			/// while Outer Diameter and Inner Diameter further down are limited to one DS value.
			/// </summary>
			public static DicomTableItem MaterialThickness => _MaterialThickness ?? (_MaterialThickness = new DicomTableItem(1310768u, "Material Thickness", "MaterialThickness", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem MaterialPipeDiameter => _MaterialPipeDiameter ?? (_MaterialPipeDiameter = new DicomTableItem(1310770u, "Material Pipe Diameter", "MaterialPipeDiameter", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem MaterialIsolationDiameter => _MaterialIsolationDiameter ?? (_MaterialIsolationDiameter = new DicomTableItem(1310772u, "Material Isolation Diameter", "MaterialIsolationDiameter", DicomLib.VR.DS, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem MaterialGrade => _MaterialGrade ?? (_MaterialGrade = new DicomTableItem(1310786u, "Material Grade", "MaterialGrade", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem MaterialPropertiesDescription => _MaterialPropertiesDescription ?? (_MaterialPropertiesDescription = new DicomTableItem(1310788u, "Material Properties Description", "MaterialPropertiesDescription", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The "(Retired)" suffix in the display name becomes the trailing word Retired in the
			/// keyword and property name. The mask is still TagMaskEnum.None, so nothing in this
			/// entry besides the name marks the element as retired.
			/// </summary>
			public static DicomTableItem MaterialPropertiesFileFormatRetired => _MaterialPropertiesFileFormatRetired ?? (_MaterialPropertiesFileFormatRetired = new DicomTableItem(1310789u, "Material Properties File Format (Retired)", "MaterialPropertiesFileFormatRetired", DicomLib.VR.ST, 1, -1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// Material Notes drops back to LT with bounds 1, 1, even though the material entries
			/// just before it are multi-valued ST.
			/// </summary>
			public static DicomTableItem MaterialNotes => _MaterialNotes ?? (_MaterialNotes = new DicomTableItem(1310790u, "Material Notes", "MaterialNotes", DicomLib.VR.LT, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ComponentShape => _ComponentShape ?? (_ComponentShape = new DicomTableItem(1310800u, "Component Shape", "ComponentShape", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem CurvatureType => _CurvatureType ?? (_CurvatureType = new DicomTableItem(1310802u, "Curvature Type", "CurvatureType", DicomLib.VR.CS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem OuterDiameter => _OuterDiameter ?? (_OuterDiameter = new DicomTableItem(1310804u, "Outer Diameter", "OuterDiameter", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem InnerDiameter => _InnerDiameter ?? (_InnerDiameter = new DicomTableItem(1310806u, "Inner Diameter", "InnerDiameter", DicomLib.VR.DS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1314832 is 0x00141010, which begins the 0x1000 block of group 0x0014 that
			/// holds the environmental-condition and expiry entries.
			/// </summary>
			public static DicomTableItem ActualEnvironmentalConditions => _ActualEnvironmentalConditions ?? (_ActualEnvironmentalConditions = new DicomTableItem(1314832u, "Actual Environmental Conditions", "ActualEnvironmentalConditions", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem ExpiryDate => _ExpiryDate ?? (_ExpiryDate = new DicomTableItem(1314848u, "Expiry Date", "ExpiryDate", DicomLib.VR.DA, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem EnvironmentalConditions => _EnvironmentalConditions ?? (_EnvironmentalConditions = new DicomTableItem(1314880u, "Environmental Conditions", "EnvironmentalConditions", DicomLib.VR.ST, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1318914 is 0x00142002, which begins the 0x2000 block of evaluator and
			/// indication entries at the end of the table.
			/// </summary>
			public static DicomTableItem EvaluatorSequence => _EvaluatorSequence ?? (_EvaluatorSequence = new DicomTableItem(1318914u, "Evaluator Sequence", "EvaluatorSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// VR.IS is an integer stored as a string. Evaluation Attempt uses the same
			/// representation, while Evaluator Name between them is a PN.
			/// </summary>
			public static DicomTableItem EvaluatorNumber => _EvaluatorNumber ?? (_EvaluatorNumber = new DicomTableItem(1318916u, "Evaluator Number", "EvaluatorNumber", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem EvaluatorName => _EvaluatorName ?? (_EvaluatorName = new DicomTableItem(1318918u, "Evaluator Name", "EvaluatorName", DicomLib.VR.PN, 1, 1, DicomTableItem.TagMaskEnum.None));
			public static DicomTableItem EvaluationAttempt => _EvaluationAttempt ?? (_EvaluationAttempt = new DicomTableItem(1318920u, "Evaluation Attempt", "EvaluationAttempt", DicomLib.VR.IS, 1, 1, DicomTableItem.TagMaskEnum.None));
			/// <summary>
			/// The tag 1318930 decodes to 0x00142012, the highest tag in this file and the end of
			/// the range in the file name. As with every other entry, it is built only when this
			/// property is first read.
			/// </summary>
			public static DicomTableItem IndicationSequence => _IndicationSequence ?? (_IndicationSequence = new DicomTableItem(1318930u, "Indication Sequence", "IndicationSequence", DicomLib.VR.SQ, 1, 1, DicomTableItem.TagMaskEnum.None));
		}
	}
}
