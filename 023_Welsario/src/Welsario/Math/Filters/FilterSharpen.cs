/*
 * Sharpens images in two ways. FilterImage applies a fixed 3x3 kernel to float planes read out of
 * an ImageBuffer through FilterPlanes. UNSharpImage does unsharp masking directly on raw memory,
 * adding k times the difference between the source and a caller-supplied smoothed image.
 * UNSharpImage checks sizes and formats, picks a per-sample routine by format, and hands it base
 * pointers, pitches and a clamp range. The three routines differ only in sample type and clamping.
 * Colour formats are unsharpened as flat rows of bytes, so every byte, alpha included for BGRA, is
 * treated the same way.
 */
using Welsario.Imaging;
using System;

namespace Welsario.Math.Filters
{
    public class FilterSharpen
    {
        /// <summary>
        /// 3x3 sharpening: each sample becomes 5 times itself less its four neighbours (edge
        /// pixels repeated), clamped to the format's range; a flat area stays as it is.
        /// </summary>
        public static void FilterImage(ImageBuffer source, ImageBuffer dest)
        {
            FilterPlanes.CheckPair(source, dest);
            int width = source.Width, height = source.Height;
            float[][] planes = FilterPlanes.Read(source);
            // Each plane is filtered on its own into a new result array, because writing in place
            // would let already-sharpened neighbours feed later samples.
            for (int c = 0; c < planes.Length; c++)
            {
                // Alpha planes are skipped, so planes[c] keeps the values as read and Write gets
                // them back unchanged.
                if (FilterPlanes.IsAlpha(source.Format, c))
                    continue;
                float[] p = planes[c], result = new float[p.Length];
                for (int y = 0; y < height; y++)
                {
                    // Row offsets for the neighbours above and below; at the first and last row
                    // they clamp to the row itself, which repeats the edge. E.g. with height 4 and
                    // y 0, up is row 0 and down is row 1.
                    int up = System.Math.Max(y - 1, 0) * width, down = System.Math.Min(y + 1, height - 1) * width;
                    for (int x = 0; x < width; x++)
                    {
                        int left = System.Math.Max(x - 1, 0), right = System.Math.Min(x + 1, width - 1);
                        // The kernel weights sum to 1, so a flat area of 100 gives 500 - 400 =
                        // 100, while a centre of 120 among neighbours of 100 gives 600 - 400 =
                        // 200. The result may leave the sample range here; it is stored as a float
                        // and passed to Write.
                        result[y * width + x] = 5 * p[y * width + x] - p[up + x] - p[down + x] - p[y * width + left] - p[y * width + right];
                    }
                }
                planes[c] = result;
            }
            FilterPlanes.Write(planes, dest);
        }

        /// <summary>
        /// Requires source, dest and smoothedImage to share one size and source and dest to share
        /// one format, then dispatches on source.Format. smoothedImage is read with the same sample
        /// type as source. k is the gain: 0 copies source into dest, and larger values push edges
        /// further.
        /// </summary>
        public static unsafe void UNSharpImage(ImageBuffer source, ImageBuffer dest, ImageBuffer smoothedImage, float k)
        {
            if (source.Size != dest.Size)
            {
                throw new ArgumentException("Size must be equal");
            }
            if (source.Size != smoothedImage.Size)
            {
                throw new ArgumentException("Size must be equal");
            }
            PixelFormat format = dest.Format;
            if (source.Format != format)
            {
                throw new ArgumentException("Format must be equal");
            }
            // Each branch passes the clamp range of its sample type; the signed branch clamps
            // symmetrically to plus or minus 32767.
            if (source.Format == PixelFormat.Y)
            {
                UnsharpPlane8((byte*) source.Pointer.ToPointer(), source.Pitch, (byte*) dest.Pointer.ToPointer(), dest.Pitch, (byte*) smoothedImage.Pointer.ToPointer(), smoothedImage.Pitch, source.Width, source.Height, 0f, 255f, k);
            }
            else if (source.Format == PixelFormat.Y2)
            {
                UnsharpPlane16((byte*) source.Pointer.ToPointer(), source.Pitch, (byte*) dest.Pointer.ToPointer(), dest.Pitch, (byte*) smoothedImage.Pointer.ToPointer(), smoothedImage.Pitch, source.Width, source.Height, 0f, 65535f, k);
            }
            else if (source.Format == PixelFormat.sY2)
            {
                UnsharpPlaneSigned16((byte*) source.Pointer.ToPointer(), source.Pitch, (byte*) dest.Pointer.ToPointer(), dest.Pitch, (byte*) smoothedImage.Pointer.ToPointer(), smoothedImage.Pitch, source.Width, source.Height, -32767f, 32767f, k);
            }
            else if (source.Format == PixelFormat.BGR)
            {
                // BGR rows are walked as width * 3 single bytes, so each colour byte is its own
                // sample; BGRA uses width << 2, which includes the alpha byte.
                UnsharpPlane8((byte*) source.Pointer.ToPointer(), source.Pitch, (byte*) dest.Pointer.ToPointer(), dest.Pitch, (byte*) smoothedImage.Pointer.ToPointer(), smoothedImage.Pitch, source.Width * 3, source.Height, 0f, 255f, k);
            }
            else if (source.Format == PixelFormat.BGRA)
            {
                UnsharpPlane8((byte*) source.Pointer.ToPointer(), source.Pitch, (byte*) dest.Pointer.ToPointer(), dest.Pitch, (byte*) smoothedImage.Pointer.ToPointer(), smoothedImage.Pitch, source.Width << 2, source.Height, 0f, 255f, k);
            }
            else
            {
                // Any other format throws ArgumentException naming the format before anything is
                // written.
                PixelFormat unsupported = source.Format;
                throw new ArgumentException("Format not supported:" + unsupported.ToString());
            }
        }

