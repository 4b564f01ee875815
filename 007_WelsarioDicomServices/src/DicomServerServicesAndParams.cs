/*
 * Models DICOM command-set parameters as objects whose DicomElement-marked fields map to tags of a
 * DicomDataSet. DicomServParams holds the command field and data-set type, converts to and from
 * datasets and streams through DicomElementAttribute, and FromDataSet reads tag 0x00000100 to
 * build the matching request or response subclass. DicomServRqParams adds the request message ID.
 * DicomServRspParams adds the responded-to message ID plus a ResponseStatus that is handled before
 * its own fields in both directions. Validation gathers errors from the overridable
 * GetValidationErrors and from the obsolete TryValidate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welsario.Dicom.Lib;
using System.Linq;
using System.Xml.Serialization;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Thrown by FromDataSet when the command field value has no matching parameters class.
    /// </summary>
    [Serializable]
    public class DicomServicesException : Exception
    {
        public DicomServicesException(string message)
            : base(message)
        {
        }
    }

    #region Message parameters

    /// <summary>
    /// Base for command parameters; each DicomElement attribute gives the tag, value representation
    /// and requirement used when DicomElementAttribute converts the field.
    /// </summary>
    [Serializable]
    public class DicomServParams
    {
        /// <summary>
        /// Each response code is its request code with bit 0x8000 set, which the response
        /// constructors rely on when deriving the response command.
        /// </summary>
        public enum CommandType
        {
            C_STORE_RQ = 0x0001,
            C_STORE_RSP = 0x8001, //0x8000 | 0x0001
            C_GET_RQ = 0x0010,
            C_GET_RSP = 0x8010,
            C_FIND_RQ = 0x0020,
            C_FIND_RSP = 0x8020,
            C_MOVE_RQ = 0x0021,
            C_MOVE_RSP = 0x8021,
            C_ECHO_RQ = 0x0030,
            C_ECHO_RSP = 0x8030,
            N_EVENT_REPORT_RQ = 0x0100,
            N_EVENT_REPORT_RSP = 0x8100,
            N_GET_RQ = 0x0110,
            N_GET_RSP = 0x8110,
            N_SET_RQ = 0x0120,
            N_SET_RSP = 0x8120,
            N_ACTION_RQ = 0x0130,
            N_ACTION_RSP = 0x8130,
            N_CREATE_RQ = 0x0140,
            N_CREATE_RSP = 0x8140,
            N_DELETE_RQ = 0x0150,
            N_DELETE_RSP = 0x8150,
            C_CANCEL_RQ = 0x0FFF
        }

        [DicomElement(0x00000100, DicomLib.VR.US, DicomLib.ReqType.Mandatory)]
        public readonly int CommandField;

        /// <summary>
        /// 0x0101 marks a message with no data set; the constructor writes 0x0102 when a data set
        /// follows.
        /// </summary>
        [DicomElement(0x00000800, DicomLib.VR.US, DicomLib.ReqType.Mandatory)]
        public readonly int DataSetType;

        /// <summary>
        /// Builds parameters for an outgoing message, storing the command as its integer code.
        /// </summary>
        public DicomServParams(CommandType commandType, bool hasDataSet)
        {
            CommandField = (int)commandType;
            DataSetType = hasDataSet ? 0x0102 : 0x0101;
        }

        /// <summary>
        /// Fills the fields from a parsed command set; a failed attribute mapping throws a plain
        /// Exception.
        /// </summary>
        public DicomServParams(DicomDataSet dataset)
        {
            if (!SetFromDicomElements(dataset))
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Reads one data set from the stream with a DicomReader, which is disposed afterwards, and
        /// maps it as the dataset constructor does.
        /// </summary>
        public DicomServParams(Stream stream)
        {
            using (DicomReader reader = new DicomReader(stream))
            {
                DicomDataSet dataset = reader.ReadDataSet();
                if (!SetFromDicomElements(dataset))
                {
                    throw new Exception();
                }
            }
        }

        public bool HasDataSet
        {
            // Any value other than 0x0101 counts as present, so 0x0102 or any unexpected value
            // both give true.
            get { return DataSetType != 0x0101; }
        }

        public void Write(Stream stream)
        {
            // Builds a fresh dataset from the fields; a failed mapping throws before writer.Write
            // is called.
            using (DicomWriter writer = new DicomWriter(stream))
            {
                DicomDataSet dataset = new DicomDataSet();
                if (!GetDicomElements(dataset))
                {
                    throw new Exception();
                }
                writer.Write(dataset);
            }
        }

        /// <summary>
        /// Создаёт DICOM-дерево
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public virtual bool GetDicomElements(DicomDataSet dataset)
        {
            // The result reports whether the mapping succeeded; overrides can add further elements
            // to the same dataset.
            return DicomElementAttribute.UpdateDataSet(dataset, this);
        }

        /// <summary>
        /// Устанавливает слжебные параметры из тэгов
        /// </summary>
        /// <param name="dataset"></param>
        public virtual bool SetFromDicomElements(DicomDataSet dataset)
        {
            // Overrides can read extra elements before delegating here, as the response class does
            // with its status.
            return DicomElementAttribute.SetFromDicomElements(dataset, this);
        }

        /// <summary>
        /// Picks the concrete class from the Command Field, and that subclass's constructor then
        /// maps the whole dataset. A missing tag raises DicomException; a code with no case,
        /// including one outside the enum, raises DicomServicesException.
        /// </summary>
        public static DicomServParams FromDataSet(DicomDataSet dataset)
        {
            DicomElement cf = dataset.FindItem(0x00000100);
            if (cf == null)
            {
                throw new DicomException(DicomExceptionType.RequaredTagAbsent, String.Format("Command Field tag (0000,0100)."));
            }
            CommandType cw_value = (CommandType)((int)cf.Data);
            // Example: a Command Field of 0x8001 selects DicomCStoreRspParams.
            switch (cw_value)
            {
                case CommandType.C_STORE_RQ: return new DicomCStoreRqParams(dataset);
                case CommandType.C_STORE_RSP: return new DicomCStoreRspParams(dataset);
                case CommandType.C_GET_RQ: return new DicomCGetRqParams(dataset);
                case CommandType.C_GET_RSP: return new DicomCGetRspParams(dataset);
                case CommandType.C_FIND_RQ: return new DicomCFindRqParams(dataset);
                case CommandType.C_FIND_RSP: return new DicomCFindRspParams(dataset);
                case CommandType.C_MOVE_RQ: return new DicomCMoveRqParams(dataset);
                case CommandType.C_MOVE_RSP: return new DicomCMoveRspParams(dataset);
                case CommandType.C_ECHO_RQ: return new DicomCEchoRqParams(dataset);
                case CommandType.C_ECHO_RSP: return new DicomCEchoRspParams(dataset);
                case CommandType.N_EVENT_REPORT_RQ: return new DicomNEventReportRqParams(dataset);
                case CommandType.N_EVENT_REPORT_RSP: return new DicomNEventReportRspParams(dataset);
                case CommandType.N_SET_RQ: return new DicomNSetRqParams(dataset);
                case CommandType.N_SET_RSP: return new DicomNSetRspParams(dataset);
                case CommandType.N_ACTION_RQ: return new DicomNActionRqParams(dataset);
                case CommandType.N_ACTION_RSP: return new DicomNActionRspParams(dataset);
                case CommandType.N_CREATE_RQ: return new DicomNCreateRqParams(dataset);
                case CommandType.N_CREATE_RSP: return new DicomNCreateRspParams(dataset);
                case CommandType.N_DELETE_RQ: return new DicomNDeleteRqParams(dataset);
                case CommandType.N_DELETE_RSP: return new DicomNDeleteRspParams(dataset);
                case CommandType.C_CANCEL_RQ: return new DicomCCancelRqParams(dataset);
                default: throw new DicomServicesException(string.Format("Unsupported messsage type '{0}'", cw_value.ToString()));
            }
        }

        /// <summary>
        /// Возвращает ошибку, возникшую при проверке объекта, либо null, если ошибки нет.
        /// </summary>
        /// <returns></returns>
        [Obsolete("")]
        public virtual Exception TryValidate()
        {
            // The base object reports no error; only overrides supply one.
            return null;
        }

        public virtual IEnumerable<Exception> GetValidationErrors()
        {
            // Empty by default so overrides can concatenate their own errors onto the base result.
            return new Exception[] { };
        }

        /// <summary>
        /// Проверяет объект, выбрасывая исключение в случае ошибки
        /// </summary>
        /// <returns></returns>
        public void Validate()
        {
            // Both hooks are consulted, so errors from either are reported together in one
            // AggregateException.
            IEnumerable<Exception> errors = GetValidationErrors();
            Exception error = TryValidate();
            if (error != null)
            {
                errors = errors.Concat(new[] { error });
            }
            if (errors.Any())
            {
                throw new AggregateException(
                    string.Format("Ошибка при проверке объекта '{0}'", GetType()),
                    errors);
            }
        }

        /// <summary>
        /// Проверяет объект
        /// </summary>
        /// <returns></returns>
        public bool Valid()
        {
            // Consults only TryValidate, so errors supplied through GetValidationErrors do not
            // make this return false.
            return TryValidate() == null;
        }
    }

    /// <summary>
    /// Request parameters, adding the message ID under tag 0x00000110.
    /// </summary>
    [Serializable]
    public class DicomServRqParams : DicomServParams
    {
        [DicomElement(0x00000110, DicomLib.VR.US, DicomLib.ReqType.Mandatory)]
        public readonly int MsgID;

        public DicomServRqParams(CommandType commandType, bool hasDataSet, int msgID)
            : base(commandType, hasDataSet)
        {
            MsgID = msgID;
        }

        public DicomServRqParams(DicomDataSet dataset)
            : base(dataset)
        {
        }
    }

    /// <summary>
    /// Response parameters: MsgID under tag 0x00000120 carries the request's message ID, and
    /// ResponseStatus supplies the status elements.
    /// </summary>
    [Serializable]
    public class DicomServRspParams : DicomServParams
    {
        [DicomElement(0x00000120, DicomLib.VR.US, DicomLib.ReqType.Mandatory)]
        public readonly int MsgID;

        /// <summary>
        /// Must be set before Status or any of the Has...Status checks are used, since they all
        /// read through it.
        /// </summary>
        public DimseResponseStatuses.ResponseStatus ResponseStatus { get; set; }

        public int Status
        {
            get
            {
                return ResponseStatus.Status;
            }
        }

        /// <summary>
        /// Sets bit 0x8000 on the request's command field; for example C_FIND_RQ 0x0020 becomes
        /// 0x8020, C_FIND_RSP. The raw integer status is wrapped in a new ResponseStatus.
        /// </summary>
        [Obsolete("Use DicomServRspParams(DicomServRqParams rq, bool hasDataSet, DimseResponseStatuses.ResponseStatus status)",
        false)]
        public DicomServRspParams(DicomServRqParams rq, bool hasDataSet, int status)
            : base((CommandType)(rq.CommandField | 0x8000), hasDataSet)
        {
            ResponseStatus = new DimseResponseStatuses.ResponseStatus(status);
            MsgID = rq.MsgID;
        }

        /// <summary>
        /// Same command derivation as the obsolete overload, but keeps the caller's status object
        /// as given.
        /// </summary>
        public DicomServRspParams(DicomServRqParams rq, bool hasDataSet, DimseResponseStatuses.ResponseStatus status)
            : base((CommandType)(rq.CommandField | 0x8000), hasDataSet)
        {
            this.ResponseStatus = status;
            MsgID = rq.MsgID;
        }

        public DicomServRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public bool HasFailureStatus
        {
            get
            {
                // The top hex digit decides, besides processing failure 0x0110 and resource
                // limitation 0x0213. Example: 0xA700 / 0x1000 = 0xA, which counts as a failure.
                int subStatus = Status / 0x1000;
                return subStatus == 0xA || subStatus == 0xC || Status == 0x110 || Status == 0x213;
            }
        }

        public bool HasWarningStatus
        {
            get
            {
                // Warnings are any 0xBxxx code, or any 0xFFxx code with a nonzero low byte; for
                // example 0xFF01 counts as a warning and 0xFF00 does not.
                return (Status & 0xF000) == 0xB000 || ((Status & 0xFF00) == 0xFF00 && (Status & 0xFF) != 0);
            }
        }

        public bool HasSuccessStatus
        {
            get
            {
                // Only exactly zero counts as success.
                return Status == 0;
            }
        }

        public bool HasCancelStatus
        {
            get
            {
                return Status == 0xfe00;
            }
        }

        /// <summary>
        /// Status elements are written first, then this object's own fields. A null status is
        /// skipped, not treated as failure, and a failed status mapping returns before the own
        /// fields are written.
        /// </summary>
        public override bool GetDicomElements(DicomDataSet dataset)
        {
            if (ResponseStatus != null && !DicomElementAttribute.UpdateDataSet(dataset, ResponseStatus))
            {
                return false;
            }
            return DicomElementAttribute.UpdateDataSet(dataset, this);
        }

        public override bool SetFromDicomElements(DicomDataSet dataset)
        {
            // The status is parsed and stored before the base mapping runs, so it is set even if
            // that mapping then reports failure.
            DimseResponseStatuses.ResponseStatus responseStatus =
            DimseResponseStatuses.ResponseStatus.FromDataSet(dataset);
            ResponseStatus = responseStatus;
            return base.SetFromDicomElements(dataset);
        }

        public override IEnumerable<Exception> GetValidationErrors()
        {
            var errors = base.GetValidationErrors();
            // Adds an error when no status is set, so Validate rejects a response built without
            // one.
            if (ResponseStatus == null)
            {
                errors = errors.Concat(new[] { new Exception("Не задано свойство статуса сообщения (ResponseStatus)") });
            }
            return errors;
        }
    }
    #endregion
}
