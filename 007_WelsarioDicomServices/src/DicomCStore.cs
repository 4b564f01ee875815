/*
 * Models the C-STORE request and response. The request carries class and instance UIDs, a priority
 * and two optional move-originator fields, which the message-ID constructor always leaves null.
 * The response is either built from a request, copying both UIDs and taking the status, or read
 * from a received DicomDataSet.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomCStoreRqParams : DicomServRqParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPInstUID;
        [DicomElement(0x00000700, DicomLib.VR.US, DicomLib.ReqType.T1C)]
        public readonly int Priority;
        /// <summary>
        /// Both move-originator fields are optional. MoveOrigMsgID is an int? so that an absent
        /// value differs from a message ID of 0.
        /// </summary>
        [DicomElement(0x00001030, DicomLib.VR.AE, DicomLib.ReqType.None)]
        public readonly string MoveOrigTitle;
        [DicomElement(0x00001031, DicomLib.VR.US, DicomLib.ReqType.None)]
        public readonly int? MoveOrigMsgID;

        /// <summary>
        /// Priority is stored unchanged with no range check, and true is passed to the base, as the
        /// C-FIND, C-GET and C-MOVE requests do.
        /// </summary>
        public DicomCStoreRqParams(int msgID, string affectedSOPClassUID, string affectedSopInstUID, int pririty)
            : base(CommandType.C_STORE_RQ, true, msgID)
        {
            this.AffectedSOPClassUID = affectedSOPClassUID;
            this.AffectedSOPInstUID = affectedSopInstUID;
            this.Priority = pririty;
            this.MoveOrigTitle = null;
            this.MoveOrigMsgID = null;
        }

        public DicomCStoreRqParams(DicomDataSet dataset)
            : base(dataset)
        { }

        public override string ToString()
        {
            return string.Format("C-CTORE-RQ Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}.",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), this.MsgID, this.AffectedSOPInstUID);
        }
    }

    public class DicomCStoreRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPInstUID;

        public enum ResponseStatusEnum
        {
            Success = 0,
            RefusedOutOfResources = 0xA700,
            RefusedDataSetNotMatch = 0xA900,
            RefusedCantUnderstand = 0xC000
        }

        /// <summary>
        /// The response always passes false as the base's second argument, whatever the status.
        /// </summary>
        public DicomCStoreRspParams(DicomCStoreRqParams rq, ResponseStatusEnum status) : base(rq, false, (int)status)
        {
            AffectedSOPClassUID = rq.AffectedSOPClassUID;
            AffectedSOPInstUID = rq.AffectedSOPInstUID;
        }

        public DicomCStoreRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        /// <summary>
        /// Only four codes are named. Any other status still casts, and ToString prints it as a
        /// decimal number, so 0xB000 would print as 45056.
        /// </summary>
        public ResponseStatusEnum ResponseStatus
        {
            get { return (ResponseStatusEnum)Status; }
        }

        public override string ToString()
        {
            return string.Format("C-CTORE-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}. Status: {4}",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, AffectedSOPInstUID, ResponseStatus.ToString());
        }
    }
}
