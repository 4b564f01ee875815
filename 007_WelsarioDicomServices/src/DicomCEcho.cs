/*
 * Defines the parameters for a C-ECHO request and its response. A request built from a message ID
 * always names the Verification SOP class. A response built from that request copies the class UID
 * and passes the int status through unchanged. Either class can instead be built from a received
 * DicomDataSet through its base constructor.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomCEchoRqParams : DicomServRqParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPClassUID;

        /// <summary>
        /// False goes into the base slot where the C-FIND, C-STORE and other requests here pass
        /// true. The class UID is fixed, so callers supply only the message ID.
        /// </summary>
        public DicomCEchoRqParams(int msgID)
            : base(CommandType.C_ECHO_RQ, false, msgID)
        {
            this.AffectedSOPClassUID = DicomLib.SOPClassUID.Verification;
        }

        public DicomCEchoRqParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            return string.Format("C-ECHO-RQ Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}.",
                                 AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID);
        }
    }

    public class DicomCEchoRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;

        public DicomCEchoRspParams(DicomCEchoRqParams rq, int status) : base(rq, false, status)
        {
            AffectedSOPClassUID = rq.AffectedSOPClassUID;
        }

        public DicomCEchoRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        public override string ToString()
        {
            // Status is printed in hexadecimal, so 0xFF00 reads FF00. The Description text is
            // appended directly after the UID with no separator.
            return string.Format("C-ECHO-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Status: {3}",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, Status.ToString("X"));
        }
    }
}
