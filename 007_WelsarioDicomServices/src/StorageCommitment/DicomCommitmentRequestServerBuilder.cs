/*
 * Supplies the message processor for storage commitment contexts. It keeps three handler
 * delegates, hands the same delegates to a new DicomCommitmentRequestServer for each AE title, and
 * widens the session's receive buffer.
 */
using Welsario.Dicom.Services.DimseResponseStatuses;
using Welsario.Dicom.Services.ServerBase;
using Welsario.Framework;
using System;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services.StorageCommitment
{
    public class DicomCommitmentRequestServerBuilder : IDicomMessageProcessorBuilder
    {
        private Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, ResponseStatus> _requestPreProcessor;
        private Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, StorageCommitmentReport> _requestProcessor;
        private Action<DicomCommitmentServerRequestContext, ResponseStatus> _responseProcessor;

        public DicomCommitmentRequestServerBuilder(Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, ResponseStatus> requestPreProcessor,
            Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, StorageCommitmentReport> requestProcessor,
            Action<DicomCommitmentServerRequestContext, ResponseStatus> responseProcessor)
        {
            _requestPreProcessor = requestPreProcessor;
            _requestProcessor = requestProcessor;
            _responseProcessor = responseProcessor;
            // At least one of the preview or processing handlers is required. The response handler
            // alone may be null, because the server skips it when it is unset.
            if (_requestPreProcessor == null && _requestProcessor == null)
                throw new Exception("Не задан ни один обработчик запроса.").SetEventUID("f4962923-7af5-4186-85e7-94426be34eca");
        }

        IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle)
        {
            return new DicomCommitmentRequestServer(aeTitle, _requestPreProcessor, _requestProcessor, _responseProcessor);
        }

        bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntaxName)
        {
            // An abstract syntax is accepted only when DicomLib classifies it as the push model of
            // storage commitment.
            return DicomLib.SOPClassUID.GetServiceType(abstractSyntaxName) == DicomLib.ServiceType.StorageCommitmentPushModel;
        }

        public void ConfigureSession(DicomServerSession dicomServerSession)
        {
            // The receive buffer is set to four times the maximum PDU data length, so 16384 gives
            // 65536.
            dicomServerSession.Connector.ReceiveBufferSize = dicomServerSession.Connector.MaxPDataLen * 4;
        }
    }
}
