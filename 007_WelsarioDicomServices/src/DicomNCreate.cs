/*
 * Models the N-CREATE request and response. The request's instance UID is marked ReqType.None,
 * unlike its class UID, so it may be left null. The response copies both UIDs from the request and
 * takes the status as a plain int rather than an enum.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomNCreateRqParams : DicomServRqParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPInstUID;

        /// <summary>
        /// True goes to the base, as the C-STORE and N-SET requests do.
        /// </summary>
        public DicomNCreateRqParams(int msgID, string affectedSOPClassUID, string affectedSopInstUID)
            : base(CommandType.N_CREATE_RQ, true, msgID)
        {
            this.AffectedSOPClassUID = affectedSOPClassUID;
            this.AffectedSOPInstUID = affectedSopInstUID;
        }

        public DicomNCreateRqParams(DicomDataSet dataset)
            : base(dataset)
        { }

        public override string ToString()
        {
            return string.Format("N-CREATE-RQ Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, AffectedSOPInstUID);
        }
    }

    public class DicomNCreateRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00001000, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPInstUID;

        /// <summary>
        /// Any int is accepted as the status, and false is passed to the base regardless of its
        /// value.
        /// </summary>
        public DicomNCreateRspParams(DicomNCreateRqParams rq, int status) : base(rq, false, status)
        {
            this.AffectedSOPClassUID = rq.AffectedSOPClassUID;
            this.AffectedSOPInstUID = rq.AffectedSOPInstUID;
        }

        public DicomNCreateRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        /// <summary>
        /// Status prints in hexadecimal, and a null instance UID leaves an empty gap after
        /// "Affected SOP Instance:".
        /// </summary>
        public override string ToString()
        {
            return string.Format("N-CREATE-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Affected SOP Instance: {3}. Status: {4}",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, AffectedSOPInstUID, Status.ToString("X"));
        }
    }
}
