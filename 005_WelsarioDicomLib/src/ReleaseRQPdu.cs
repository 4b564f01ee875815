/*
 * Models the A-RELEASE-RQ PDU, whose body is four reserved bytes. The stream constructor checks
 * the length and discards those bytes, and Write emits a length of 4 and four zeros. The protected
 * constructors take the PDU type so a subclass can share this layout.
 */
using System;
using System.IO;

namespace Welsario.Dicom.Lib
{
    //Pdu item type 0x05
    public class ReleaseRQPdu : DimsePdu
    {
        #region ctor ********************

        public ReleaseRQPdu()
            : base(DimsePduType.ReleaseRQ)
        {
        }

        public ReleaseRQPdu(Stream stream)
            : this(DimsePduType.ReleaseRQ, stream)
        {
        }

        protected ReleaseRQPdu(DimsePduType type)
            : base(type)
        {
        }

        protected ReleaseRQPdu(DimsePduType type, Stream stream)
            : base(type)
        {
            // Reading starts at the length field; the caller has already consumed the type and
            // reserved byte, as ReadDataPdus does.
            if (ReadLen4(stream) != 4)
                throw new InvalidDataException(Type);

            stream.ReadByte();
            stream.ReadByte();
            stream.ReadByte();
            stream.ReadByte();
        }
        #endregion

        #region public methods **********

        public override void Write(Stream stream)
        {
            WriteHead(stream, Type, 4);
            stream.WriteByte(0x00);
            stream.WriteByte(0x00);
            stream.WriteByte(0x00);
            stream.WriteByte(0x00);
        }

        #endregion

        #region Formating ***************

        public override string ToString()
        {
            return "A-RELEASE-RQ";
        }
        #endregion

    }
}
