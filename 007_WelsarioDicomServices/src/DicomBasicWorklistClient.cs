using System;
using System.Linq;
using Welsario.Dicom.Lib;
using System.Net;
using System.Net.Sockets;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Query identifier for the worklist FIND. Fields left null are expected to act as return keys,
    /// and filled fields as matching keys, through ToDataSet. The tag value in each attribute sets
    /// which element the field maps to.
    /// </summary>
    public class BasicModalityWorklistQuery : DicomSerializableObject, IDicomQueryObject
    {
        [DicomElement(0x080050, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.R)]            // Accession Number
        public string AccessionNumber;

        [DicomElement(0x080090, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.R)]            // Referring Physician Name
        public string ReferringPhysicianName;

        [DicomElement(0x081080, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]           // Admitting Diagnosis Description
        public string[] AdmittingDiagnosesDescription;

        [DicomElement(0x081110, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.U)]            // Reference Study Sequence
        public ReferencedStudySequenceQuery ReferencedStudySequence;

        [DicomElement(0x100010, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.R)]            // Patient name
        public String PatientName;

        [DicomElement(0x100020, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]            // Patient ID
        public String PatientID;

        [DicomElement(0x100030, DicomLib.VR.DA, Mandatory = DicomLib.ReqType.R)]            // Patient birth date
        public DateTime[] PatientBirthDate;

        [DicomElement(0x100032, DicomLib.VR.TM, Mandatory = DicomLib.ReqType.R)]            // Patient birth time
        public DateTime[] PatientBirthTime;

        [DicomElement(0x100040, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.R)]            // Patient Sex
        public string PatientSex;

        [DicomElement(0x101000, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]           // Other Patient IDs
        public string[] OtherPatientIDs;

        [DicomElement(0x101001, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.R)]           // Other Patient Names
        public string[] OtherPatientNames;

        [DicomElement(0x101010, DicomLib.VR.AS, Mandatory = DicomLib.ReqType.R)]            // Patient Age
        public string PatientAge;

        [DicomElement(0x101020, DicomLib.VR.DS, Mandatory = DicomLib.ReqType.R)]            // Patient Size
        public double? PatientSize;

        [DicomElement(0x101030, DicomLib.VR.DS, Mandatory = DicomLib.ReqType.R)]            // Patient Weight
        public double? PatientWeight;

        [DicomElement(0x102000, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]           // Medical Alerts
        public string[] MedicalAlerts;

        [DicomElement(0x102110, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.RC)]           // Contrast Allergies
        public string[] ContrastAllergies;

        [DicomElement(0x102160, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.R)]            // Ethnic Group
        public string EthnicGroup;

        [DicomElement(0x102180, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.R)]            // Occupation
        public string Occupation;

        [DicomElement(0x1021B0, DicomLib.VR.LT, Mandatory = DicomLib.ReqType.R)]            // Additional Patient History
        public string AdditionalPatientHistory;

        [DicomElement(0x1021C0, DicomLib.VR.US, Mandatory = DicomLib.ReqType.R)]            // Pregnancy Status
        public uint? PregnancyStatus;

        [DicomElement(0x104000, DicomLib.VR.LT, Mandatory = DicomLib.ReqType.R)]               // Patient Comments
        public string PatientComments;

        [DicomElement(0x200010, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.XC)]            // Study ID
        public string StudyID;

        [DicomElement(0x20000D, DicomLib.VR.UI, Mandatory = DicomLib.ReqType.R)]            // StudyInstanceUID
        public string StudyInstanceUID;

        [DicomElement(0x321032, DicomLib.VR.PN, Mandatory = DicomLib.ReqType.XC)]            // Requesting Physician
        public string RequestingPhysician;

        [DicomElement(0x321033, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]            // Requesting Service
        public string RequestingService;

        [DicomElement(0x321060, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]            // Requested Procedure description
        public string RequestedProcedureDescription;

        [DicomElement(0x321064, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.U)]            // Requested Procedure Code Sequence
        public CodeSequenceQuery RequestedProcedureCodeSequence;

        [DicomElement(0x380008, DicomLib.VR.CS, Mandatory = DicomLib.ReqType.R)]            // Visit Status ID
        public string VisitStatusID;

        [DicomElement(0x380400, DicomLib.VR.LO, Mandatory = DicomLib.ReqType.R)]            // Patient Institution Residence
        public string PatientInstitutionResidence;

        [DicomElement(0x400100, DicomLib.VR.SQ, Mandatory = DicomLib.ReqType.U)]            // Scheduled Procedure Step
        public ScheduledProcedureStepSequenceQuery ScheduledProcedureStepSequence;

        [DicomElement(0x401001, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.R)]            // Requested Procedure ID
        public string RequestedProcedureID;

        [DicomElement(0x401003, DicomLib.VR.SH, Mandatory = DicomLib.ReqType.R)]            // Requested Procedure Priority
        public string RequestedProcedurePriority;

        /// <summary>
        /// The nested sequence queries are created here so that their keys are serialized by
        /// default. They can be replaced or filled in before the query is sent.
        /// </summary>
        public BasicModalityWorklistQuery()
        {
            ReferencedStudySequence = new ReferencedStudySequenceQuery();
            RequestedProcedureCodeSequence = new CodeSequenceQuery();
            ScheduledProcedureStepSequence = new ScheduledProcedureStepSequenceQuery();
        }
    }

    /// <summary>
    /// Runs a C-FIND over one association and passes each pending response to a handler given by
    /// the caller. When the handler throws, a C-CANCEL is sent and the remaining responses are
    /// drained.
    /// </summary>
    public class WorklistClient : DicomClientBase
    {
        IDicomQueryObject _query = null;

        Action<IDicomQueryResponseObject> _onQueryResultDelegate = null;

        /// <summary>
        /// The error flag makes any use of this overload fail at compile time, so callers must cast
        /// to IConfig to reach the other constructor.
        /// </summary>
        [Obsolete("Должен использоваться WorklistClient(IConfig config). Просто  поставь явное преобразование к (DicomClientBase.IConfig)", true)]
        public WorklistClient(DicomClientBase.Config config)
            : base((DicomClientBase.IConfig)config)
        {
        }

        public WorklistClient(DicomClientBase.IConfig config)
            : base(config)
        {
        }

        /// <summary>
        /// Executes a query and passes each result of the query to the provided delegate
        /// </summary>
        public void Query(IDicomQueryObject query, Action<IDicomQueryResponseObject> onQueryResultDelegate)
        {
            // The query and handler are kept in fields because ExecuteSession runs
            // OnExecuteSession through a callback without arguments. Overlapping calls on one
            // instance would overwrite each other's query and handler.
            _query = query;
            _onQueryResultDelegate = onQueryResultDelegate;

            ExecuteSession();
        }

        #region IDicomClient implementation

        protected void ExecuteSession()
        {
            // Two presentation contexts are proposed, both offering implicit and explicit
            // little-endian syntaxes. Context ids 1 and 3 are odd, as association requests
            // require. OnExecuteSession then picks from whichever contexts the peer accepts.
            ExecuteSession(
                () => OnExecuteSession(Connector),
                new AssociateRQPdu.PresentationContextRQItem[]
                {
                    new AssociateRQPdu.PresentationContextRQItem(1, DicomLib.Const.VERIFICATION_SOPClassUID, new string[] { DicomLib.Const.Implicit_VR_Little_Endian_TransferSyntaxUID, DicomLib.Const.Explicit_VR_Little_Endian_TransferSyntaxUID }),
                    new AssociateRQPdu.PresentationContextRQItem(3, DicomLib.Const.BASIC_WORKLIST_INFORMATION_MODEL_FIND_SOPClassUID, new string[] { DicomLib.Const.Implicit_VR_Little_Endian_TransferSyntaxUID, DicomLib.Const.Explicit_VR_Little_Endian_TransferSyntaxUID })
                }
            );
        }

        internal DicomServRspParams OnExecuteSession(IDimseConnector connector)
        {
            PresentationContextInfo tabCtx = null;

            // A worklist query must have the worklist FIND context accepted, or the session fails.
            // Other query types take the first accepted context that is not verification.
            if (_query is BasicModalityWorklistQuery)
            {
                tabCtx = connector.AcceptedContexts.Where(c => c.AbstractSyntaxName == DicomLib.Const.BASIC_WORKLIST_INFORMATION_MODEL_FIND_SOPClassUID).FirstOrDefault();
                if (tabCtx == null)
                    throw new DimseSessionRequredServiceAbsentException(DicomLib.Const.BASIC_WORKLIST_INFORMATION_MODEL_FIND_SOPClassUID);
            }
            else
            {
                // Without a worklist query, any accepted non-verification context is used, so
                // which FIND model is queried depends on the order of AcceptedContexts.
                tabCtx = connector.AcceptedContexts.Where(c => c.AbstractSyntaxName != DicomLib.Const.VERIFICATION_SOPClassUID).FirstOrDefault();
                if (tabCtx == null)
                    throw new DimseSessionRequredServiceAbsentException("1.2.840.10008.5.1.4.1.2.2.1", "1.2.840.10008.5.1.4.1.2.1.1");
            }

            // Message ids are counted per session and start again at 0 each time this method runs.
            int id = 0;
            var CFindParams = new DicomCFindRqParams(++id, tabCtx.AbstractSyntaxName, 0x0000 /* MEDIUM */);

            connector.SendMessage(tabCtx, CFindParams, _query.ToDataSet());

            // Once the handler has thrown, the loop keeps reading responses until the peer ends
            // the query, because a C-CANCEL does not stop further pending responses from arriving.
            // This flag makes sure the handler is never called again and the cancel is sent only
            // once.
            bool cancelled = false;
            while (true)
            {
                DicomCFindRspParams res = null;
                DicomDataSet fields = null;

                res = connector.ReceiveMessage(out tabCtx, out fields) as DicomCFindRspParams;
                // A failure status ends the session at once and is handed back as the session
                // result. Success returns null at the end instead.
                if (res.HasFailureStatus)
                    return res;

                // Only Pending and PendingWarning carry a matching entry. Any other non-failure
                // status ends the query, and nothing is passed to the handler for it.
                if (!(res.ResponseStatus == DicomCFindRspParams.ResponseStatusEnum.Pending || res.ResponseStatus == DicomCFindRspParams.ResponseStatusEnum.PendingWarning))
                    break;

                if (!cancelled && _onQueryResultDelegate != null)
                {
                    IDicomQueryResponseObject queryResponse = null;
                    // Only worklist queries are turned into a response object. For any other query
                    // type the handler still runs, but it receives null.
                    if (_query is BasicModalityWorklistQuery)
                        queryResponse = DicomSerializableObject.FromDataSet<BasicModalityWorklistQueryResponse>(fields);

                    try
                    {
                        _onQueryResultDelegate(queryResponse);
                    }
                    catch
                    {
                        // The cancel carries the C-FIND's message id, which it answers.
                        var cancelParams = new DicomCCancelRqParams(id);
                        // tabCtx here is the context returned by the last ReceiveMessage, so the
                        // cancel goes out on the context the responses arrive on.
                        connector.SendMessage(tabCtx, cancelParams);
                        cancelled = true;
                    }
                }
            }
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Represents a DICOM application entity (AE).
    /// </summary>
    /// <remarks>
    /// A DICOM application is uniquely identified by the combination of an IP address and a port number. However,
    /// a special naming scheme was defined in the DICOM standard in order to eliminate the need of 
    /// remembering such numbers and to hide the details about a client/server. The scheme refers to a
    /// DICOM end point as an application entity (AE). An application entity is a string between 1
    /// and 16 symbols long uniquely identifying a DICOM application, that is a DICOM
    /// capable client or server.
    /// </remarks>
    public class DicomEndPoint : IPEndPoint
    {
        #region Properties

        /// <summary>
        /// Gets the AE of a DICOM end point.
        /// </summary>
        public string AETitle { get; private set; }

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="DicomEndPoint"/> class. 
        /// </summary>
        /// <param name="aeTitle">The application entity title.</param>
        /// <param name="ipEndpoint">The IP end point</param>
        public DicomEndPoint(string aeTitle, IPEndPoint ipEndpoint) : base(ipEndpoint.Address, ipEndpoint.Port)
        {
            // The title is stored as given, with no check on its length or content.
            this.AETitle = aeTitle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DicomEndPoint"/> class. 
        /// </summary>
        /// <param name="aeTitle">The application entity title.</param>
        /// <param name="ipAddress">The IP address.</param>
        /// <param name="port">The port.</param>
        public DicomEndPoint(string aeTitle, IPAddress ipAddress, int port)
            : base(ipAddress, port)
        {
            this.AETitle = aeTitle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DicomEndPoint"/> class. 
        /// </summary>
        /// <param name="aeTitle">The application entity title.</param>
        /// <param name="ipAddress">The IP address.</param>
        /// <param name="port">The port.</param>
        public DicomEndPoint(string aeTitle, long ipAddress, int port)
            : base(ipAddress, port)
        {
            this.AETitle = aeTitle;
        }

        #endregion
    }
}
