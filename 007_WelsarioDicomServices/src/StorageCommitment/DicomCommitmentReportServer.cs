using System;
using System.IO;
using System.Xml.Serialization;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;
using Welsario.Dicom.Services.ServerBase;
using Welsario.EntLib.Logging;
using Welsario.Framework;

namespace Welsario.Dicom.Services.StorageCommitment
{
    /// <summary> Сервер приема извещений от SCP (SCU) </summary>
    /// <remarks> Поддерживает SOP Class UID "1.2.840.10008.1.20.1" </remarks>
    public class DicomCommitmentReportServer : IDicomMessageProcessor
    {
        #region Ctor

        /// <summary> Создает экземпляр сервера </summary>
        public DicomCommitmentReportServer(string aeTitle)
        {
            // A null title is rejected here so every later step can rely on it being set.
            if (aeTitle == null)
                throw new ArgumentNullException("aeTitle");
            // The title is kept only as state of the instance; no member shown here reads it.
            _aeTitle = aeTitle;
        }

        /// <summary> Создает экземпляр сервера </summary>
        /// <param name="aeTitle"> AE title, идентифицирующий данное приложение </param>
        /// <param name="reportProcessor"> Обработчик полученного отчета </param>
        public DicomCommitmentReportServer(string aeTitle, Action<StorageCommitmentReport> reportProcessor)
            : this(aeTitle)
        {
            // The report handler is required in this overload, and every received report is passed
            // to it.
            if (reportProcessor == null)
                throw new ArgumentNullException("reportProcessor");
            _reportProcessor = reportProcessor;
        }

        #endregion

        private string _aeTitle;
        private Action<StorageCommitmentReport> _reportProcessor;

        #region Реализация интерфейса IDicomMessageProcessor

        /// <summary> Обработчик сообщения, полученного через DICOM протокол </summary>
        /// <param name="dimseConnector"> Интерфейс для общения с клиентом, отправившим это сообщение </param>
        /// <param name="context"> Категория обслуженного сообщения </param>
        /// <param name="command"> Команда DICOM, ассоциированная с полученным сообщением </param>
        /// <param name="dataStream"> Поток данных, ассоциированный с полученным сообщением. </param>
        /// <returns> Возвращает "true" для продолжения сессии, "false" для прерывания (закрытия) DICOM сессии. </returns>
        public virtual bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
        {
            // Ожидается пакет файлов (PS 3.4 A.5)
            DicomNEventReportRqParams req = command as DicomNEventReportRqParams;
            // Only N-EVENT-REPORT requests are processed here; any other command type throws
            // before anything is logged.
            if (req == null)
                throw new ArgumentException();

            // The request is logged before the connector is checked, so a call with no connector
            // still leaves a trace.
            Log.Write(req.ToString());

            if (dimseConnector == null)
                throw new NullReferenceException();

            #region Обработка полученных данных

            ResponseStatus responseStatus = null;
            // Получаем доп параметры
            StorageCommitmentReport report = null;

            // Reading the data, mapping it to a report and running the handler all share one try
            // block, so any of these failures takes the same exit path.
            try
            {
                // Формируем DicomDataSet объект из полученного потока данных
                DicomDataSet dcmDataSet = context.ReadDataSet(dataStream);

                // Выводим DICOM данные в лог
                Log.Write(string.Format("Dicom Parameters: \r\n{0}", dcmDataSet.ToString(6, "\r\n\t\t")));

                // The stream is rewound after reading, which leaves it at the start for anyone who
                // reads it after this method.
                dataStream.Seek(0, SeekOrigin.Begin);

                // The event type picks the report class: 1 maps to the success report and 2 maps
                // to the failure report. Any other value throws with a fixed event UID.
                if (req.EventTypeID == 1)
                    report = DicomSerializableObject.FromDataSet<StorageCommitmentSuccessReport>(dcmDataSet);
                else if (req.EventTypeID == 2)
                    report = DicomSerializableObject.FromDataSet<StorageCommitmentFailureReport>(dcmDataSet);
                else
                    throw new Exception(string.Format("Неожиданное значение параметра DicomNEventReportRqParams.EventTypeID == {0}. Ожидалось 1 (успех) или 2 (не все объекты удачно).", req.EventTypeID))
                        .SetEventUID("95a480da-8712-466e-86a0-29ea20d405e4");

                // The handler, when one is set, runs before the response goes out, so the peer
                // receives success only after it has returned without throwing.
                if (_reportProcessor != null)
                    _reportProcessor.Invoke(report);
            }
            catch (Exception err)
            {
                // A failure is logged and the session stays open; the peer is answered with a
                // processing failure status.
                Log.WriteCritical(err);
                responseStatus = new ProcessingFailureStatus(){ErrorComment = err.ToString()};
            }

            #endregion

            // Если обработка файлов прошла удачно, необходимо отправить адресату ответ
            if (responseStatus == null)
                responseStatus = new SuccessStatus();
            // The status is success when the handler returned, and a processing failure otherwise.
            SendResponse(dimseConnector, req, responseStatus, context);
            return true;
        }

        /// <summary> Отправляет ответ агенту </summary>
        /// <param name="dimseConnector"> Интерфейс для общения с отправителем запроса </param>
        /// <param name="rq"> Параметры DICOM запроса </param>
        /// <param name="status"> Статус, возвращаемый клиенту </param>
        /// <param name="context"> Параметры контекста сервера </param>
        public void SendResponse(IDimseConnector dimseConnector, DicomNEventReportRqParams rq, ResponseStatus status, PresentationContextInfo context)
        {
            // компенсация бага сервера (iDicom), чтобы в ответе возвращался UID класса и Instance, которые принимал сервер!
            if (rq.RequestedSOPClassUID == null)
                rq = new DicomNEventReportRqParams(rq.MsgID, "1.2.840.10008.1.20.1", "1.2.840.10008.1.20.1.1", rq.EventTypeID);

            // The response is built from the request, which may be the rebuilt copy with the fixed
            // class and instance UIDs.
            DicomNEventReportRspParams command = new DicomNEventReportRspParams(rq, status);
            dimseConnector.SendMessage(context, command);
            Log.Write(command);
        }

        /// <summary>
        /// There is no per-session state, so leaving a session needs no cleanup.
        /// </summary>
        public void OnLeaveSession(IDimseConnector dimseConnector)
        {}

        #endregion
    }
}
