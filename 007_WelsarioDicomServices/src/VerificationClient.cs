/*
 * Checks connectivity to a DICOM peer with a single C-ECHO exchange. One presentation context for
 * the verification SOP class is proposed with two transfer syntaxes. A request with message ID 1
 * is sent on the first accepted context, and the response is returned to ExecuteSession.
 */
using System.Linq;
using Welsario.Dicom.Lib;
using static Welsario.Dicom.Lib.AssociateRQPdu;
using Welsario.Dicom.Services.DimseResponseStatuses;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// DICOM C-ECHO client.
    /// </summary>
    /// <description>
    /// DICOM PS 3.4
    /// </description>
    public class VerificationClient : DicomClientBase
    {
        public VerificationClient(DicomClientBase.IConfig config) :
            base(config) 
        {            
        }

        public void ExecuteSession()
        {
            this.ExecuteSession(delegate
            {
                return OnExecuteSession(Connector);
            }, new PresentationContextRQItem((byte)0x01, "1.2.840.10008.1.1", 
                            new string[] { "1.2.840.10008.1.2", "1.2.840.10008.1.2.1" }));
        }

        internal DicomServRspParams OnExecuteSession(IDimseConnector connector)
        {
            // Only one context is proposed, so the first accepted context can only be the
            // verification one.
            PresentationContextInfo presentationContextInfo = connector.AcceptedContexts.FirstOrDefault();
            if (presentationContextInfo == null)
            {
                throw new DimseSessionRequredServiceAbsentException("1.2.840.10008.1.1");
            }
            DicomCEchoRqParams request = new DicomCEchoRqParams(1);
            connector.SendMessage(presentationContextInfo, request);
            // If the reply is not a C-ECHO response, the as-cast returns null instead of throwing.
            return connector.ReceiveMessage(out presentationContextInfo) as DicomCEchoRspParams;
        }
    }
}
