/*
 * Drives a client-side DICOM association. It connects, sends the associate request and reads the
 * reply. On acceptance it records the peer's user items, maximum PDU length and accepted
 * presentation contexts, then runs the caller's delegate and releases the session. A rejection, an
 * abort or an unexpected reply becomes a session exception, and the connection is closed on every
 * exit.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services {

  #region Dimse client

  class DimseClientConnector : DicomSessionBase {

    public DimseClientConnector() : base()
    {
    }

    public void ExecuteSession(IPEndPoint endPoint, AssociateRQPdu request, Action sessionDeligate) {

      EntLib.Logging.Log.WriteVerbose(String.Format("Connecting to '{0}'...", endPoint));

      Connect(endPoint);

      try {

        SendPdu(request);

        DimsePdu pdu = ReceivePdu();
        if (pdu is AssociateACPdu) {
          try
          {
              AssociateACPdu acceptPdu = (AssociateACPdu)pdu;
              UserItems = acceptPdu.UserInfo;

              AssociateRQPdu.DimsePduItem maxLen = UserItems.Where(i => i.Type == AssociateRQPdu.DimsePduItem.DimsePduItemType.UserInfoMaxLenSubItem).FirstOrDefault();

              // A missing maximum-length item sets PeerPDataLen to 0.
              PeerPDataLen = maxLen == null ? 0 : ((AssociateRQPdu.UserInfoMaxLenSubItem)maxLen).MaxLen;

              SetAcceptedPresentationContexts(acceptPdu, request.PresentationContexts as AssociateRQPdu.PresentationContextRQItem[]);

              // The delegate runs only when at least one context was accepted.
              if (AcceptedContexts.Count == 0)
              {
                  throw new DimseSessionRequredServiceAbsentException();
              }

              sessionDeligate();

              CloseSession();
          }
          catch (DimseSessionDataPduExpectedException ex)
          {
              // A non-data PDU arriving during the delegate is handed to the base handler instead
              // of propagating.
              ProcessNonDataPduFromServerInTransferStage(ex.PDU);
          }
          catch (DimseSessionException)
          {
              throw;
          }
        }
        else if (pdu is AssociateRJPdu) {
          throw new DimseSessionRejectedByServerException((AssociateRJPdu)pdu);
        }
        else if (pdu is AbortPdu) {
          throw new DimseSessionAbortedByServerException((AbortPdu)pdu);
        }
        else {
          AbortSession(AbortPdu.AbortReason.UnexpectedPdu);
          throw new DimseSessionUnexpectedPduException(pdu);
        }
      }
      catch (DimsePdu.InvalidDataException) {
        // A malformed PDU is answered with an abort carrying InvalidPduParameterValue.
        AbortSession(AbortPdu.AbortReason.InvalidPduParameterValue);
        throw new DimseSessionUnexpectedPduException(null);
      }
      catch (Exception ex) {
        EntLib.Logging.Log.WriteVerbose(ex);
        AbortSession(AbortPdu.AbortReason.NotSpecified);
        throw ex;
      }
      finally
      {
          // Runs after success, a rejection or any exception, so the connection is closed in every
          // case.
          CloseConnection();
      }
    }

    /// <summary>
    /// Keeps only the contexts the server accepted. Each is paired with the request item of the
    /// same ID for its abstract syntax, and its transfer syntax is taken from the answer. No
    /// processor builder is attached on the client side.
    /// </summary>
    private void SetAcceptedPresentationContexts(AssociateACPdu acceptPdu, AssociateRQPdu.PresentationContextRQItem[] presentationContexts)
    {
        List<AssociateRQPdu.PresentationContextRQItem> presentationRequest = new List<AssociateRQPdu.PresentationContextRQItem>(presentationContexts);
        List<PresentationContextInfo> acceptedContexts = new List<PresentationContextInfo>();
        foreach (AssociateRQPdu.PresentationContextACItem context in acceptPdu.PresentationContexts)
        {
            if (context.Result == AssociateRQPdu.PresentationContextACItem.ContextResultStatus.Acceptance)
            {
                AssociateRQPdu.PresentationContextRQItem requestedItem =
                    presentationRequest.Find(
                      delegate(AssociateRQPdu.PresentationContextRQItem item) { return item.ID == context.ID; });
                acceptedContexts.Add(new PresentationContextInfo(requestedItem.ID, requestedItem.AbstractSyntaxName, context.TransferSyntaxName, null));
            }
        }
        AcceptedContexts = new PresentationContextInfoCollection(acceptedContexts);
    }
  }

  #endregion


}
