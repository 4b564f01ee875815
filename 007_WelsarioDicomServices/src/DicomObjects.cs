/*
 * Describes the identifiers carried by DICOM query/retrieve requests at the patient, study and
 * series levels. Every field has a DicomElement attribute that pairs it with an element tag, a
 * value representation and a requirement type (Mandatory, UniqueKey or Return). The classes derive
 * from DicomSerializableObject and hold no encoding code of their own. Each level has an abstract
 * base with the QueryRetrieveLevel value and its key identifiers. Retrieve classes add nothing to
 * that base, while query classes add the attributes a query can match on or return. The marker
 * interfaces IDicomQueryObject and IDicomRetrieveObject tell the two request kinds apart.
 */
using System.Runtime.Serialization;
using Welsario.Dicom.Lib;
using static Welsario.Dicom.Lib.DicomConstants;
using System;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Patient-level keys shared by the patient retrieve and patient query identifiers.
    /// </summary>
    public abstract class PatientLevelBaseObject : DicomSerializableObject
    {
        /// <summary>
        /// Set by the field initialiser on each new instance, so every patient-level identifier
        /// carries its level without callers setting it; StudyLevelBase1Object and
        /// SeriesLevelBaseObject do the same with "STUDY" and "SERIES".
        /// </summary>
        [DicomElement(UIDs.DicomElements.QueryRetrieveLevel, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Mandatory)]
        public string QueryRetrieveLevel = "PATIENT";

        [DicomElement(UIDs.DicomElements.PatientID, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.UniqueKey)]
        public string PatientID;
    }

    /// <summary>
    /// Retrieve identifier made only of the inherited level value and patient ID.
    /// </summary>
    public class PatientLevelRetrieve : PatientLevelBaseObject, IDicomRetrieveObject
    {

    }

    /// <summary>
    /// Adds the patient attributes a query can match on or ask for: PatientName is marked as a key,
    /// while birth date and sex are return-only.
    /// </summary>
    public class PatientLevelQuery : PatientLevelBaseObject, IDicomQueryObject
    {

        [DicomElement(UIDs.DicomElements.PatientName, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string PatientName;

        /// <summary>
        /// DA values are held as a DateTime array, so the field can carry more than one date value.
        /// </summary>
        [DicomElement(UIDs.DicomElements.PatientBirthDate, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public DateTime[] PatientBirthDate;

        [DicomElement(UIDs.DicomElements.PatientSex, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string PatientSex;
    }

    /// <summary>
    /// Keys shared by study retrieve and both study queries; StudyInstanceUIDs is an array, so one
    /// identifier can name several studies.
    /// </summary>
    public abstract class StudyLevelBase1Object : DicomSerializableObject
    {
        [DicomElement(UIDs.DicomElements.QueryRetrieveLevel, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Mandatory)]
        [DataMember]
        public string QueryRetrieveLevel = "STUDY";

        [DicomElement(UIDs.DicomElements.PatientID, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string PatientID;

        [DicomElement(UIDs.DicomElements.StudyInstanceUID, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string[] StudyInstanceUIDs;
    }

    public class StudyLevelRetrieve : StudyLevelBase1Object, IDicomRetrieveObject
    {
    }

    /// <summary>
    /// Study attributes shared by the patient-root and study-root study queries; because it extends
    /// StudyLevelBase1Object, these queries also carry the level, patient ID and study UIDs.
    /// </summary>
    public abstract class StudyLevelBase2Object : StudyLevelBase1Object
    {

        [DicomElement(UIDs.DicomElements.StudyDate, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public DateTime[] StudyDate;

        [DicomElement(UIDs.DicomElements.StudyTime, DicomLib.VR.TM, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public TimeSpan[] StudyTime;

        [DicomElement(UIDs.DicomElements.AccessionNumber, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string AccessionNumber;

        [DicomElement(UIDs.DicomElements.StudyID, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string StudyID;

        [DicomElement(UIDs.DicomElements.ModalitiesInStudy, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string[] ModalitiesInStudy;

        [DicomElement(UIDs.DicomElements.InstitutionName, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string InstitutionName;

        [DicomElement(UIDs.DicomElements.ReferringPhysiciansName, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string ReferringPhysicianName;

        [DicomElement(UIDs.DicomElements.StudyDescription, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string StudyDescription;

        [DicomElement(UIDs.DicomElements.InstitutionalDepartmentName, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string InstitutionalDepartmentName;
    }

    /// <summary>
    /// Adds nothing to StudyLevelBase2Object, because in the patient-root model the patient
    /// attributes belong to the patient level.
    /// </summary>
    public class StudyLevelPatientRootQuery : StudyLevelBase2Object, IDicomQueryObject
    {
    }

    /// <summary>
    /// The study-root model has no separate patient level, so patient name, birth date and sex are
    /// repeated here on the study query.
    /// </summary>
    public class StudyLevelStudyRootQuery : StudyLevelBase2Object, IDicomQueryObject
    {

		[DicomElement(UIDs.DicomElements.PatientName, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
		public string PatientName;


        [DicomElement(UIDs.DicomElements.PatientBirthDate, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public DateTime[] PatientBirthDate;

        [DicomElement(UIDs.DicomElements.PatientSex, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Return)]
        [DataMember]
        public string PatientSex;
    }

    /// <summary>
    /// Series-level keys: one StudyInstanceUID names the parent study, while SeriesInstanceUIDs is
    /// an array that can list several series.
    /// </summary>
    public abstract class SeriesLevelBaseObject : DicomSerializableObject
    {
        [DicomElement(UIDs.DicomElements.QueryRetrieveLevel, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.Mandatory)]
        [DataMember]
        public string QueryRetrieveLevel = "SERIES";

        [DicomElement(UIDs.DicomElements.PatientID, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string PatientID;

        [DicomElement(UIDs.DicomElements.StudyInstanceUID, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string StudyInstanceUID;

        [DicomElement(UIDs.DicomElements.SeriesInstanceUID, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string[] SeriesInstanceUIDs;

    }

    public class SeriesLevelRetrieve : SeriesLevelBaseObject, IDicomRetrieveObject
    {
    }

    /// <summary>
    /// Adds the series attributes a query can match on.
    /// </summary>
    public class SeriesLevelQuery : SeriesLevelBaseObject, IDicomQueryObject
    {
        [DicomElement(UIDs.DicomElements.Modality, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public string Modality;

        /// <summary>
        /// Nullable, so an unset series number stays distinct from a series number of 0.
        /// </summary>
        [DicomElement(UIDs.DicomElements.SeriesNumber, DicomLib.VR.IS, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public Int32? SeriesNumber;

        [DicomElement(UIDs.DicomElements.SeriesDate, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public DateTime[] SeriesDate;
        
        [DicomElement(UIDs.DicomElements.SeriesTime, DicomLib.VR.TM, Mandatory=DicomLib.ReqType.UniqueKey)]
        [DataMember]
        public TimeSpan[] SeriesTime;
    }
}
