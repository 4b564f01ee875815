/*
 * Answers DICOM C-ECHO verification requests. The builder accepts only abstract syntaxes that
 * DicomLib classifies as the verification service. It ignores the AE title and returns a new
 * DicomVerificationServer on each CreateInstance call, and that server replies to every request it
 * gets.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// DICOM C-ECHO SCP builder.
    /// </summary>
    public class DicomVerificationServerBuilder : IDicomMessageProcessorBuilder
    {
        #region IDicomMessageProcessorBuilder Members

        IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle)
        {
            return new DicomVerificationServer();
        }

        bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntaxName)
        {
            return (DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName) == DicomLib.ServiceType.VerificationService);
        }
        #endregion

        public void ConfigureSession(DicomServerSession dicomServerSession)
        {
        }
    }

    /// <summary>
    /// Обработчик команды DICOM C-ECHO RQ
    /// </summary>
    /// <description>
    /// DICOM PS 3.4 
    /// </description>
    public class DicomVerificationServer : IDicomMessageProcessor
    {
        public bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, System.IO.Stream dataStream)
        {
            // The cast assumes a C-ECHO request, so any other DicomServParams type throws
            // InvalidCastException. The reply carries status 0 and is sent on the same
            // presentation context.
            DicomCEchoRspParams response = new DicomCEchoRspParams((DicomCEchoRqParams)command, 0);
            dimseConnector.SendMessage(context, response);

            return true;
        }

        public void OnLeaveSession(IDimseConnector dimseConnector)
        {
        }
    }    
}
