/*
 * RLE decoding runs the native decompressor over the input bytes into an in-memory CFILE; the
 * pointer overload then copies the decoded bytes into a caller buffer or, when that buffer is
 * null, returns only their length. The ReverseSegments flag is copied onto each decompressor
 * before it runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Welsario.Codecs {

    public partial class RleCodec : Codec {
        private bool _reverseSegments = false;

        public bool ReverseSegments {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _reverseSegments; }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                _reverseSegments = value;
            }
        }

        public unsafe byte[] Encode(IntPtr data, int dataLen) {
            byte* p = (byte*)data.ToPointer();
            return Encode(p, dataLen);
        }

        protected unsafe CFILE* Decode(byte* data, int dataLen) {
            CFILE* stream = null;
            CFILE* result = null;
            try {
                stream = CreateCFILE(data, dataLen);
                CFILE* buffer = CreateCFILE();
                CRleCodec* decompressor = null;

                decompressor = CreateRleCodec();
                decompressor->Stream = stream;
                decompressor->Buffer = buffer;
                decompressor->PictureDataPos = -1;
                decompressor->LosslessMode = 1;
                decompressor->ReverseSegments = _reverseSegments ? (byte)1 : (byte)0;

                // A failed decompression frees the buffer and throws rather than handing back
                // whatever the buffer holds.
                int res = decompressor->Decompress();
                if (res != 0) {
                    fclose_s(buffer);
                    throw new System.IO.InvalidDataException("RleCodec: can't decode.");
                }
                result = buffer;

            } finally {
                // The input CFILE is closed only when it is not flagged KeepBuffered, and this
                // runs whether or not decompression succeeded.
                if (stream != null) {
                    if (stream->KeepBuffered == 0) {
                        fclose_s(stream);
                    }
                }
            }
            return result;
        }

        protected unsafe int Decode(byte* data, int dataLen, byte* buffer, int bufferLen) {
            int result;
            CFILE* codec_stream = null;
            try {
                codec_stream = Decode(data, dataLen);
                int len = (int)codec_stream->DataSize;

                // A null buffer returns only the decoded length, so a caller can size a buffer and
                // call again, which decodes the data a second time.
                if (buffer != null) {
                    // e.g. 5000 decoded bytes with a 4096-byte buffer throws, while an equal or
                    // larger buffer receives exactly len bytes.
                    if (len > bufferLen)
                        throw new ArgumentException(string.Format("Supplied buffer to small. Buffer len : {0}. Requared : {1}.", bufferLen, len));
                    // Rewinds to offset 0 so the read starts at the first decoded byte.
                    fseek(codec_stream, 0, 0);
                    fread_s(buffer, bufferLen, 1, (uint)len, codec_stream);
                    result = len;

                } else
                    result = len;
            }
            finally {
                if (codec_stream != null) {
                    if (codec_stream->KeepBuffered == 0) {
                        fclose_s(codec_stream);
                    }
                }
            }
            return result;
        }

        public unsafe int Decode(System.IntPtr data, int dataLen, System.IntPtr buffer, int bufferLen) {
            return this.Decode((byte*)data.ToPointer(), dataLen, (byte*)buffer.ToPointer(), bufferLen);
        }
    }
}
