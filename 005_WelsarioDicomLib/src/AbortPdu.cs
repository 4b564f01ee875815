/*
 * Models the A-ABORT PDU. One constructor builds it from a source and a reason; another parses it
 * from a stream already positioned past the type and reserved bytes. Write emits the same fixed
 * four-byte body, and ToString turns both codes into text. Source and Reason are readonly, so a
 * parsed or built instance never changes.
 */
using System;
using System.IO;

namespace Welsario.Dicom.Lib
{
    //Pdu item type 0x07
    public class AbortPdu : DimsePdu
    {

        #region public enum *************

        public enum AbortSource : byte
        {
            User = 0x00,
            Reserved = 0x01,
            Provider = 0x02
        }
        public enum AbortReason : byte
        {
            NotSpecified = 0x00,
            UnrecognizedPdu = 0x01,
            UnexpectedPdu = 0x02,
            Reserved = 0x03,
            UnrecognizedPduParameter = 0x04,
            UnexpectedPduParameter = 0x05,
            InvalidPduParameterValue = 0x06
        }
        #endregion

        #region public fields ***********

        public readonly AbortSource Source;
        public readonly AbortReason Reason;

        #endregion
        #region ctor ********************

        public AbortPdu(AbortSource source, AbortReason reason)
            : base(DimsePduType.Abort)
        {
            Source = source;
            Reason = reason;
        }

        public AbortPdu(Stream stream)
            : base(DimsePduType.Abort)
        {
            // The body is always four bytes, so any other length field is rejected before anything
            // else is read.
            if (ReadLen4(stream) != 4)
                throw new InvalidDataException(Type);

            // The first two body bytes are reserved and discarded; Write emits zeros in their
            // place.
            stream.ReadByte();
            stream.ReadByte();
            Source = (AbortSource)(byte)stream.ReadByte();
            Reason = (AbortReason)(byte)stream.ReadByte();
        }
        #endregion
        #region public methods **********

        public override void Write(Stream stream)
        {
            // Length 4 matches the check in the stream constructor, so output from Write parses
            // back through that constructor.
            WriteHead(stream, Type, 4);
            stream.WriteByte(0x00);
            stream.WriteByte(0x00);
            stream.WriteByte((byte)Source);
            stream.WriteByte((byte)Reason);
        }
        #endregion


        #region Formating ****************

        public override string ToString()
        {
            // Reason and Source, cast to byte, index the arrays directly. Reason 0–6 and Source
            // 0–2 map to text, and any other byte throws IndexOutOfRangeException.
            return string.Format("A-ABORT PDU {0} Reason: '{1}', Source: '{2}'",
                GetType().Name,
                new string[] {"Reason not specified", "Unrecognized PDU", "Unexpected PDU", "reserved",
                        "Unrecognized PDU parameter", "Unexpected PDU parameter", "Invalid PDU parameter value"}[(byte)Reason], 
                new string[] {"DICOM UL service-user", "reserved", "DICOM UL service-provider" }[(byte)Source]);
        }

        #endregion
    }
}
