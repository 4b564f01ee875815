using System;
using Welsario.Imaging;

namespace Welsario.Math.Filters
{
    /// <summary>
    /// The samples of an interleaved buffer as one float plane per component, so the filters work
    /// alike on one-byte, two-byte (signed or not) and float formats.
    /// </summary>
    internal static class FilterPlanes
    {
        /// <summary>
        /// Read and Write handle only 1-, 2- and 4-byte components, so every pair must pass this
        /// check before it is used.
        /// </summary>
        public static void CheckPair(ImageBuffer source, ImageBuffer dest)
        {
            if (source.Size != dest.Size)
                throw new ArgumentException("Size must be equal");
            if (source.Format != dest.Format)
                throw new ArgumentException("Format must be equal");
            int bytes = source.Format.BytesPerComponent;
            if (bytes != 1 && bytes != 2 && bytes != 4)
                throw new ArgumentException("Format not supported:" + source.Format.ToString());
        }

        /// <summary>
        /// Returns one array per component, each width * height long, row-major and without
        /// padding. Pitch is used only to find where each row starts.
        /// </summary>
        public static unsafe float[][] Read(ImageBuffer buffer)
        {
            PixelFormat format = buffer.Format;
            int components = format.Components, width = buffer.Width, height = buffer.Height;
            float[][] planes = new float[components][];
            for (int c = 0; c < components; c++)
                planes[c] = new float[width * height];
            byte* rows = (byte*)buffer.Pointer.ToPointer();
            for (int y = 0; y < height; y++)
            {
                // The long cast keeps y * Pitch from overflowing int on large buffers.
                byte* row = rows + (long)y * buffer.Pitch;
                for (int i = 0; i < width * components; i++)
                {
                    float v;
                    if (format.BytesPerComponent == 1) v = row[i];
                    else if (format.BytesPerComponent == 4) v = ((float*)row)[i];
                    else if (format.Signed) v = ((short*)row)[i];
                    else v = ((ushort*)row)[i];
                    // Sample i of a row is component i % components of pixel i / components. With
                    // 3 components, i = 7 is component 1 of pixel 2.
                    planes[i % components][y * width + i / components] = v;
                }
            }
            return planes;
        }

        /// <summary>
        /// Writes the planes rounded and clamped to the range of the buffer's sample type.
        /// </summary>
        public static unsafe void Write(float[][] planes, ImageBuffer buffer)
        {
            PixelFormat format = buffer.Format;
            int components = format.Components, width = buffer.Width, height = buffer.Height;
            // Unsigned one-byte clamps to 0..255, signed two-byte to -32768..32767 and unsigned
            // two-byte to 0..65535.
            float min = format.Signed ? short.MinValue : 0;
            float max = format.BytesPerComponent == 1 ? byte.MaxValue : format.Signed ? short.MaxValue : ushort.MaxValue;
            byte* rows = (byte*)buffer.Pointer.ToPointer();
            for (int y = 0; y < height; y++)
            {
                byte* row = rows + (long)y * buffer.Pitch;
                for (int i = 0; i < width * components; i++)
                {
                    float v = planes[i % components][y * width + i / components];
                    // Float samples are stored as they are, with no rounding or clamping.
                    if (format.BytesPerComponent == 4)
                    {
                        ((float*)row)[i] = v;
                        continue;
                    }
                    // Clamping before the cast stops wrapping: 300.4 gives 255 for one byte, not
                    // 44. Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
                    v = v < min ? min : v > max ? max : (float)System.Math.Round(v);
                    if (format.BytesPerComponent == 1) row[i] = (byte)v;
                    else if (format.Signed) ((short*)row)[i] = (short)v;
                    else ((ushort*)row)[i] = (ushort)v;
                }
            }
        }

        /// <summary>
        /// Alpha of a BGRA buffer is carried over, not filtered.
        /// </summary>
        public static bool IsAlpha(PixelFormat format, int component)
        {
            // Only BGRA is checked; alpha in any other coding is filtered like the rest.
            return format.ColorCoding == ColorCoding.BGRA && component == 3;
        }
    }
}
