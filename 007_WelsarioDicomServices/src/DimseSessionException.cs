/*
 * Defines the exceptions a DIMSE session raises when negotiation or data exchange goes wrong. Each
 * concrete type stores the PDU or SOP class UIDs that caused it and builds Message on demand from
 * that value, so the text reflects the stored object when Message is read. All derive from one
 * abstract base, so callers can catch every session failure in one handler and still reach the
 * specific PDU through the subclass property.
 */
using Welsario.Dicom.Lib;
using System;
using System.Linq;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// The constructor is protected, so only subclasses can be instantiated. No subclass passes a
    /// message to the base, which is why each one overrides Message.
    /// </summary>
    public abstract class DimseSessionException:Exception
    {
        protected DimseSessionException():base()
        {
        }
    }

    /// <summary>
    /// Отказ вызванный неполучением при согласовании CIEHO необходимого сервиса. Например отказ в случае непринятия
    /// presentation context с SOP Class MR Image Storage
    /// </summary>
    public class DimseSessionRequredServiceAbsentException : DimseSessionException
    {
        /// <summary>
        /// Holds the UIDs of the SOP classes the peer did not accept. Message turns each one into
        /// its description.
        /// </summary>
        public string[] RequaredSOPs { get; private set; }
        /// <summary>
        /// Because the parameter uses params, a call with no arguments gives an empty array, and
        /// Message then ends with an empty list.
        /// </summary>
        public DimseSessionRequredServiceAbsentException(params string[] requaredSOPs)
        {
            RequaredSOPs = requaredSOPs;
        }

        public override string Message
        {
            get
            {
                // For example, two UIDs produce their two descriptions joined by ", " after the
                // colon.
                return string.Format("Один или несколько необходимых сервисов не поддерживается сервером: {0}",
                    string.Join(", ", RequaredSOPs.Select(s => DicomLib.SOPClassUID.Description(s)).ToArray()));
            }
        }
    }

    /// <summary>
    /// Во время получения данных прочитан следующий элемент : {0}"
    /// </summary>
    public class DimseSessionDataPduExpectedException : DimseSessionException
    {
        /// <summary>
        /// Holds the PDU that was read while data was expected; its ToString output appears in
        /// Message.
        /// </summary>
        public DimsePdu PDU { get; private set; }
        public DimseSessionDataPduExpectedException(DimsePdu pdu)
        {
            PDU = pdu;
        }
        public override string Message
        {
            get
            {
                return string.Format("Во время получения данных прочитан следующий элемент : {0}", PDU);
            }
        }

    }
    /// <summary>
    /// Сервер отверг запрос на соединение по причине : {0}. Проверьте правильность параметров заданных при запросе соединения.
    /// </summary>
    public class DimseSessionRejectedByServerException : DimseSessionException
    {
        /// <summary>
        /// Holds the association rejection PDU from the server, which is formatted into Message.
        /// </summary>
        public AssociateRJPdu PDU { get; private set; }
        public DimseSessionRejectedByServerException(AssociateRJPdu pdu)
        {
            PDU = pdu;
        }

        public override string Message
        {
            get
            {
                return string.Format("Сервер отверг запрос на установление сессии. Проверьте правильность параметров заданных при запросе сессии. : {0}", PDU);
            }
        }
    }

    /// <summary>
    /// Уведомление о одностороннем прерывании сессии сервером. : {0}
    /// </summary>
    public class DimseSessionAbortedByServerException : DimseSessionException
    {
        /// <summary>
        /// Holds the abort PDU received from the server.
        /// </summary>
        public AbortPdu PDU { get; private set; }
        public DimseSessionAbortedByServerException(AbortPdu pdu):base()
        {
            PDU = pdu;
        }
        public override string Message
        {
            get
            {
                return string.Format("Уведомление о одностороннем прерывании сессии сервером. : {0}", PDU);
            }
        }
    }

    /// <summary>
    /// Уведомление о одностороннем прерывании сессии сервером : {0}
    /// </summary>
    public class DimseSessionReleasedByServerException : DimseSessionException
    {
        /// <summary>
        /// Holds the release request PDU that the server sent during the session.
        /// </summary>
        public ReleaseRQPdu PDU { get; private set; }
        public DimseSessionReleasedByServerException(ReleaseRQPdu pdu)
            : base()
        {
            PDU = pdu;
        }
        public override string Message
        {
            get
            {
                return string.Format("Уведомление о одностороннем прерывании сессии сервером : {0}", PDU);
            }
        }
    }

    /// <summary>
    /// Получен неизвестный элемент или ошибка чтения данных : {0}
    /// </summary>
    public class DimseSessionUnexpectedPduException : DimseSessionException
    {
        /// <summary>
        /// Holds the PDU the session could not handle, formatted in Message through its ToString.
        /// </summary>
        public DimsePdu PDU { get; private set; }
        public DimseSessionUnexpectedPduException(DimsePdu pdu)
            : base()
        {
            PDU = pdu;
        }
        public override string Message
        {
            get
            {
                return string.Format("Получен неизвестный элемент или ошибка чтения данных : {0}", PDU);
            }
        }
    }
}
