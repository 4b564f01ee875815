/*
 * Encodes bytes as a single-segment DICOM RLE stream and supplies the in-memory file and
 * decompressor used for decoding. Encode writes a 64-byte header naming one segment at offset 64,
 * followed by PackBits repeats and literals. CFILE is a buffer with a position that either wraps
 * caller memory or owns growable storage that fclose_s frees. CRleCodec reads the segment table
 * from its Stream file, unpacks every segment and interleaves them into its Buffer file.
 * CreateRleCodec hands out one block per thread and resets it on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Welsario.Codecs {
    /// <summary>
    /// The native half of RleCodec: DICOM RLE (PS3.5 Annex G, PackBits segments behind a 64-byte
    /// header) over memory streams (CFILE).
    /// </summary>
    public partial class RleCodec {
        [ThreadStatic]
        private static IntPtr _rleCodecBlock;

        public override byte[] Encode(byte[] data) {
            unsafe {
                fixed (byte* p = data)
                    return Encode(p, data.Length);
            }
        }

        public override byte[] Decode(byte[] data) {
            unsafe {
                fixed (byte* p = data) {
                    // The first call, with no buffer, gives the length the result array is sized
                    // to; the second call fills that array.
                    int len = Decode(p, data.Length, null, 0);
                    var result = new byte[len];
                    fixed (byte* r = result)
                        Decode(p, data.Length, r, len);
                    return result;
                }
            }
        }

        public unsafe int Decode(byte[] data, IntPtr buffer, int bufferLen) {
            fixed (byte* p = data)
                return Decode(p, data.Length, (byte*)buffer.ToPointer(), bufferLen);
        }

        /// <summary>
        /// Writes the data as one segment.
        /// </summary>
        protected unsafe byte[] Encode(byte* data, int dataLen) {
            // This is only the starting capacity (header, data, dataLen/64 and 2 bytes); the
            // MemoryStream grows beyond it when needed.
            var output = new MemoryStream(64 + dataLen + dataLen / 64 + 2);
            var header = new byte[64];
            // Read as 32-bit words, byte 0 makes the segment count 1 and byte 4 puts the first
            // segment at offset 64, right after the header.
            header[0] = 1;
            header[4] = 64;
            output.Write(header, 0, header.Length);
            int i = 0;
            while (i < dataLen) {
                int run = 1;
                while (i + run < dataLen && run < 128 && data[i + run] == data[i])
                    run++;
                // Three or more equal bytes become a repeat: 7,7,7,7 gives run 4, written as 1-4 =
                // -3 (0xFD) followed by 7, and Unpack expands it back to 1-(-3) = 4 copies. Runs
                // stop at 128.
                if (run >= 3) {
                    output.WriteByte((byte)(1 - run));
                    output.WriteByte(data[i]);
                    i += run;
                    continue;
                }
                int start = i;
                int count = 0;
                // A literal stops before three equal bytes so that they are coded as a repeat, or
                // after 128 bytes; its control byte is count-1, from 0 to 127.
                while (i < dataLen && count < 128) {
                    if (i + 2 < dataLen && data[i] == data[i + 1] && data[i] == data[i + 2])
                        break;
                    i++;
                    count++;
                }
                output.WriteByte((byte)(count - 1));
                for (int k = 0; k < count; k++)
                    output.WriteByte(data[start + k]);
            }
            // Segments are padded to an even length.
            if ((output.Length & 1) != 0)
                output.WriteByte(0x80);
            return output.ToArray();
        }

        private static unsafe CFILE* CreateCFILE(byte* data, int dataLen) {
            CFILE* f = (CFILE*)Marshal.AllocHGlobal(sizeof(CFILE));
            f->Data = data;
            f->DataSize = dataLen;
            f->Capacity = dataLen;
            f->Position = 0;
            f->KeepBuffered = 0;
            f->OwnsData = 0;
            return f;
        }

        private static unsafe CFILE* CreateCFILE() {
            CFILE* f = CreateCFILE(null, 0);
            f->OwnsData = 1;
            return f;
        }

        private static unsafe void fclose_s(CFILE* stream) {
            if (stream->OwnsData != 0 && stream->Data != null)
                Marshal.FreeHGlobal((IntPtr)stream->Data);
            Marshal.FreeHGlobal((IntPtr)stream);
        }

        private static unsafe int fseek(CFILE* stream, long offset, int origin) {
            // Origin 0 counts from the start, 1 from the position, and any other value from the
            // end. A target before the start returns -1 and leaves the position unchanged, while
            // one past the end is allowed.
            long basePos = origin == 0 ? 0 : origin == 1 ? stream->Position : stream->DataSize;
            if (basePos + offset < 0)
                return -1;
            stream->Position = basePos + offset;
            return 0;
        }

        private static unsafe uint fread_s(byte* buffer, int bufferSize, uint elementSize, uint count, CFILE* stream) {
            // Copies the least of the request, bufferSize and what remains. With elementSize 4,
            // count 10 and 6 bytes left, it copies 6 bytes and returns 1 whole element.
            long bytes = Math.Min(Math.Min((long)elementSize * count, bufferSize), stream->DataSize - stream->Position);
            if (bytes <= 0)
                return 0;
            Buffer.MemoryCopy(stream->Data + stream->Position, buffer, bufferSize, bytes);
            stream->Position += bytes;
            return (uint)(bytes / elementSize);
        }

        /// <summary>
        /// One decompressor block per thread, set up afresh by each Decode.
        /// </summary>
        private static unsafe CRleCodec* CreateRleCodec() {
            if (_rleCodecBlock == IntPtr.Zero)
                _rleCodecBlock = Marshal.AllocHGlobal(sizeof(CRleCodec));
            CRleCodec* codec = (CRleCodec*)_rleCodecBlock;
            *codec = new CRleCodec();
            return codec;
        }
    }

    /// <summary>
    /// A growable in-memory file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CFILE {
        public byte* Data;
        public long DataSize;
        public long Capacity;
        public long Position;
        public byte KeepBuffered;
        public byte OwnsData;

        internal void Write(byte[] data, int count) {
            if (Position + count > Capacity) {
                // Grows to the larger of what is needed and double the capacity: from 0, writing
                // 10 bytes gives 10, then writing 5 more gives 20.
                long capacity = Math.Max(Position + count, Capacity * 2);
                Data = (byte*)(Data == null ? Marshal.AllocHGlobal((IntPtr)capacity) : Marshal.ReAllocHGlobal((IntPtr)Data, (IntPtr)capacity));
                Capacity = capacity;
            }
            Marshal.Copy(data, 0, (IntPtr)(Data + Position), count);
            Position += count;
            if (Position > DataSize)
                DataSize = Position;
        }
    }

    /// <summary>
    /// DICOM RLE decompressor: reads the segment table from Stream, unpacks each PackBits segment
    /// and writes the segments byte-interleaved to Buffer (ReverseSegments takes them last to first).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct CRleCodec {
        public CFILE* Stream;
        public CFILE* Buffer;
        public long PictureDataPos;
        public int LosslessMode;
        public byte ReverseSegments;

        public int Decompress() {
            // A negative start is treated as 0, and the 64-byte header must fit in what follows
            // it.
            long start = PictureDataPos < 0 ? 0 : PictureDataPos;
            long available = Stream->DataSize - start;
            if (available < 64)
                return -1;
            byte* src = Stream->Data + start;
            uint* header = (uint*)src;
            int count = (int)header[0];
            if (count < 1 || count > 15)
                return -1;
            var segments = new List<byte>[count];
            for (int s = 0; s < count; s++) {
                long from = header[1 + s];
                // A segment ends where the next one begins, and the last one at the end of the
                // data. Offsets are relative to the header's start.
                long to = s + 1 < count ? header[2 + s] : available;
                if (from < 64 || to > available || from > to)
                    return -1;
                segments[s] = Unpack(src + from, (int)(to - from));
            }
            // The first segment fixes the output length: longer segments are cut to it and shorter
            // ones leave zeros. With 3 segments, byte i of segment s lands at i*3+s.
            int length = segments[0].Count;
            var output = new byte[length * count];
            for (int s = 0; s < count; s++) {
                List<byte> segment = segments[ReverseSegments != 0 ? count - 1 - s : s];
                int n = Math.Min(length, segment.Count);
                for (int i = 0; i < n; i++)
                    output[i * count + s] = segment[i];
            }
            Buffer->Write(output, output.Length);
            return 0;
        }

        private static List<byte> Unpack(byte* p, int len) {
            var result = new List<byte>(len * 2);
            int i = 0;
            while (i < len) {
                int n = (sbyte)p[i++];
                if (n >= 0) {
                    for (int k = 0; k <= n && i < len; k++)
                        result.Add(p[i++]);
                } else if (n != -128 && i < len) {
                    byte v = p[i++];
                    for (int k = 0; k < 1 - n; k++)
                        result.Add(v);
                }
            }
            return result;
        }
    }
}
