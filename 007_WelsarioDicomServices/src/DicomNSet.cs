/*
 * Models the N-SET request and response. The request names its target through Requested SOP class
 * and instance UIDs. The response reports the same two values under Affected names, copied from
 * the request. Either class can also be read from a received DicomDataSet.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomNSetRqParams : DicomServRqParams
    {
        [DicomElement(0x00000003, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string RequestedSOPClassUID;
        [DicomElement(0x00001001, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string RequestedSOPInstUID;

        public DicomNSetRqParams(int msgID, string requestedSopClassUID, string requestedSopInstUID)
            : base(CommandType.N_SET_RQ, true, msgID)
        {
            this.RequestedSOPClassUID = requestedSopClassUID;
            this.RequestedSOPInstUID = requestedSopInstUID;
        }

        public DicomNSetRqParams(DicomDataSet dataset)
            : base(dataset)
        { }

        public override string ToString()
        {
            return string.Format("N-SET-RQ Service Class. Msg ID: {2}. Requested SOP Class: {0}{1}. Requested SOP Instance: {3}",
                RequestedSOPClassUID, DicomLib.SOPClassUID.Description(RequestedSOPClassUID), MsgID, RequestedSOPInstUID);
        }
    }

    public class DicomNSetRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPInstUID;

        /// <summary>
        /// Requested UIDs become Affected UIDs here, so the response's affected fields echo exactly
        /// what the request named, including nulls.
        /// </summary>
        public DicomNSetRspParams(DicomNSetRqParams rq, int status) : base(rq, false, status)
        {
            this.AffectedSOPClassUID = rq.RequestedSOPClassUID;
            this.AffectedSOPInstUID = rq.RequestedSOPInstUID;
        }

        public DicomNSetRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        /// <summary>
        /// Only the class UID is guarded: a null one prints "(null)" without calling Description,
        /// while a null instance UID prints as empty text. Status prints in decimal, unlike the
        /// hexadecimal used by N-CREATE.
        /// </summary>
        public override string ToString()
        {
            return string.Format("N-SET-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}. Status: {4}",
                AffectedSOPClassUID, AffectedSOPClassUID != null ? DicomLib.SOPClassUID.Description(AffectedSOPClassUID) : "(null)",
                MsgID, AffectedSOPInstUID, Status);
        }
    }
}
