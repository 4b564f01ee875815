/*
 * Describes a C-CANCEL request, which carries only a message ID, and an exception that wraps such
 * a request and takes its text as the message. Unlike the other request classes here, it derives
 * from DicomServParams and declares MsgID itself.
 */
using System;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomCCancelRqParams : DicomServParams
    {
        [DicomElement(0x00000120, DicomLib.VR.US, DicomLib.ReqType.T1C)]
        public readonly int MsgID;

        public DicomCCancelRqParams(int msgID)
            : base(CommandType.C_CANCEL_RQ, false)
        {
            this.MsgID = msgID;
        }

        public DicomCCancelRqParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            return string.Format("C-CANCEL-RQ Service Class. Msg ID: {0}.", MsgID);
        }
    }

    public class DicomCCancelRqException : Exception
    {
        public readonly DicomCCancelRqParams Request;

        public DicomCCancelRqException(DicomCCancelRqParams rq)
            : base(rq.ToString())
        {
            this.Request = rq;
        }
    }
}
