/*
 * Streams frames into an AVI file. The constructor writes the RIFF header, the hdrl list and the
 * opening of the movi list, and it remembers where the size and count placeholders sit. WriteFrame
 * turns each buffer into a bottom-up 32-bit frame, appends it as a 00db chunk and records its
 * offset and length. Dispose appends the idx1 index from those records, patches the placeholders
 * and closes the file. The calls must go in this order: construct, WriteFrame any number of times,
 * then Dispose once; WriteFrame after Dispose throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Welsario.Imaging
{
    /// <summary>
    /// Writes frames to an AVI file (RIFF, one video stream, 32-bit uncompressed DIB frames with
    /// an idx1 index). No video codec is available on this platform, so a compressed file is
    /// written uncompressed too. With a crop size, each frame is cut to its top-left part.
    /// </summary>
    public class AVIWriter : IDisposable
    {
        private readonly FileStream stream;
        private readonly BinaryWriter writer;
        private readonly Size frameSize;
        /// <summary>
        /// Key is the chunk's offset from the "movi" code, Value is the chunk's data length.
        /// </summary>
        private readonly List<KeyValuePair<int, int>> index = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Positions of four-byte fields written as 0 and patched in Dispose; moviStartPos is the
        /// base for the idx1 offsets.
        /// </summary>
        private readonly long riffSizePos, avihFramesPos, strhLengthPos, moviSizePos, moviStartPos;
        private bool disposed;

        public AVIWriter(string fileName, double frameRate, Size size, bool compress)
            : this(fileName, frameRate, size, compress, size)
        {
        }

        public AVIWriter(string fileName, double frameRate, Size size, bool compress, Size cropSize)
        {
            if (frameRate <= 0)
                throw new ArgumentOutOfRangeException("frameRate");
            // Each axis takes the smaller of size and cropSize, e.g. 640x480 cropped to 320x500
            // gives 320x480.
            frameSize = new Size(Math.Min(size.Width, cropSize.Width), Math.Min(size.Height, cropSize.Height));
            if (frameSize.Width <= 0 || frameSize.Height <= 0)
                throw new ArgumentException("Empty frame size");
            stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            writer = new BinaryWriter(stream);

            int frameBytes = frameSize.Width * frameSize.Height * 4;
            // The rate is kept over a scale of 1000, so 29.97 frames per second is stored as
            // 29970/1000.
            int rate = (int)Math.Round(frameRate * 1000);

            FourCC("RIFF"); riffSizePos = stream.Position; writer.Write(0); FourCC("AVI ");
            // The hdrl list holds 4 ("hdrl") + 8+56 (avih) + 12 (strl list header) + 8+56 (strh) +
            // 8+40 (strf) = 192 bytes.
            FourCC("LIST"); writer.Write(4 + 8 + 56 + 12 + 8 + 56 + 8 + 40); FourCC("hdrl");
            FourCC("avih"); writer.Write(56);
            // At 25 frames per second this is 40000.
            writer.Write((int)Math.Round(1000000 / frameRate)); // microseconds per frame
            writer.Write((int)(frameBytes * frameRate));
            writer.Write(0);
            writer.Write(0x10); // AVIF_HASINDEX
            // Total frame count, patched in Dispose.
            avihFramesPos = stream.Position; writer.Write(0);
            writer.Write(0);
            writer.Write(1);
            writer.Write(frameBytes);
            writer.Write(frameSize.Width);
            writer.Write(frameSize.Height);
            writer.Write(new byte[16]);

            // The strl list holds 4 + 8+56 + 8+40 = 116 bytes.
            FourCC("LIST"); writer.Write(4 + 8 + 56 + 8 + 40); FourCC("strl");
            FourCC("strh"); writer.Write(56);
            FourCC("vids"); FourCC("DIB ");
            writer.Write(0); writer.Write((short)0); writer.Write((short)0);
            writer.Write(0);
            writer.Write(1000); writer.Write(rate);
            writer.Write(0);
            // Stream length in frames, patched in Dispose.
            strhLengthPos = stream.Position; writer.Write(0);
            writer.Write(frameBytes);
            writer.Write(-1);
            writer.Write(0);
            writer.Write((short)0); writer.Write((short)0); writer.Write((short)frameSize.Width); writer.Write((short)frameSize.Height);
            FourCC("strf"); writer.Write(40);
            // The height is positive, which means bottom-up rows; that is why WriteFrame flips the
            // rows.
            writer.Write(40); writer.Write(frameSize.Width); writer.Write(frameSize.Height);
            writer.Write((short)1); writer.Write((short)32);
            writer.Write(0); writer.Write(frameBytes);
            writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);

            // A list's size counts from its type code, so moviStartPos is taken after the size
            // field.
            FourCC("LIST"); moviSizePos = stream.Position; writer.Write(0);
            moviStartPos = stream.Position; FourCC("movi");
        }

        /// <summary>
        /// Appends one frame; BGRA and BGR buffers are taken, rows written bottom-up.
        /// </summary>
        public unsafe void WriteFrame(ImageBuffer buffer)
        {
            if (disposed)
                throw new ObjectDisposedException("AVIWriter");
            int bpp = buffer.Format.BytesPerPixel;
            if (buffer.Format != PixelFormat.BGRA && buffer.Format != PixelFormat.BGR)
                throw new ArgumentException("Format not supported: " + buffer.Format);
            // Only the overlap of buffer and frame is copied; the rest of the frame stays zero,
            // with alpha 0.
            int width = Math.Min(frameSize.Width, buffer.Width);
            int height = Math.Min(frameSize.Height, buffer.Height);
            var frame = new byte[frameSize.Width * frameSize.Height * 4];
            using (buffer.GetPointerScope())
            {
                byte* source = (byte*)buffer.Pointer.ToPointer();
                for (int y = 0; y < height; y++)
                {
                    // The row start uses Pitch, which can be larger than width times bpp, and a
                    // long so the offset does not overflow.
                    byte* row = source + (long)y * buffer.Pitch;
                    // Source row y goes to frame row height-1-y; with a height of 480, y 0 lands
                    // in row 479.
                    int target = (frameSize.Height - 1 - y) * frameSize.Width * 4;
                    for (int x = 0; x < width; x++)
                    {
                        frame[target + x * 4] = row[x * bpp];
                        frame[target + x * 4 + 1] = row[x * bpp + 1];
                        frame[target + x * 4 + 2] = row[x * bpp + 2];
                        // BGR has no alpha, so those pixels are made opaque.
                        frame[target + x * 4 + 3] = bpp == 4 ? row[x * bpp + 3] : (byte)255;
                    }
                }
            }
            // The offset is taken before the chunk header, so the first frame's offset is 4, just
            // past "movi".
            index.Add(new KeyValuePair<int, int>((int)(stream.Position - moviStartPos), frame.Length));
            FourCC("00db"); writer.Write(frame.Length); writer.Write(frame);
        }

        private void FourCC(string code)
        {
            writer.Write(Encoding.ASCII.GetBytes(code));
        }

        private void Patch(long position, int value)
        {
            // Moves the stream position, so it is only used in Dispose after all data is written.
            stream.Position = position;
            writer.Write(value);
        }

        /// <summary>
        /// Writes the index and the sizes and frame counts, then closes the file.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            long moviEnd = stream.Position;
            // Each index entry is 16 bytes.
            FourCC("idx1"); writer.Write(index.Count * 16);
            foreach (var entry in index)
            {
                // The 0x10 flag marks every frame as a key frame.
                FourCC("00db"); writer.Write(0x10); writer.Write(entry.Key); writer.Write(entry.Value);
            }
            long end = stream.Position;
            // The movi size runs from the "movi" code to the end of the last frame.
            Patch(moviSizePos, (int)(moviEnd - moviStartPos));
            Patch(avihFramesPos, index.Count);
            Patch(strhLengthPos, index.Count);
            // The RIFF size leaves out the 8-byte "RIFF" code and size field.
            Patch(riffSizePos, (int)(end - 8));
            writer.Flush();
            stream.Dispose();
        }
    }
}