        /// <summary>
        /// For each byte, computes value = pixel + k * (pixel - smoothed) in double precision,
        /// clamps it to [min, max] and truncates it into dest. E.g. pixel 100, smoothed 90, k 0.5
        /// gives 105; pixel 250, smoothed 200, k 1 gives 300, which is clamped to 255. Each buffer
        /// advances its own row pointer by its own pitch, so buffers with different row padding
        /// stay aligned row by row.
        /// </summary>
        private static unsafe void UnsharpPlane8(byte* source, int sourcePitch, byte* dest, int destPitch, byte* smoothed, int smoothedPitch, int width, int height, float min, float max, float k)
        {
            float value;
            byte* destPixel;
            byte* sourceRow;
            int row = 0;
            // A zero or negative height or width skips the matching do-while loop, which would
            // otherwise run at least once.
            if (0 < height)
            {
                int count;
                byte* sourcePixel;
                byte* smoothedRow;
                byte* destRow = dest;
                smoothedRow = smoothed;
                sourceRow = source;
                do
                {
                    sourcePixel = sourceRow;
                    if (0 < width)
                    {
                        destPixel = destRow;
                        // Distance from the dest row to the smoothed row, recomputed for each row
                        // because the pitches may differ; destPixel + smoothedOffset then reads
                        // the smoothed sample in the same column.
                        long smoothedOffset = smoothedRow - destRow;
                        count = width;
                        do
                        {
                            byte pixel = *sourcePixel;
                            value = (float) ((((double) (pixel - *(destPixel + smoothedOffset))) * k) + pixel);
                            if (value < min)
                            {
                                value = min;
                            }
                            if (value > max)
                            {
                                value = max;
                            }
                            *destPixel = (byte) (uint) value;
                            sourcePixel++;
                            destPixel++;
                            count--;
                        }
                        while (count != 0);
                    }
                    row++;
                    sourceRow += sourcePitch;
                    smoothedRow += smoothedPitch;
                    destRow += destPitch;
                }
                while (row < height);
            }
        }

        /// <summary>
        /// Same as UnsharpPlane8 for unsigned 16-bit samples: it steps two bytes at a time, clamps
        /// to the min and max passed in, and stores through a ushort pointer.
        /// </summary>
        private static unsafe void UnsharpPlane16(byte* source, int sourcePitch, byte* dest, int destPitch, byte* smoothed, int smoothedPitch, int width, int height, float min, float max, float k)
        {
            float value;
            byte* destPixel;
            byte* sourceRow;
            int row = 0;
            if (0 < height)
            {
                int count;
                byte* sourcePixel;
                byte* smoothedRow;
                byte* destRow = dest;
                smoothedRow = smoothed;
                sourceRow = source;
                do
                {
                    sourcePixel = sourceRow;
                    if (0 < width)
                    {
                        destPixel = destRow;
                        long smoothedOffset = smoothedRow - destRow;
                        count = width;
                        do
                        {
                            ushort pixel = *((ushort*) sourcePixel);
                            // The subtraction is done on ints after promotion, so pixel 1000 minus
                            // smoothed 1200 gives -200 instead of wrapping around.
                            value = (float) ((((double) (pixel - *((ushort*) (destPixel + smoothedOffset)))) * k) + pixel);
                            if (value < min)
                            {
                                value = min;
                            }
                            if (value > max)
                            {
                                value = max;
                            }
                            *((ushort*) destPixel) = (ushort) (uint) value;
                            sourcePixel += 2;
                            destPixel += 2;
                            count--;
                        }
                        while (count != 0);
                    }
                    row++;
                    sourceRow += sourcePitch;
                    smoothedRow += smoothedPitch;
                    destRow += destPitch;
                }
                while (row < height);
            }
        }

        /// <summary>
        /// Signed 16-bit variant; after clamping, the cast through int truncates toward zero, so
        /// 12.7 stores 12 and -12.7 stores -12.
        /// </summary>
        private static unsafe void UnsharpPlaneSigned16(byte* source, int sourcePitch, byte* dest, int destPitch, byte* smoothed, int smoothedPitch, int width, int height, float min, float max, float k)
        {
            float value;
            byte* destPixel;
            byte* sourceRow;
            int row = 0;
            if (0 < height)
            {
                int count;
                byte* sourcePixel;
                byte* smoothedRow;
                byte* destRow = dest;
                smoothedRow = smoothed;
                sourceRow = source;
                do
                {
                    sourcePixel = sourceRow;
                    if (0 < width)
                    {
                        destPixel = destRow;
                        long smoothedOffset = smoothedRow - destRow;
                        count = width;
                        do
                        {
                            short pixel = *((short*) sourcePixel);
                            value = (float) ((((double) (pixel - *((short*) (destPixel + smoothedOffset)))) * k) + pixel);
                            if (value < min)
                            {
                                value = min;
                            }
                            if (value > max)
                            {
                                value = max;
                            }
                            *((short*) destPixel) = (short) (int) value;
                            sourcePixel += 2;
                            destPixel += 2;
                            count--;
                        }
                        while (count != 0);
                    }
                    row++;
                    sourceRow += sourcePitch;
                    smoothedRow += smoothedPitch;
                    destRow += destPitch;
                }
                while (row < height);
            }
        }
    }
}
