/*
 * Models the A-RELEASE-RP PDU by reusing ReleaseRQPdu's fixed four-byte body, its reading and its
 * Write, passing the ReleaseRP type through the protected constructors; only the ToString text
 * differs.
 */
using System.IO;


namespace Welsario.Dicom.Lib
{
    //Pdu item type 0x06
    public class ReleaseRPPdu : ReleaseRQPdu
    {
        #region ctor ********************

        public ReleaseRPPdu()
            : base(DimsePduType.ReleaseRP)
        {
        }

        public ReleaseRPPdu(Stream stream)
            : base(DimsePduType.ReleaseRP, stream)
        {
        }


        #endregion

        #region Formating ***************

        public override string ToString()
        {
            return "A-RELEASE-RP";
        }
        #endregion

    }
}
