/*
 * Runs a DICOM C-MOVE as a client. The constructor fixes three presentation contexts to propose,
 * each offering implicit and explicit little-endian transfer syntaxes, and QueryMove passes them
 * with a session body to ExecuteSession. The body picks an accepted move context that suits the
 * query level and sends one C-MOVE request. It then passes each response to the caller's delegate
 * until the status leaves Pending or reports failure. If the delegate throws, a C-CANCEL for the
 * same message is sent before the exception propagates.
 */
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Imaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Dicom.Services
{
    public class QueryMoveClient : DicomClientBase
    {
        public IEnumerable<AssociateRQPdu.PresentationContextRQItem> ClientContexts { get; private set; }
        public QueryMoveClient(IConfig config)
            : base(config)
        {

            // Context IDs 1, 3 and 5 are odd, as DICOM association negotiation requires for
            // presentation context IDs.
            ClientContexts = new AssociateRQPdu.PresentationContextRQItem[] {
              new AssociateRQPdu.PresentationContextRQItem(
                    1,  //id
                    "1.2.840.10008.1.1", //service name
                    new string[] { UID.ImplicitVRLittleEndian, UID.ExplicitVRLittleEndian }),

              new AssociateRQPdu.PresentationContextRQItem(
                    3,  //id
                    "1.2.840.10008.5.1.4.1.2.2.2", //service name
                    new string[] { UID.ImplicitVRLittleEndian, UID.ExplicitVRLittleEndian }),

              new AssociateRQPdu.PresentationContextRQItem(
                    5,  //id
                    "1.2.840.10008.5.1.4.1.2.1.2", //service name
                    new string[] { UID.ImplicitVRLittleEndian, UID.ExplicitVRLittleEndian })
              };
        }

        public void QueryMove(IDicomRetrieveObject query, string moveDestination, Action<DicomCMoveRspParams> onMoveRspResultDelegate)
        {
            ExecuteSession(() =>
            {
                return ExecuteQuerySession(Connector, query, moveDestination, null, onMoveRspResultDelegate);
            }, ClientContexts.ToArray());
        }

        protected static DicomServRspParams ExecuteQuerySession(IDimseConnector connector,
                     IDicomRetrieveObject query,
                    string moveDestination,
                     Action<PresentationContextInfo> onContexSelected,
             Action<DicomCMoveRspParams> onMoveRspResultDelegate
        )
        {
            PresentationContextInfo contextInfo = null;

            // These two query types allow only the patient root model; the study root model is not
            // tried for them.
            if (query is PatientLevelQuery || query is StudyLevelPatientRootQuery)
            {
                //Для уровней patient и study возможен только PatientRootModel и если PatientLevelQuery#PatientRootQueryRetrieveLevel
                //то study тоже можно запросить. Для Patiemt Level если запросить PatientStudyOnlyQueryRetrieveLevel сервер должен вернуть отказ. Выше
                //нижнего уровня запросить тоже нельзя
                //аналогично для StudyLevelQuery
                contextInfo = connector.AcceptedContexts.Where(c => c.AbstractSyntaxName == DicomMessageConstants.PATIENT_ROOT_QUERY_RETRIEVE_MODEL_MOVE).FirstOrDefault();
                if (contextInfo == null)
                    throw new DimseSessionRequredServiceAbsentException(DicomMessageConstants.PATIENT_ROOT_QUERY_RETRIEVE_MODEL_MOVE);
            }
            else
            {
                // Takes whichever of the two models appears first in AcceptedContexts, so list
                // order, not a preference, decides between them.
                contextInfo = connector.AcceptedContexts.Where(c => (c.AbstractSyntaxName == DicomMessageConstants.PATIENT_ROOT_QUERY_RETRIEVE_MODEL_MOVE || c.AbstractSyntaxName == DicomMessageConstants.STUDY_ROOT_QUERY_RETRIEVE_MODEL_MOVE))
                                         .FirstOrDefault();
                if (contextInfo == null)
                    throw new DimseSessionRequredServiceAbsentException(DicomMessageConstants.STUDY_ROOT_QUERY_RETRIEVE_MODEL_MOVE, DicomMessageConstants.PATIENT_ROOT_QUERY_RETRIEVE_MODEL_MOVE);
            }
            // Lets a caller see which context was chosen before any message is sent.
            if (onContexSelected != null) onContexSelected(contextInfo);


            // Message IDs are local to this session: the request uses 1 and a cancel, if any,
            // carries that same ID.
            int messageID = 0;
            // The request carries message ID 1, priority 0x0000 and the destination AE title the
            // server is to send to.
            var cmve_request = new DicomCMoveRqParams(++messageID, contextInfo.AbstractSyntaxName, 0x0000, moveDestination);
            connector.SendMessage(contextInfo, cmve_request, query.ToDataSet());

            DicomCMoveRspParams msg;
            DicomDataSet data;
            var mdropped = false;
            do
            {
                // contextInfo is overwritten with the context the response arrived on, and the
                // cast throws if any other message type comes back.
                msg = (DicomCMoveRspParams)connector.ReceiveMessage(out contextInfo, out data);
                try
                {
                    onMoveRspResultDelegate(msg);
                }
                catch
                {
                    // mdropped limits the cancel to one send. The rethrow ends the loop, so the
                    // caller's exception surfaces, not a cancel response.
                    if (!mdropped)
                    {
                        var cancelParam = new DicomCCancelRqParams(messageID);
                        connector.SendMessage(contextInfo, cancelParam);
                        mdropped = true;
                    }
                    throw;

                }
                // Returns a failed response at once. A final response that is neither pending nor
                // failed makes the method return null.
                if (msg.HasFailureStatus)
                {
                    return msg;
                }
            }
            while (msg.ResponseStatus == DicomCMoveRspParams.ResponseStatusEnum.Pending);


            return null;
        }
    }
}
