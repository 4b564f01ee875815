using System;
using System.IO;
using System.Xml.Serialization;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;
using Welsario.Dicom.Services.ServerBase;
using Welsario.EntLib;
using Welsario.EntLib.Logging;
using Welsario.Framework;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary> Сервер обработки извещения (N-ACTION) для сервиса StorageCommitment (PS 3.4 J)  </summary>
    /// <remarks> Поддерживает SOP Class UID "1.2.840.10008.1.20.1" </remarks>
    public class DicomCommitmentRequestServer : IDicomMessageProcessor
    {
        #region Ctor

        /// <summary> Создает экземпляр сервера </summary>
        public DicomCommitmentRequestServer(string aeTitle)
        {
            // A null title is rejected because it is later used to build the peer end point.
            if (aeTitle == null)
                throw new ArgumentNullException("aeTitle");
            _aeTitle = aeTitle;
        }

        /// <summary> Создает экземпляр сервера </summary>
        public DicomCommitmentRequestServer(string aeTitle, Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, ResponseStatus> requestPreProcessor, Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, StorageCommitmentReport> requestProcessor, Action<DicomCommitmentServerRequestContext, ResponseStatus> responseProcessor)
            : this(aeTitle)
        {
            // Each handler may be null. A null pre-processor means success is sent, and a null
            // processor means no report is sent.
            _requestPreProcessor = requestPreProcessor;
            _requestProcessor = requestProcessor;
            _responseProcessor = responseProcessor;
        }

        #endregion

        private string _aeTitle;
        private Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, ResponseStatus> _requestPreProcessor;
        private Func<StorageCommitmentRequest, DicomCommitmentServerRequestContext, StorageCommitmentReport> _requestProcessor;
        private Action<DicomCommitmentServerRequestContext, ResponseStatus> _responseProcessor;

        #region Реализация интерфейса IDicomMessageProcessor

        /// <summary> Обработчик сообщения, полученного через DICOM протокол </summary>
        /// <param name="dimseConnector"> Интерфейс для общения с клиентом, отправившим это сообщение </param>
        /// <param name="context"> Категория обслуженного сообщения </param>
        /// <param name="command"> Команда DICOM, ассоциированная с полученным сообщением </param>
        /// <param name="dataStream"> Поток данных, ассоциированный с полученным сообщением. </param>
        /// <returns> Возвращает "true" для продолжения сессии, "false" для прерывания (закрытия) DICOM сессии. </returns>
        public virtual bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
        {
            // Ожидается пакет файлов (PS 3.4 J.3.2)
            DicomNActionRqParams req = command as DicomNActionRqParams;
            // Only N-ACTION requests are processed here; any other command type throws.
            if (req == null)
                throw new ArgumentException(); 

            Log.Write(req.ToString());

            if (dimseConnector == null)
                throw new NullReferenceException();

            #region Обработка полученных данных

            // The status stays null unless the pre-processor returns one, and null is later
            // replaced with success.
            ResponseStatus responseStatus = null;
            // Получаем доп параметры
            StorageCommitmentRequest request = null;
           

            // Reading, parsing and the preview call share one failure path. On that path the
            // session is kept open and a failure N-ACTION response is sent.
            try
            {
                // Формируем DicomDataSet объект из полученного потока данных
                DicomDataSet dcmDataSet = context.ReadDataSet(dataStream);

                // Выводим DICOM данные в лог
                Log.Write(string.Format("Dicom Parameters: \r\n{0}", dcmDataSet.ToString(6, "\r\n\t\t")));

                // The stream is rewound so that it is back at the start after the data set has
                // been read from it.
                dataStream.Seek(0, SeekOrigin.Begin);

                request = DicomSerializableObject.FromDataSet<StorageCommitmentRequest>(dcmDataSet);
    
                // The preview context has Preview set to true, which lets the pre-processor check
                // the request without committing to it.
                var preProcessingContext = new DicomCommitmentServerRequestContext()
                {
                    Preview = true,
                    TransactionUID = request.TransactionUID,
                    PeerEndPoint = new DicomEndPoint(_aeTitle, (System.Net.IPEndPoint)dimseConnector.RemoteEndPoint)
                };

                // Whatever status the pre-processor returns is sent to the peer unchanged,
                // including warning and failure codes.
                if (_requestPreProcessor != null)
                    responseStatus = _requestPreProcessor(request, preProcessingContext);
            }
            catch (Exception err)
            {
                Log.WriteCritical(err);
                responseStatus = new ProcessingFailureStatus(){ErrorComment = err.ToString()};
                SendResponse(dimseConnector, req, responseStatus, context);
                return true;
            }

            #endregion

            // Если обработка файлов прошла удачно, необходимо отправить адресату ответ
            if (responseStatus == null)
                responseStatus = new SuccessStatus();
            // The N-ACTION response always goes out before the report is built. The peer therefore
            // receives its answer first and the N-EVENT-REPORT afterwards on the same association.
            SendResponse(dimseConnector, req, responseStatus, context);


            // Report processing runs even if the pre-processor returned a failure status.
            if (_requestProcessor != null)
            {
                StorageCommitmentReport report = null;
                try
                {
                    // This context has Preview set to false, which marks the real processing pass
                    // for the same transaction UID.
                    var processingContext = new DicomCommitmentServerRequestContext()
                    {
                        Preview = false,
                        TransactionUID = request.TransactionUID,
                        PeerEndPoint = new DicomEndPoint(_aeTitle, (System.Net.IPEndPoint)dimseConnector.RemoteEndPoint)
                    };

                    report = _requestProcessor(request, processingContext);

                    // A null report means nothing is sent on this association and the session
                    // continues.
                    if (report == null)
                    {
                        return true;
                    }

                    var not = new StorageCommitmentNEventReport(report);

                    // The event type inside the report decides whether it goes out as event 1 or
                    // event 2.
                    SendMessage(dimseConnector, context, not, report.ToDataSet());

                    // This blocks until the peer's N-EVENT-REPORT response arrives. The context
                    // variable is replaced with the one that came with that response.
                    var rsp = ReceiveMessage(dimseConnector, out context) as DicomNEventReportRspParams;

                    // The response handler is told how the peer answered the report, together with
                    // the non-preview context.
                    if (_responseProcessor != null)
                        _responseProcessor(processingContext, rsp.ResponseStatus);
                }
                catch (Exception err)
                {
                    // Unlike the first stage, a failure here is tagged, logged and rethrown, so it
                    // reaches the caller of this method.
                    err.SetEventUID("5d8caf0b-f940-463e-a23f-ab1f5536897d");
                    Log.WriteError(err);
                    throw err;
                }

     
            }

            return true;
        }

        /// <summary> Отправляет успешный ответ агенту </summary>
        /// <param name="dimseConnector"> Интерфейс для общения с отправителем запроса </param>
        /// <param name="rq"> Параметры DICOM запроса </param>
        /// <param name="status"> Статус, возвращаемый клиенту </param>
        /// <param name="context"> Параметры контекста сервера </param>
        public void SendResponse(IDimseConnector dimseConnector, DicomNActionRqParams rq, ResponseStatus status, PresentationContextInfo context)
        {
            // The response copies its identifiers from the request and carries the given status.
            DicomNActionRspParams command = new DicomNActionRspParams(rq, false, status);
            dimseConnector.SendMessage(context, command);
            Log.Write(command);
        }

        /// <summary>
        /// This is a protected hook that lets subclasses change how the report is sent.
        /// </summary>
        protected bool SendMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, DicomDataSet dataSet)
        {
            return dimseConnector.SendMessage(context, command, dataSet);
        }

        /// <summary>
        /// Any data set that arrives with the response is read and then discarded; only the command
        /// is returned.
        /// </summary>
        protected DicomServParams ReceiveMessage(IDimseConnector dimseConnector, out PresentationContextInfo context)
        {
            DicomDataSet dataset;
            return dimseConnector.ReceiveMessage(out context, out dataset);
        }

        public void OnLeaveSession(IDimseConnector dimseConnector)
        { }

        #endregion
    }

}
