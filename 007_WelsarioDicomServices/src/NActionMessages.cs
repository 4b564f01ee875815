/*
 * Defines the DIMSE command parameters for the N-ACTION, N-EVENT-REPORT and N-DELETE request and
 * response pairs. Each field's DicomElement attribute declares its command-group tag, value
 * representation and requirement type. Requests are built either from explicit values or from a
 * received DicomDataSet. Responses are built either from the matching request, copying its
 * requested SOP class and instance UIDs into the affected UID fields, or from a received dataset.
 * ToString gives one-line log text for each message.
 */
using System;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.DimseResponseStatuses;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Only the value constructors assign the readonly fields here. The DicomDataSet constructor
    /// assigns nothing itself, so the field values then depend entirely on the base constructor.
    /// </summary>
    public class DicomNActionRqParams : DicomServRqParams
    {
        [DicomElement(0x00000003, DicomLib.VR.UI, DicomLib.ReqType.M)]
        public readonly string RequestedSOPClassUID;
        
        [DicomElement(0x00001001, DicomLib.VR.UI, DicomLib.ReqType.M)]
        public readonly string RequestedSOPInstUID;
        
        /// <summary>
        /// Non-nullable, unlike the int? in DicomNActionRspParams, so a request built from values
        /// always has an action type.
        /// </summary>
        [DicomElement(0x00001008, DicomLib.VR.US, DicomLib.ReqType.M)]
        public readonly int ActionTypeID;

        /// <summary>
        /// hasDataSet goes to the base together with CommandType.N_ACTION_RQ. The four-argument
        /// overload below fixes it to false.
        /// </summary>
        public DicomNActionRqParams(int msgID, bool hasDataSet, string requestedSopClassUID, string requestedSopInstUID, int actionTypeID)
            : base(CommandType.N_ACTION_RQ, hasDataSet, msgID)
        {
            this.RequestedSOPClassUID = requestedSopClassUID;
            this.RequestedSOPInstUID = requestedSopInstUID;
            this.ActionTypeID = actionTypeID;            
        }

        public DicomNActionRqParams(int msgID, string requestedSopClassUID, string requestedSopInstUID, int actionTypeID)
            : this(msgID, false, requestedSopClassUID, requestedSopInstUID, actionTypeID)
        {
        }

        public DicomNActionRqParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            // The placeholders are numbered out of order: {2} is MsgID, and {1} is the SOP class
            // description, printed directly after the UID with no separator. For example, MsgID 7
            // and ActionTypeID 1 give "...Msg ID: 7. Requested SOP Class: <uid><description>. ...
            // Action Type ID: 1".
            return string.Format("N-ACTION-RQ Service Class. Msg ID: {2}. Requested SOP Class: {0}{1}. Requested SOP Instance: {3}. Action Type ID: {4}", 
                this.RequestedSOPClassUID, DicomLib.SOPClassUID.Description(this.RequestedSOPClassUID), this.MsgID,
                this.RequestedSOPInstUID, this.ActionTypeID);
        }
    }

    public class DicomNActionRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.R)]
        public readonly string AffectedSOPClassUID;

        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.R)]
        public readonly string AffectedSOPInstUID;
        
        /// <summary>
        /// Nullable here. A response built from a request always takes the request's non-null int.
        /// </summary>
        [DicomElement(0x00001008, DicomLib.VR.US, DicomLib.ReqType.R)]
        public readonly int? ActionTypeID;

        /// <summary>
        /// Both status forms (raw int here, ResponseStatus below) copy the request's class UID,
        /// instance UID and action type, so the response echoes exactly what was requested.
        /// </summary>
        public DicomNActionRspParams(DicomNActionRqParams rq, bool hasDataSet, int status)
            : base(rq, hasDataSet, status)
        {
            this.AffectedSOPClassUID = rq.RequestedSOPClassUID;
            this.AffectedSOPInstUID = rq.RequestedSOPInstUID;
            this.ActionTypeID = rq.ActionTypeID;
        }

        /// <summary>
        /// Shorthand for a response without a dataset.
        /// </summary>
        public DicomNActionRspParams(DicomNActionRqParams rq, int status)
            : this(rq, false, status)
        {
        }

        public DicomNActionRspParams(DicomNActionRqParams rq, bool hasDataSet, ResponseStatus status)
            : base(rq, hasDataSet, status)
        {
            this.AffectedSOPClassUID = rq.RequestedSOPClassUID;
            this.AffectedSOPInstUID = rq.RequestedSOPInstUID;
            this.ActionTypeID = rq.ActionTypeID;
        }        

        public DicomNActionRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            // Only a null AffectedSOPClassUID is guarded, printing (null) instead of looking up a
            // description. Other null values, such as the instance UID or ActionTypeID, are
            // formatted by string.Format as empty text.
            return string.Format("N-ACTION-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}. Action Type ID: {4}. Status: {5}",
                this.AffectedSOPClassUID, (this.AffectedSOPClassUID != null) ? DicomLib.SOPClassUID.Description(this.AffectedSOPClassUID) : "(null)", this.MsgID,
                this.AffectedSOPInstUID, this.ActionTypeID, this.Status);                
        }
    }

    public class DicomNEventReportRqParams : DicomServRqParams
    {
        [DicomElement(0x00000003, DicomLib.VR.UI, DicomLib.ReqType.M)]
        public readonly string RequestedSOPClassUID;

        [DicomElement(0x00001001, DicomLib.VR.UI, DicomLib.ReqType.M)]
        public readonly string RequestedSOPInstUID;

        [DicomElement(0x00001002, DicomLib.VR.US, DicomLib.ReqType.R)]
        public readonly int? EventTypeID;
        
        /// <summary>
        /// Always passes hasDataSet true to the base, so every N-EVENT-REPORT request built from
        /// values announces a following dataset. eventTypeID may be null.
        /// </summary>
        public DicomNEventReportRqParams(int msgID, string requestedSopClassUID, string requestedSopInstUID, int? eventTypeID)
            : base(CommandType.N_EVENT_REPORT_RQ, true, msgID)
        {
            this.RequestedSOPClassUID = requestedSopClassUID;
            this.RequestedSOPInstUID = requestedSopInstUID;
            this.EventTypeID = eventTypeID;
        }

        public DicomNEventReportRqParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            // The event type is not printed. Only the message ID, the class UID with its
            // description, and the instance UID appear.
            return string.Format("N-EVENT-REPORT-RQ Service Class. Msg ID: {2}. Requested SOP Class: {0}{1}. Requested SOP Instance: {3}", 
                this.RequestedSOPClassUID, DicomLib.SOPClassUID.Description(this.RequestedSOPClassUID), this.MsgID,                
                this.RequestedSOPInstUID);
        }
    }

    public class DicomNEventReportRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.R)]
        public readonly string AffectedSOPClassUID;

        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.R)]
        public readonly string AffectedSOPInstUID;

        /// <summary>
        /// Both status forms pass hasDataSet false and copy the request's two UIDs. They differ
        /// only in the status type.
        /// </summary>
        public DicomNEventReportRspParams(DicomNEventReportRqParams rq, int status)
            : base(rq, false, status)
        {
            this.AffectedSOPClassUID = rq.RequestedSOPClassUID;
            this.AffectedSOPInstUID = rq.RequestedSOPInstUID;
        }

        public DicomNEventReportRspParams(DicomNEventReportRqParams rq, ResponseStatus status)
            : base(rq, false, status)
        {
            this.AffectedSOPClassUID = rq.RequestedSOPClassUID;
            this.AffectedSOPInstUID = rq.RequestedSOPInstUID;
        }
        
        public DicomNEventReportRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            return string.Format("N-EVENT-REPORT-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}. Status: {4}",
                this.AffectedSOPClassUID, (this.AffectedSOPClassUID != null) ? DicomLib.SOPClassUID.Description(this.AffectedSOPClassUID) : "(null)", this.MsgID,
                this.AffectedSOPInstUID, this.Status);                
        }
    }

    public class DicomNDeleteRqParams : DicomServRqParams
    {
        [DicomElement(0x00000003, DicomLib.VR.UI, DicomLib.ReqType.M)]
        public readonly string RequestedSOPClassUID;
        
        [DicomElement(0x00001001, DicomLib.VR.UI, DicomLib.ReqType.M)]
        public readonly string RequestedSOPInstUID;

        /// <summary>
        /// N-DELETE carries no dataset in either direction: this constructor and the response's
        /// constructor both pass false.
        /// </summary>
        public DicomNDeleteRqParams(int msgID, string requestedSopClassUID, string requestedSopInstUID)
            : base(CommandType.N_DELETE_RQ, false, msgID)
        {
            this.RequestedSOPClassUID = requestedSopClassUID;
            this.RequestedSOPInstUID = requestedSopInstUID;            
        }

        public DicomNDeleteRqParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            return string.Format("N-DELETE-RQ Service Class. Msg ID: {2}. Requested SOP Class: {0}{1}. Requested SOP Instance: {3}.", 
                this.RequestedSOPClassUID, DicomLib.SOPClassUID.Description(this.RequestedSOPClassUID), this.MsgID,                
                this.RequestedSOPInstUID);
        }
    }

    public class DicomNDeleteRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.R)]
        public readonly string AffectedSOPClassUID;

        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.R)]
        public readonly string AffectedSOPInstUID;        

        public DicomNDeleteRspParams(DicomNDeleteRqParams rq, int status)
            : base(rq, false, status)
        {
            this.AffectedSOPClassUID = rq.RequestedSOPClassUID;
            this.AffectedSOPInstUID = rq.RequestedSOPInstUID;
        }

        public DicomNDeleteRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            return string.Format("N-DELETE-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}.  Status: {4}",
                this.AffectedSOPClassUID, (this.AffectedSOPClassUID != null) ? DicomLib.SOPClassUID.Description(this.AffectedSOPClassUID) : "(null)", this.MsgID,
                this.AffectedSOPInstUID, this.Status);
        }
    }
}
