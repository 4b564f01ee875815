/*
 * Declares the classes that describe modality worklist query and response datasets as plain
 * fields, each tagged with a DicomElementAttribute that gives its element tag, its DICOM value
 * representation and a Mandatory level. The response classes implement IDicomQueryResponseObject
 * and the query classes implement IDicomQueryObject, and both derive from DicomSerializableObject.
 * A field whose representation is SQ is typed as another class from this file, so
 * BasicModalityWorklistQueryResponse nests a scheduled procedure step item, and that item nests a
 * code item. Constructors create those nested items up front. The query classes repeat the tags of
 * the response classes but use different Mandatory levels, and they take arrays for the start date
 * and start time.
 */
using System;
using System.Net.Sockets;
using System.Runtime;

using Welsario.Framework;
using Welsario.Dicom;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
	#region [*** Image Query ***]

	/// <summary>
	/// Response-side item of the referenced study sequence: a SOP class UID and a SOP instance UID,
	/// both typed UI and both marked T2.
	/// </summary>
	public class ReferencedStudySequenceQueryResponse
		: DicomSerializableObject, IDicomQueryResponseObject
	{
		/// <summary>
		/// The two UI fields are plain strings, so whatever text is assigned is what the field
		/// holds.
		/// </summary>
		[DicomElementAttribute(0x00081150, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.T2)]
		public string ReferencedSOPClassUID;

		[DicomElementAttribute(0x00081155, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.T2)]
		public string ReferencedSOPInstanceUID;
	}
	/// <summary>
	/// Code item that is nested under both the requested procedure and the scheduled action
	/// sequences of a response.
	/// </summary>
	public class CodeSequenceQueryResponse
		: DicomSerializableObject, IDicomQueryResponseObject
	{
		/// <summary>
		/// Tag literals in this file are written without leading zeros: 0x80100 is the same integer
		/// as 0x00080100, so both spellings name the same element.
		/// </summary>
		[DicomElementAttribute(0x80100, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string CodeValue = "code";

		[DicomElementAttribute(0x80102, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string CodingSchemeDesignator = "code";

		/// <summary>
		/// Version and meaning have no initializer, so they stay null unless they are assigned, and
		/// they are marked T4 where value and designator are T2.
		/// </summary>
		[DicomElementAttribute(0x80103, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T4)]
		public string CodingSchemeVersion;

		[DicomElementAttribute(0x80104, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T4)]
		public string CodeMeaning;
	}
	/// <summary>
	/// Response-side scheduled procedure step item; its date and time are single values here, while
	/// the query counterpart takes arrays.
	/// </summary>
	public class ScheduledProcedureStepSequenceQueryResponse
		: DicomSerializableObject, IDicomQueryResponseObject
	{
		[DicomElementAttribute(0x00080060, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.T0)]
		public string Modality;

		[DicomElementAttribute(0x00321070, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string RequestedContrastAgent;

		/// <summary>
		/// Station AE title, station name, location and premedication are string arrays, so each
		/// can hold several values.
		/// </summary>
		[DicomElementAttribute(0x400001, DicomLib.VR.AE, Mandatory = DicomLib.ReqType.T0)]
		public string[] ScheduledStationAETitle;

		/// <summary>
		/// DateTime and TimeSpan are value types: if they are left unset they hold their defaults,
		/// not null, unlike the nullable fields of the top-level response.
		/// </summary>
		[DicomElementAttribute(0x400002, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.T0)]
		public DateTime ScheduledProcedureStepStartDate;

		[DicomElementAttribute(0x400003, DicomLib.VR.TM, Mandatory = DicomLib.ReqType.T0)]
		public TimeSpan ScheduledProcedureStepStartTime;

		[DicomElementAttribute(0x400006, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.T4)]
		public string ScheduledPerformingPhysicianName;

		[DicomElementAttribute(0x400007, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T0)]
		public string ScheduledProcedureStepDescription;

		/// <summary>
		/// This nested code item is marked T3 here, while the same tag in
		/// ScheduledProcedureStepSequenceQuery is marked T0.
		/// </summary>
		[DicomElementAttribute(0x400008, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.T3)]
		public CodeSequenceQueryResponse ScheduledActionDicomTableItemCodeSequence;

		[DicomElementAttribute(0x400009, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T1)]
		public string ScheduledProcedureStepID;

		[DicomElementAttribute(0x400010, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string[] ScheduledStationName;

		[DicomElementAttribute(0x400011, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T3)]
		public string[] ScheduledProcedureStepLocation;

		[DicomElementAttribute(0x400012, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T4)]
		public string[] PreMedication;

		/// <summary>
		/// Creating the code item here means a new step always has a non-null nested item whose
		/// fields callers can set directly.
		/// </summary>
		public ScheduledProcedureStepSequenceQueryResponse()
		{
			ScheduledActionDicomTableItemCodeSequence = new CodeSequenceQueryResponse();
		}
	}

	/// <summary>
	/// Top-level worklist response: requested procedure, patient, imaging service request, visit
	/// and scheduled step attributes, grouped into regions.
	/// </summary>
	public class BasicModalityWorklistQueryResponse
		: DicomSerializableObject, IDicomQueryResponseObject
	{
		#region [*** Реквизиты Запроса под Исследование (Requested procedure attributes)***]
		[DicomElementAttribute(0x00080050, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T3)]
		public string AccessionNumber;
		[DicomElementAttribute(0x00080090, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.T2)]
		public string ReferringPhysicianName;
		[DicomElementAttribute(0x00081080, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string[] AdmittingDiagnosesDescription;
		/// <summary>
		/// Unlike the two sequences created in the constructor, this one stays null until a caller
		/// assigns it.
		/// </summary>
		[DicomElementAttribute(0x00081110, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.T2)]
		public ReferencedStudySequenceQueryResponse ReferencedStudySequence;

		#endregion //[*** Реквизиты Запроса под Исследование (Requested procedure attributes)***]
		#region [*** Informations about the patient ***]
		[DicomElementAttribute(0x00100010, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.T0)]
		public string PatientName;

		[DicomElementAttribute(0x00100020, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T0)]
		public string PatientID;
		/// <summary>
		/// Birth date, size, weight and pregnancy status are nullable, so each can be left unset
		/// instead of holding 0 or the minimum date.
		/// </summary>
		[DicomElementAttribute(0x00100030, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.T2)]
		public DateTime? PatientBirthDate;
		/// <summary>
		/// Birth time is typed as an array of DateTime, while the scheduled start time elsewhere
		/// uses TimeSpan.
		/// </summary>
		[DicomElementAttribute(0x00100032, DicomLib.VR.TM, Mandatory = DicomLib.ReqType.T2)]
		public DateTime[] PatientBirthTime;
		[DicomElementAttribute(0x00100040, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.T3)]
		public string PatientSex;
		[DicomElementAttribute(0x00101000, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string[] OtherPatientIDs;
		[DicomElementAttribute(0x00101001, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.T2)]
		public string[] OtherPatientNames;
		[DicomElementAttribute(0x00101010, DicomLib.VR.AS, Mandatory = DicomLib.ReqType.T2)]
		public string PatientAge;
		[DicomElementAttribute(0x00101020, DicomLib.VR.DS, Mandatory = DicomLib.ReqType.T2)]
		public double? PatientSize;
		[DicomElementAttribute(0x00101030, DicomLib.VR.DS, Mandatory = DicomLib.ReqType.T2)]
		public double? PatientWeight;

		[DicomElementAttribute(0x00102000, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string[] MedicalAlerts;
		[DicomElementAttribute(0x00102110, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T3)]
		public string[] ContrastAllergies;
		[DicomElementAttribute(0x00102160, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string EthnicGroup;
		[DicomElementAttribute(0x00102180, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string Occupation;
		[DicomElementAttribute(0x001021B0, DicomLib.VR.LT, Mandatory = DicomLib.ReqType.T2)]
		public string AdditionalPatientHistory;
		/// <summary>
		/// US value held as a nullable uint; null and 0 remain distinct states.
		/// </summary>
		[DicomElementAttribute(0x001021C0, DicomLib.VR.US, Mandatory = DicomLib.ReqType.T2)]
		public uint? PregnancyStatus;
		[DicomElementAttribute(0x00104000, DicomLib.VR.LT, Mandatory = DicomLib.ReqType.T2)]
		public string PatientComments;

		#endregion //[*** Informations about the patient ***]
		#region [*** Информация об Исследовании (Imaging Service Request) ***]
		[DicomElementAttribute(0x00200010, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T4)]
		public string StudyID;
		[DicomElementAttribute(0x0020000D, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.T3)]
		public string StudyInstanceUID;

		[DicomElementAttribute(0x00321032, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.T3)]
		public string RequestingPhysician;
		[DicomElementAttribute(0x00321033, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string RequestingService;
		[DicomElementAttribute(0x00321060, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T1)]
		public string RequestedProcedureDescription;
		[DicomElementAttribute(0x00321064, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.T3)]
		public CodeSequenceQueryResponse RequestedProcedureCodeSequence;
		#endregion //[*** Информация об Исследовании (Imaging Service Request) ***]

		#region [*** Информация о медицинских условиях регистрации (Visit Status) ***]
		[DicomElementAttribute(0x380008, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.T2)]
		public string VisitStatusID;
		[DicomElementAttribute(0x380400, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string PatientInstitutionResidence;
		#endregion //[*** Информация о медицинских условиях регистрации (Visit Status) ***]
		#region [*** Информация об Шаге Процедуры (Scheduled Procedure Step) ***]
		/// <summary>
		/// The step item is created in the constructor, so its fields, including its own nested
		/// code item, can be set without null checks.
		/// </summary>
		[DicomElementAttribute(0x00400100, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.T0)]
		public ScheduledProcedureStepSequenceQueryResponse ScheduledProcedureStepSequence;
		#endregion //[*** Информация об Шаге Процедуры (Scheduled Procedure Step) ***]
		#region [*** RTIS ***]
		[DicomElementAttribute(0x401001, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T0)]
		public string RequestedProcedureID;
		[DicomElementAttribute(0x401003, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T4)]
		public string RequestedProcedurePriority;
		#endregion

		/// <summary>
		/// Only RequestedProcedureCodeSequence and ScheduledProcedureStepSequence are created here;
		/// ReferencedStudySequence is not.
		/// </summary>
		public BasicModalityWorklistQueryResponse()
		{
			RequestedProcedureCodeSequence = new CodeSequenceQueryResponse();
			ScheduledProcedureStepSequence = new ScheduledProcedureStepSequenceQueryResponse();
		}
	}

	/// <summary>
	/// Query-side counterpart of ReferencedStudySequenceQueryResponse, with the same tags,
	/// representations and Mandatory levels.
	/// </summary>
	public class ReferencedStudySequenceQuery
		: DicomSerializableObject, IDicomQueryObject
	{
		[DicomElementAttribute(0x00081150, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.T2)]
		public string ReferencedSOPClassUID;

		[DicomElementAttribute(0x00081155, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.T2)]
		public string ReferencedSOPInstanceUID;
	}
	/// <summary>
	/// Query-side code item; unlike the response version, no field has a default value, and all
	/// four are marked T2.
	/// </summary>
	public class CodeSequenceQuery
		: DicomSerializableObject, IDicomQueryObject
	{
		[DicomElementAttribute(0x80100, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string CodeValue;

		[DicomElementAttribute(0x80102, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string CodingSchemeDesignator;

		/// <summary>
		/// Marked T2 here but T4 in CodeSequenceQueryResponse, and the same holds for CodeMeaning.
		/// </summary>
		[DicomElementAttribute(0x80103, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string CodingSchemeVersion;

		[DicomElementAttribute(0x80104, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string CodeMeaning;
	}

	/// <summary>
	/// Query-side step item; several fields that are T0 in the response, such as Modality and the
	/// start date and time, are T2 or T4 here.
	/// </summary>
	public class ScheduledProcedureStepSequenceQuery
		: DicomSerializableObject, IDicomQueryObject
	{
		[DicomElementAttribute(0x00080060, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.T2)]
		public string Modality;

		[DicomElementAttribute(0x00321070, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string RequestedContrastAgent;

		[DicomElementAttribute(0x400001, DicomLib.VR.AE, Mandatory = DicomLib.ReqType.T4)]
		public string[] ScheduledStationAETitle;

		/// <summary>
		/// Start date and time are arrays on the query side, so one query field can carry several
		/// values, while the response carries exactly one.
		/// </summary>
		[DicomElementAttribute(0x400002, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.T2)]
		public DateTime[] ScheduledProcedureStepStartDate;

		[DicomElementAttribute(0x400003, DicomLib.VR.TM, Mandatory = DicomLib.ReqType.T2)]
		public TimeSpan[] ScheduledProcedureStepStartTime;

		[DicomElementAttribute(0x400006, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.T4)]
		public string ScheduledPerformingPhysicianName;

		[DicomElementAttribute(0x400007, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T2)]
		public string ScheduledProcedureStepDescription;

		/// <summary>
		/// Marked T0 on the query side, while the response marks this tag T3.
		/// </summary>
		[DicomElementAttribute(0x400008, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.T0)]
		public CodeSequenceQuery ScheduledActionDicomTableItemCodeSequence;

		[DicomElementAttribute(0x400009, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T2)]
		public string ScheduledProcedureStepID;

		[DicomElementAttribute(0x400010, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T4)]
		public string[] ScheduledStationName;

		[DicomElementAttribute(0x400011, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.T4)]
		public string[] ScheduledProcedureStepLocation;

		[DicomElementAttribute(0x400012, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.T4)]
		public string[] PreMedication;

		/// <summary>
		/// As in the response item, the nested code item exists from construction, so its fields
		/// can be filled in directly.
		/// </summary>
		public ScheduledProcedureStepSequenceQuery()
		{
			ScheduledActionDicomTableItemCodeSequence = new CodeSequenceQuery();
		}
	}
	#endregion
}
