/*
 * Holds a PDU body of unknown content: the stream constructor reads a length and keeps up to that
 * many bytes, and ToString reports how many were kept. Both public constructors pass
 * DimsePduType.ReleaseRQ as the type.
 */
using System.IO;


namespace Welsario.Dicom.Lib
{
    public class UnknownType255Pdu : DimsePdu
    {

        #region ctor ********************
        private byte[] _data;

        public UnknownType255Pdu()
            : base(DimsePduType.ReleaseRQ)
        {
        }

        public UnknownType255Pdu(Stream stream)
            : this(DimsePduType.ReleaseRQ, stream)
        {
        }

        protected UnknownType255Pdu(DimsePduType type)
            : base(type)
        {
        }

        protected UnknownType255Pdu(DimsePduType type, Stream stream)
            : base(type)
        {
            int len = ReadLen4(stream);

            // A length of zero or less leaves _data null, which ToString reports as 0.
            if (len > 0)
            {
                _data = ReadData(stream, len);
            }
        }

        private static byte[] ReadData(Stream stream, int len)
        {
            // Allocates at most 64 KiB up front and grows with the bytes received.
            byte[] chunk = new byte[System.Math.Min(len, 65536)];
            using (MemoryStream ms = new MemoryStream(chunk.Length))
            {
                int total = 0;
                while (total < len)
                {
                    int l = stream.Read(chunk, 0, System.Math.Min(chunk.Length, len - total));
                    // Unlike ReadPdvData, an early end of stream stops quietly, so the array may
                    // be shorter than len.
                    if (l <= 0)
                        break;
                    ms.Write(chunk, 0, l);
                    total += l;
                }
                return ms.ToArray();
            }
        }
        #endregion


        #region Formating ***************

        public override string ToString()
        {
            return string.Format("UnknownType255Pdu (Data len: {0})", _data != null ? _data.Length : 0);
        }
        #endregion
    }
}
