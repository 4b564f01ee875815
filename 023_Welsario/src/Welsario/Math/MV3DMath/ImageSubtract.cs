/*
 * Provides static pixel routines over ImageBuffer data in several gray layouts, which the code
 * reads as bytes (Y), unsigned 16-bit (Y2), signed 16-bit (sY2) and 32-bit floats (YF), plus BGR
 * and BGRA input for subtraction. Each public method checks formats and sizes, takes raw pointers
 * from the buffers and hands them to a private per-format loop that steps rows by each buffer's
 * Pitch and pixels by element size. The averaging methods share a dense double accumulator with a
 * row stride of width, not pitch. The Accumulate helpers fill it and the DivideTo helpers turn it
 * back into pixels. The column fillers reduce each source row to one value and write it into a
 * chosen column of dest, one dest row per source row.
 */
using System;
using Welsario.Configuration;
using Welsario.Imaging;
using Welsario.Math;
using Welsario.Ipp6;
using Welsario.Imaging.Cpp;

namespace Welsario.Math.MV3DMath
{
    public partial class ImageSubtract
    {
        /// <summary>
        /// Marks the edge of thresholded regions. A dest pixel is set to borderValue when its
        /// square kernel window in thresholdImage holds some, but not all, values above
        /// borderThreshold. Pixels whose window is uniform keep their dest value.
        /// </summary>
        public static unsafe void DrawThresholdBorder(Imaging.ImageBuffer thresholdImage, Imaging.ImageBuffer dest, float borderValue, int borderSizeKernel, float borderThreshold)
        {
            if (thresholdImage.Format != Imaging.PixelFormat.YF)
                throw new ArgumentException("thresholdImage format must be YF");
            if (dest.Format != Imaging.PixelFormat.YF)
                throw new ArgumentException("dest format must be YF");
            if (thresholdImage.Size != dest.Size)
                throw new ArgumentException("size must be equal");
            // An odd size of at least 3 gives a window centred on the pixel. For example, 5 gives
            // half = 2 and covers x-2..x+2 and y-2..y+2.
            if (borderSizeKernel < 3)
                throw new ArgumentException("borderSizeKernel must be greater than 3");
            if (borderSizeKernel % 2 == 0)
                throw new ArgumentException("borderSizeKernel must be odd");

            int height = dest.Height;
            int width = dest.Width;
            int half = borderSizeKernel / 2;
            byte* source = (byte*)thresholdImage.Pointer.ToPointer();
            int sourcePitch = thresholdImage.Pitch;
            byte* destData = (byte*)dest.Pointer.ToPointer();
            int destPitch = dest.Pitch;
            // A count equal to this area means every pixel in the window is above the threshold,
            // so the pixel is inside a region rather than on its edge.
            int kernelArea = borderSizeKernel * borderSizeKernel;

            // The loops start and stop half pixels in from each side so the window never leaves
            // the image. The outer band of dest, half pixels wide, is never written.
            for (int y = half; y < height - half; y++)
            {
                // The row is addressed in bytes through the pitch, then cast to float and advanced
                // half elements so that it points at column half, the first processed x.
                float* destPixel = (float*)(destData + y * destPitch) + half;
                for (int x = half; x < width - half; x++)
                {
                    int count = 0;
                    for (int ky = -half; ky <= half; ky++)
                    {
                        // Each window row starts at x - half in the source row y + ky and is
                        // walked left to right through kernelSize floats.
                        float* sourcePixel = (float*)(source + (y + ky) * sourcePitch) + (x - half);
                        for (int kx = -half; kx <= half; kx++)
                        {
                            // The comparison is strict, so a value equal to borderThreshold counts
                            // as below it.
                            if (*sourcePixel > borderThreshold)
                                count++;
                            sourcePixel++;
                        }
                    }
                    // Example with kernel 3 (area 9): a count of 4 writes borderValue. A count of
                    // 0 (all at or below) or 9 (all above) leaves the pixel as it was.
                    if (count < kernelArea && count > 0)
                        *destPixel = borderValue;
                    destPixel++;
                }
            }
        }

        /// <summary>
        /// Builds one Y2 column of dest from source. For each source row it multiplies the start
        /// value 4095 by an exponential attenuation for every sample above p0, then stores the
        /// truncated result at dest[row, column].
        /// </summary>
        public static unsafe void FillColumnByRowsRentgenValues(Imaging.IImageBuffer source, Imaging.ImageBuffer dest, int column, int p0, double G, float scale)
        {
            if (dest.Format != Imaging.PixelFormat.Y2)
                throw new ArgumentException("Dest format must be Y2");
            // Each source row produces exactly one dest row, so the heights must agree. column is
            // only used as a byte offset into each dest row, so it must lie inside dest's width.
            if (source.Height != dest.Height)
                throw new ArgumentException("Source Height must be equal to Dest Width");

            if (source.Format == Imaging.PixelFormat.Y2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                // 4095 is the start value of every row's product, and scale is passed through as
                // pixMetric, so the exponent per unit of excess is -(G * scale).
                RentgenColumnY2(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height, p0, G, 4095, scale);
            }
            else if (source.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                RentgenColumnSY2(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height, p0, G, 4095, scale);
            }
            else if (source.Format == Imaging.PixelFormat.Y)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                RentgenColumnY(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height, p0, G, 4095, scale);
            }
            else
            {
                throw new ArgumentException("Invalid format:" + source.Format.ToString());
            }
        }

        /// <summary>
        /// Writes the maximum of each source row into the given column of dest, one dest row per
        /// source row. Y, Y2 and sY2 are supported; any other format throws.
        /// </summary>
        public static unsafe void FillColumnByRowsMaximums(Imaging.IImageBuffer source, Imaging.ImageBuffer dest, int column)
        {
            // Dest must share the source format because the helper stores the maximum with the
            // same element size it reads.
            if (source.Format != dest.Format)
                throw new ArgumentException("Format must be equal");

            if (source.Format == Imaging.PixelFormat.Y2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                MaxColumnY2(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height);
            }
            else if (source.Format == Imaging.PixelFormat.Y)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                MaxColumnY(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height);
            }
            else if (source.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                MaxColumnSY2(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height);
            }
            else
            {
                throw new ArgumentException("Invalid format:" + source.Format.ToString());
            }
        }

        /// <summary>
        /// Writes the minimum of each source row into the given column of dest, mirroring
        /// FillColumnByRowsMaximums with the comparison reversed.
        /// </summary>
        public static unsafe void FillColumnByRowsMinimums(Imaging.ImageBuffer source, Imaging.ImageBuffer dest, int column)
        {
            if (source.Format != dest.Format)
                throw new ArgumentException("Format must be equal");

            if (source.Format == Imaging.PixelFormat.Y2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                MinColumnY2(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height);
            }
            else if (source.Format == Imaging.PixelFormat.Y)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                MinColumnY(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height);
            }
            else if (source.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* sourceData = (byte*)source.Pointer.ToPointer();
                MinColumnSY2(sourceData, source.Pitch, destData, dest.Pitch, column, source.Width, source.Height);
            }
            else
            {
                throw new ArgumentException("Invalid format:" + source.Format.ToString());
            }
        }

        /// <summary>
        /// Clamps every pixel of a YF buffer in place to the range [min, max]. Any other format
        /// throws.
        /// </summary>
        public static unsafe void ThresholdF(Imaging.ImageBuffer buffer, float min, float max)
        {
            if (buffer.Format == Imaging.PixelFormat.YF)
            {
                byte* data = (byte*)buffer.Pointer.ToPointer();
                _ThresholdF_YF(data, buffer.Pitch, buffer.Width, buffer.Height, min, max);
            }
            else
            {
                throw new ArgumentException("Format not supported:" + buffer.Format.ToString());
            }
        }

        /// <summary>
        /// Adds the constant c to every float pixel of a YF buffer in place.
        /// </summary>
        public static unsafe void AddImageC(Imaging.ImageBuffer buffer, float c)
        {
            if (buffer.Format != Imaging.PixelFormat.YF)
                throw new Exception("format must be YF");

            int height = buffer.Height;
            int width = buffer.Width;
            int pitch = buffer.Pitch;
            // The row pointer advances by pitch, so any padding bytes past width floats in each
            // row are left untouched.
            byte* row = (byte*)buffer.Pointer.ToPointer();
            for (int y = 0; y < height; y++)
            {
                float* pixel = (float*)row;
                for (int x = 0; x < width; x++)
                {
                    *pixel = *pixel + c;
                    pixel++;
                }
                row += pitch;
            }
        }

        /// <summary>
        /// Delegates to the seven-argument MotionCalc overload with the fixed values 41 and 5 as
        /// its last two arguments.
        /// </summary>
        public static void MotionCalc(Imaging.ImageBuffer frame1, Imaging.ImageBuffer frame2, Imaging.ImageBuffer temp1, Imaging.ImageBuffer temp2, System.Drawing.PointF[] points)
        {
            MotionCalc(frame1, frame2, temp1, temp2, points, 41, 5);
        }

        /// <summary>
        /// Adds each byte pixel of source into the signed 16-bit pixel of dest at the same
        /// position, in place.
        /// </summary>
        private static unsafe void AddImageYToSY2(byte* source, int sourcePitch, byte* dest, int destPitch, int width, int height)
        {
            byte* sourceRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                byte* sourcePixel = sourceRow;
                short* destPixel = (short*)destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = (short)(*destPixel + *sourcePixel);
                    sourcePixel++;
                    destPixel++;
                }
                sourceRow += sourcePitch;
                destRow += destPitch;
            }
        }

        /// <summary>
        /// Adds unsigned 16-bit source pixels into signed 16-bit dest pixels in place. The int sum
        /// is truncated to 16 bits when stored.
        /// </summary>
        private static unsafe void AddImageY2ToSY2(byte* source, int sourcePitch, byte* dest, int destPitch, int width, int height)
        {
            byte* sourceRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                ushort* sourcePixel = (ushort*)sourceRow;
                short* destPixel = (short*)destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = (short)(*sourcePixel + *destPixel);
                    sourcePixel++;
                    destPixel++;
                }
                sourceRow += sourcePitch;
                destRow += destPitch;
            }
        }

        /// <summary>
        /// Adds signed 16-bit source pixels into signed 16-bit dest pixels in place, truncating the
        /// int sum to 16 bits.
        /// </summary>
        private static unsafe void AddImageSY2ToSY2(byte* source, int sourcePitch, byte* dest, int destPitch, int width, int height)
        {
            byte* sourceRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                short* sourcePixel = (short*)sourceRow;
                short* destPixel = (short*)destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = (short)(*sourcePixel + *destPixel);
                    sourcePixel++;
                    destPixel++;
                }
                sourceRow += sourcePitch;
                destRow += destPitch;
            }
        }

        /// <summary>
        /// Adds float source pixels into float dest pixels in place, with no clamping.
        /// </summary>
        private static unsafe void AddImageYFToYF(byte* source, int sourcePitch, byte* dest, int destPitch, int width, int height)
        {
            byte* sourceRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                float* sourcePixel = (float*)sourceRow;
                float* destPixel = (float*)destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = *sourcePixel + *destPixel;
                    sourcePixel++;
                    destPixel++;
                }
                sourceRow += sourcePitch;
                destRow += destPitch;
            }
        }

        /// <summary>
        /// Adds sourceBuff into destBuffer pixel by pixel, so destBuffer acts as the accumulator.
        /// Y, Y2 and sY2 sources add into an sY2 dest, and YF adds into YF. Any other pairing
        /// throws.
        /// </summary>
        public static unsafe void AddImage(Imaging.IImageBuffer sourceBuff, Imaging.ImageBuffer destBuffer)
        {
            // The size is checked once for both buffers, and the loop bounds then come from
            // sourceBuff.
            if (sourceBuff.Size != destBuffer.Size)
                throw new ArgumentException("size must be equal");

            int width = sourceBuff.Width;
            int height = sourceBuff.Height;

            if (sourceBuff.Format == Imaging.PixelFormat.Y && destBuffer.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)destBuffer.Pointer.ToPointer();
                byte* sourceData = (byte*)sourceBuff.Pointer.ToPointer();
                AddImageYToSY2(sourceData, sourceBuff.Pitch, destData, destBuffer.Pitch, width, height);
            }
            else if (sourceBuff.Format == Imaging.PixelFormat.Y2 && destBuffer.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)destBuffer.Pointer.ToPointer();
                byte* sourceData = (byte*)sourceBuff.Pointer.ToPointer();
                AddImageY2ToSY2(sourceData, sourceBuff.Pitch, destData, destBuffer.Pitch, width, height);
            }
            else if (sourceBuff.Format == Imaging.PixelFormat.sY2 && destBuffer.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)destBuffer.Pointer.ToPointer();
                byte* sourceData = (byte*)sourceBuff.Pointer.ToPointer();
                AddImageSY2ToSY2(sourceData, sourceBuff.Pitch, destData, destBuffer.Pitch, width, height);
            }
            else if (sourceBuff.Format == Imaging.PixelFormat.YF && destBuffer.Format == Imaging.PixelFormat.YF)
            {
                byte* destData = (byte*)destBuffer.Pointer.ToPointer();
                byte* sourceData = (byte*)sourceBuff.Pointer.ToPointer();
                AddImageYFToYF(sourceData, sourceBuff.Pitch, destData, destBuffer.Pitch, width, height);
            }
            else
            {
                throw new ArgumentException("Unknown combination:" + sourceBuff.Format.ToString() + " " + destBuffer.Format.ToString());
            }
        }

        /// <summary>
        /// Produces a running mean series. After buffer i is added to the shared accumulator,
        /// destBuffers[i] receives the mean of buffers 0..i. For example, source pixels 10, 20 and
        /// 60 give 10, 15 and 30 in the three destinations. destBuffers needs at least as many
        /// entries as buffers.
        /// </summary>
        public static unsafe void BuildMiddleSeries(Imaging.IImageBuffer[] buffers, Imaging.ImageBuffer[] destBuffers, Welsario.Framework.IProgress progress)
        {
            progress.Minimum = 0f;
            progress.Maximum = (float)buffers.Length;
            progress.Value = 0f;

            // The accumulator and every Accumulate call use the dimensions of destBuffers[0], so
            // all source and destination buffers are expected to be at least that size.
            int width = destBuffers[0].Width;
            int height = destBuffers[0].Height;
            // The accumulator is dense: one double per pixel, row after row with a stride of
            // width, independent of any buffer's pitch.
            double[] sum = new double[width * height];

            // Pinning the array gives the helpers a stable pointer for the whole loop.
            fixed (double* sumData = sum)
            {
                for (int i = 0; i < buffers.Length; i++)
                {
                    Imaging.IImageBuffer buffer = buffers[i];
                    // A buffer in a format other than Y, Y2 or sY2 adds nothing, yet it still
                    // counts in the divisor i + 1 below.
                    if (buffer.Format == Imaging.PixelFormat.Y)
                        AccumulateY((byte*)buffer.Pointer.ToPointer(), buffer.Pitch, sumData, width, height, 1d);
                    if (buffer.Format == Imaging.PixelFormat.Y2)
                        AccumulateY2((byte*)buffer.Pointer.ToPointer(), buffer.Pitch, sumData, width, height, 1d);
                    if (buffer.Format == Imaging.PixelFormat.sY2)
                        AccumulateSY2((byte*)buffer.Pointer.ToPointer(), buffer.Pitch, sumData, width, height, 1d);

                    // Dividing the running sum by i + 1 gives the mean of everything accumulated
                    // so far. A dest in an unhandled format is skipped but the series continues.
                    Imaging.ImageBuffer destBuffer = destBuffers[i];
                    if (destBuffer.Format == Imaging.PixelFormat.Y)
                        DivideToY(sumData, (byte*)destBuffer.Pointer.ToPointer(), destBuffer.Pitch, destBuffer.Width, destBuffer.Height, i + 1);
                    if (destBuffer.Format == Imaging.PixelFormat.Y2)
                        DivideToY2(sumData, (byte*)destBuffer.Pointer.ToPointer(), destBuffer.Pitch, destBuffer.Width, destBuffer.Height, i + 1);
                    if (destBuffer.Format == Imaging.PixelFormat.sY2)
                        DivideToSY2(sumData, (byte*)destBuffer.Pointer.ToPointer(), destBuffer.Pitch, destBuffer.Width, destBuffer.Height, i + 1);

                    // Progress advances by one per processed buffer, ending at buffers.Length,
                    // which was set as Maximum.
                    progress.Value = progress.Value + 1f;
                }
            }
        }

        /// <summary>
        /// Writes the per-pixel minimum of two signed 16-bit images into dest. Each of the three
        /// buffers is stepped by its own pitch.
        /// </summary>
        private static unsafe void MinSY2(byte* buff1, int pitch1, byte* buff2, int pitch2, byte* dest, int pitchDest, int width, int height)
        {
            for (int y = 0; y < height; y++)
            {
                short* pixel1 = (short*)buff1;
                short* pixel2 = (short*)buff2;
                short* destPixel = (short*)dest;
                for (int x = 0; x < width; x++)
                {
                    short value1 = *pixel1;
                    short value2 = *pixel2;
                    *destPixel = value1 > value2 ? value2 : value1;
                    pixel1++;
                    pixel2++;
                    destPixel++;
                }
                buff1 += pitch1;
                dest += pitchDest;
                buff2 += pitch2;
            }
        }

        /// <summary>
        /// Writes the per-pixel minimum of two unsigned 16-bit images into dest.
        /// </summary>
        private static unsafe void MinY2(byte* buff1, int pitch1, byte* buff2, int pitch2, byte* dest, int pitchDest, int width, int height)
        {
            for (int y = 0; y < height; y++)
            {
                ushort* pixel1 = (ushort*)buff1;
                ushort* pixel2 = (ushort*)buff2;
                ushort* destPixel = (ushort*)dest;
                for (int x = 0; x < width; x++)
                {
                    ushort value1 = *pixel1;
                    ushort value2 = *pixel2;
                    *destPixel = value1 > value2 ? value2 : value1;
                    pixel1++;
                    pixel2++;
                    destPixel++;
                }
                buff1 += pitch1;
                dest += pitchDest;
                buff2 += pitch2;
            }
        }

        /// <summary>
        /// Writes the per-pixel minimum of buff1 and buff2 into dest. Only sY2 and Y2 are handled.
        /// </summary>
        public static unsafe void Min(Imaging.IImageBuffer buff1, Imaging.IImageBuffer buff2, Imaging.ImageBuffer dest)
        {
            // All three formats must match because the helpers read and write one element type.
            // The loop bounds come from dest's width and height, so both inputs must be at least
            // that large.
            if (buff1.Format != buff2.Format || buff1.Format != dest.Format)
                throw new ArgumentException("format must be the same");

            if (buff1.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* data2 = (byte*)buff2.Pointer.ToPointer();
                byte* data1 = (byte*)buff1.Pointer.ToPointer();
                MinSY2(data1, buff1.Pitch, data2, buff2.Pitch, destData, dest.Pitch, dest.Width, dest.Height);
            }
            else if (buff1.Format == Imaging.PixelFormat.Y2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* data2 = (byte*)buff2.Pointer.ToPointer();
                byte* data1 = (byte*)buff1.Pointer.ToPointer();
                MinY2(data1, buff1.Pitch, data2, buff2.Pitch, destData, dest.Pitch, dest.Width, dest.Height);
            }
            else
            {
                throw new ArgumentException("Format not supported:" + buff1.Format.ToString());
            }
        }

        /// <summary>
        /// Writes the per-pixel maximum of two signed 16-bit images into dest.
        /// </summary>
        private static unsafe void MaxSY2(byte* buff1, int pitch1, byte* buff2, int pitch2, byte* dest, int pitchDest, int width, int height)
        {
            for (int y = 0; y < height; y++)
            {
                short* pixel1 = (short*)buff1;
                short* pixel2 = (short*)buff2;
                short* destPixel = (short*)dest;
                for (int x = 0; x < width; x++)
                {
                    short value1 = *pixel1;
                    short value2 = *pixel2;
                    *destPixel = value1 < value2 ? value2 : value1;
                    pixel1++;
                    pixel2++;
                    destPixel++;
                }
                buff1 += pitch1;
                dest += pitchDest;
                buff2 += pitch2;
            }
        }

        /// <summary>
        /// Writes the per-pixel maximum of two unsigned 16-bit images into dest.
        /// </summary>
        private static unsafe void MaxY2(byte* buff1, int pitch1, byte* buff2, int pitch2, byte* dest, int pitchDest, int width, int height)
        {
            for (int y = 0; y < height; y++)
            {
                ushort* pixel1 = (ushort*)buff1;
                ushort* pixel2 = (ushort*)buff2;
                ushort* destPixel = (ushort*)dest;
                for (int x = 0; x < width; x++)
                {
                    ushort value1 = *pixel1;
                    ushort value2 = *pixel2;
                    *destPixel = value1 < value2 ? value2 : value1;
                    pixel1++;
                    pixel2++;
                    destPixel++;
                }
                buff1 += pitch1;
                dest += pitchDest;
                buff2 += pitch2;
            }
        }

        /// <summary>
        /// Writes the per-pixel maximum of buff1 and buff2 into dest. It follows the same format
        /// rules and dest-driven bounds as Min.
        /// </summary>
        public static unsafe void Max(Imaging.IImageBuffer buff1, Imaging.IImageBuffer buff2, Imaging.ImageBuffer dest)
        {
            if (buff1.Format != buff2.Format || buff1.Format != dest.Format)
                throw new ArgumentException("format must be the same");

            if (buff1.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* data2 = (byte*)buff2.Pointer.ToPointer();
                byte* data1 = (byte*)buff1.Pointer.ToPointer();
                MaxSY2(data1, buff1.Pitch, data2, buff2.Pitch, destData, dest.Pitch, dest.Width, dest.Height);
            }
            else if (buff1.Format == Imaging.PixelFormat.Y2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* data2 = (byte*)buff2.Pointer.ToPointer();
                byte* data1 = (byte*)buff1.Pointer.ToPointer();
                MaxY2(data1, buff1.Pitch, data2, buff2.Pitch, destData, dest.Pitch, dest.Width, dest.Height);
            }
            else
            {
                throw new ArgumentException("Format not supported:" + buff1.Format.ToString());
            }
        }

        /// <summary>
        /// Sets to zero, in place, every signed 16-bit pixel whose magnitude is below threshold.
        /// Pixels at or above it keep their sign and value.
        /// </summary>
        private static unsafe void ThresholdSY2(byte* source, int pitch, int width, int height, uint threshold)
        {
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                short* pixel = (short*)row;
                short limit = (short)threshold;
                for (int x = 0; x < width; x++)
                {
                    // The magnitude is taken in int, so -32768 is handled without overflow.
                    // Example with threshold 5: -4 and 3 become 0, while -5 and 7 are kept.
                    if (System.Math.Abs((int)*pixel) < limit)
                        *pixel = 0;
                    pixel++;
                }
                row += pitch;
            }
        }

        /// <summary>
        /// Suppresses small signed values in an sY2 buffer in place. Only sY2 is accepted.
        /// </summary>
        public static unsafe void Threshold(Imaging.ImageBuffer buffer, ushort threshold)
        {
            if (buffer.Format != Imaging.PixelFormat.sY2)
                throw new ArgumentException("dest format must be sY2");

            byte* data = (byte*)buffer.Pointer.ToPointer();
            ThresholdSY2(data, buffer.Pitch, buffer.Width, buffer.Height, threshold);
        }

        /// <summary>
        /// Averages all buffers into dest, every frame with weight 1.
        /// </summary>
        public static void Middle(Imaging.IImageBuffer[] buffers, Imaging.ImageBuffer dest, Welsario.Framework.IProgress progress)
        {
            Middle(buffers, dest, progress, null);
        }

        /// <summary>
        /// Weighted average of buffers into dest. Each buffer is multiplied by coeff[i] (1 when
        /// coeff is null), the results are summed into a double accumulator, and the sum is divided
        /// by the number of buffers.
        /// </summary>
        public static unsafe void Middle(Imaging.IImageBuffer[] buffers, Imaging.ImageBuffer dest, Welsario.Framework.IProgress progress, double[] coeff)
        {
            // A coefficient array, when given, needs exactly one weight per buffer so that
            // coeff[i] always exists.
            if (coeff != null && coeff.Length != buffers.Length)
                throw new ArgumentException("Coeffs must be the same size like buffers.Length");

            progress.Minimum = 0f;
            progress.Maximum = (float)buffers.Length;
            progress.Value = 0f;

            // The accumulator matches dest's dimensions, and those dimensions are also used to
            // read every source buffer.
            double[] sum = new double[dest.Width * dest.Height];

            fixed (double* sumData = sum)
            {
                for (int i = 0; i < buffers.Length; i++)
                {
                    double factor = 1d;
                    if (coeff != null)
                        factor = coeff[i];

                    Imaging.IImageBuffer buffer = buffers[i];
                    // Sources in formats other than Y, Y2 and sY2 contribute nothing but are still
                    // counted in the divisor.
                    if (buffer.Format == Imaging.PixelFormat.Y)
                        AccumulateY((byte*)buffer.Pointer.ToPointer(), buffer.Pitch, sumData, dest.Width, dest.Height, factor);
                    if (buffer.Format == Imaging.PixelFormat.Y2)
                        AccumulateY2((byte*)buffer.Pointer.ToPointer(), buffer.Pitch, sumData, dest.Width, dest.Height, factor);
                    if (buffer.Format == Imaging.PixelFormat.sY2)
                        AccumulateSY2((byte*)buffer.Pointer.ToPointer(), buffer.Pitch, sumData, dest.Width, dest.Height, factor);

                    progress.Value = progress.Value + 1f;
                }

                // The divisor is buffers.Length, not the sum of the weights. For example, weights
                // {2, 0} with pixels 10 and 30 give (20 + 0) / 2 = 10.
                if (dest.Format == Imaging.PixelFormat.Y)
                    DivideToY(sumData, (byte*)dest.Pointer.ToPointer(), dest.Pitch, dest.Width, dest.Height, buffers.Length);
                if (dest.Format == Imaging.PixelFormat.Y2)
                    DivideToY2(sumData, (byte*)dest.Pointer.ToPointer(), dest.Pitch, dest.Width, dest.Height, buffers.Length);
                if (dest.Format == Imaging.PixelFormat.sY2)
                    DivideToSY2(sumData, (byte*)dest.Pointer.ToPointer(), dest.Pitch, dest.Width, dest.Height, buffers.Length);
            }
        }

        /// <summary>
        /// Computes subtractFrom minus subtract per pixel into an sY2 dest. When onlyNegative is
        /// set, positive differences are replaced by 0, so only darkening (negative change)
        /// survives.
        /// </summary>
        public static unsafe void Subtract(Imaging.IImageBuffer subtract, Imaging.IImageBuffer subtractFrom, Imaging.ImageBuffer dest, bool onlyNegative)
        {
            // Dest is signed 16-bit because differences can be negative. For example, Y inputs
            // give results in -255..255.
            if (dest.Format != Imaging.PixelFormat.sY2)
                throw new ArgumentException("dest format must be sY2");
            if (subtract.Format != subtractFrom.Format)
                throw new ArgumentException("formats must be the same");
            // All three sizes must match, and the helpers then take their bounds from dest.
            if (dest.Size != subtract.Size || dest.Size != subtractFrom.Size)
                throw new ArgumentException("Size must be the same");

            if (subtract.Format == Imaging.PixelFormat.Y2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* fromData = (byte*)subtractFrom.Pointer.ToPointer();
                byte* data = (byte*)subtract.Pointer.ToPointer();
                SubtractY2(data, subtract.Pitch, fromData, subtractFrom.Pitch, destData, dest.Pitch, dest.Width, dest.Height, onlyNegative);
            }
            else if (subtract.Format == Imaging.PixelFormat.sY2)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* fromData = (byte*)subtractFrom.Pointer.ToPointer();
                byte* data = (byte*)subtract.Pointer.ToPointer();
                SubtractSY2(data, subtract.Pitch, fromData, subtractFrom.Pitch, destData, dest.Pitch, dest.Width, dest.Height, onlyNegative);
            }
            else if (subtract.Format == Imaging.PixelFormat.Y)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* fromData = (byte*)subtractFrom.Pointer.ToPointer();
                byte* data = (byte*)subtract.Pointer.ToPointer();
                SubtractY(data, subtract.Pitch, fromData, subtractFrom.Pitch, destData, dest.Pitch, dest.Width, dest.Height, onlyNegative);
            }
            else if (subtract.Format == Imaging.PixelFormat.BGR)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* fromData = (byte*)subtractFrom.Pointer.ToPointer();
                byte* data = (byte*)subtract.Pointer.ToPointer();
                // For colour input, only one byte per pixel is compared; the helpers below choose
                // which.
                ProcessBGR(data, subtract.Pitch, fromData, subtractFrom.Pitch, destData, dest.Pitch, dest.Width, dest.Height, onlyNegative);
            }
            else if (subtract.Format == Imaging.PixelFormat.BGRA)
            {
                byte* destData = (byte*)dest.Pointer.ToPointer();
                byte* fromData = (byte*)subtractFrom.Pointer.ToPointer();
                byte* data = (byte*)subtract.Pointer.ToPointer();
                ProcessBGRA(data, subtract.Pitch, fromData, subtractFrom.Pitch, destData, dest.Pitch, dest.Width, dest.Height, onlyNegative);
            }
            else
            {
                throw new ArgumentException("format " + subtract.Format.ToString() + " not supported");
            }
        }

        /// <summary>
        /// Clamps each float in place: values below min become min, and values above max become
        /// max.
        /// </summary>
        private static unsafe void _ThresholdF_YF(byte* data, int pitch, int width, int height, float min, float max)
        {
            byte* row = data;
            for (int y = 0; y < height; y++)
            {
                float* pixel = (float*)row;
                for (int x = 0; x < width; x++)
                {
                    float value = *pixel;
                    if (value < min)
                    {
                        // value is updated to the clamped minimum so that the max test below sees
                        // what was just written. With min <= max, that test cannot change such a
                        // pixel.
                        value = min;
                        *pixel = min;
                    }
                    if (value > max)
                        *pixel = max;
                    pixel++;
                }
                row += pitch;
            }
        }

        /// <summary>
        /// Subtracts one channel of two BGR images into a signed 16-bit dest. The +1 offset selects
        /// the middle byte of each 3-byte pixel, the green channel in BGR order.
        /// </summary>
        private static unsafe void ProcessBGR(byte* data, int pitch, byte* dataFrom, int pitchFrom, byte* dest, int destPitch, int width, int height, bool onlyNegative)
        {
            byte* row = data + 1;
            byte* rowFrom = dataFrom + 1;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                byte* pixel = row;
                byte* pixelFrom = rowFrom;
                short* destPixel = (short*)destRow;
                for (int x = 0; x < width; x++)
                {
                    // The bytes are promoted to int before subtracting, so the result lies in
                    // -255..255 and fits a short exactly.
                    short difference = (short)(*pixelFrom - *pixel);
                    if (onlyNegative && difference > 0)
                        difference = 0;
                    *destPixel = difference;
                    pixel += 3;
                    pixelFrom += 3;
                    destPixel++;
                }
                destRow += destPitch;
                rowFrom += pitchFrom;
                row += pitch;
            }
        }

        /// <summary>
        /// Same as ProcessBGR for 4-byte BGRA pixels. It reads byte 1 of each pixel and steps 4
        /// bytes at a time.
        /// </summary>
        private static unsafe void ProcessBGRA(byte* data, int pitch, byte* dataFrom, int pitchFrom, byte* dest, int destPitch, int width, int height, bool onlyNegative)
        {
            byte* row = data + 1;
            byte* rowFrom = dataFrom + 1;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                byte* pixel = row;
                byte* pixelFrom = rowFrom;
                short* destPixel = (short*)destRow;
                for (int x = 0; x < width; x++)
                {
                    short difference = (short)(*pixelFrom - *pixel);
                    if (onlyNegative && difference > 0)
                        difference = 0;
                    *destPixel = difference;
                    pixel += 4;
                    pixelFrom += 4;
                    destPixel++;
                }
                destRow += destPitch;
                rowFrom += pitchFrom;
                row += pitch;
            }
        }

        /// <summary>
        /// Per-pixel difference of two unsigned 16-bit images into a signed 16-bit dest, with
        /// optional removal of positive results.
        /// </summary>
        private static unsafe void SubtractY2(byte* data, int pitch, byte* dataFrom, int pitchFrom, byte* dest, int destPitch, int width, int height, bool onlyNegative)
        {
            for (int y = 0; y < height; y++)
            {
                ushort* pixel = (ushort*)data;
                ushort* pixelFrom = (ushort*)dataFrom;
                short* destPixel = (short*)dest;
                for (int x = 0; x < width; x++)
                {
                    // Each sample is reinterpreted as short before subtracting, and the int result
                    // is truncated to 16 bits. For example, from 1000 and subtract 1200 give -200.
                    short difference = (short)((short)*pixelFrom - (short)*pixel);
                    if (onlyNegative && difference > 0)
                        difference = 0;
                    *destPixel = difference;
                    pixel++;
                    pixelFrom++;
                    destPixel++;
                }
                data += pitch;
                dest += destPitch;
                dataFrom += pitchFrom;
            }
        }

        /// <summary>
        /// Per-pixel difference of two signed 16-bit images into a signed 16-bit dest.
        /// </summary>
        private static unsafe void SubtractSY2(byte* data, int pitch, byte* dataFrom, int pitchFrom, byte* dest, int destPitch, int width, int height, bool onlyNegative)
        {
            for (int y = 0; y < height; y++)
            {
                short* pixel = (short*)data;
                short* pixelFrom = (short*)dataFrom;
                short* destPixel = (short*)dest;
                for (int x = 0; x < width; x++)
                {
                    // The subtraction happens in int and is truncated to short, so differences
                    // outside -32768..32767 wrap.
                    short difference = (short)(*pixelFrom - *pixel);
                    if (onlyNegative && difference > 0)
                        difference = 0;
                    *destPixel = difference;
                    pixel++;
                    pixelFrom++;
                    destPixel++;
                }
                data += pitch;
                dest += destPitch;
                dataFrom += pitchFrom;
            }
        }

        /// <summary>
        /// Per-pixel difference of two byte images into a signed 16-bit dest. For example, 10 - 30
        /// = -20 is kept, while 30 - 10 = 20 becomes 0 when onlyNegative is set.
        /// </summary>
        private static unsafe void SubtractY(byte* data, int pitch, byte* dataFrom, int pitchFrom, byte* dest, int destPitch, int width, int height, bool onlyNegative)
        {
            for (int y = 0; y < height; y++)
            {
                byte* pixel = data;
                byte* pixelFrom = dataFrom;
                short* destPixel = (short*)dest;
                for (int x = 0; x < width; x++)
                {
                    short difference = (short)(*pixelFrom - *pixel);
                    if (onlyNegative && difference > 0)
                        difference = 0;
                    *destPixel = difference;
                    pixel++;
                    pixelFrom++;
                    destPixel++;
                }
                dest += destPitch;
                dataFrom += pitchFrom;
                data += pitch;
            }
        }

        /// <summary>
        /// Adds each byte pixel of source, multiplied by coeff, into the dense double accumulator.
        /// </summary>
        private static unsafe void AccumulateY(byte* source, int pitch, double* dest, int width, int height, double coeff)
        {
            // A weight of exactly 1 takes the branch without multiplication. Both branches give
            // the same sum for that weight.
            bool weighted = coeff != 1d;
            byte* row = source;
            double* sumRow = dest;
            for (int y = 0; y < height; y++)
            {
                byte* pixel = row;
                double* sum = sumRow;
                for (int x = 0; x < width; x++)
                {
                    if (weighted)
                        *sum = *pixel * coeff + *sum;
                    else
                        *sum = *pixel + *sum;
                    pixel++;
                    sum++;
                }
                row += pitch;
                // The accumulator advances by width doubles per row, while the source advances by
                // its own pitch in bytes.
                sumRow += width;
            }
        }

        /// <summary>
        /// Adds each unsigned 16-bit pixel, multiplied by coeff, into the dense double accumulator.
        /// </summary>
        private static unsafe void AccumulateY2(byte* source, int pitch, double* dest, int width, int height, double coeff)
        {
            bool weighted = coeff != 1d;
            byte* row = source;
            double* sumRow = dest;
            for (int y = 0; y < height; y++)
            {
                ushort* pixel = (ushort*)row;
                double* sum = sumRow;
                for (int x = 0; x < width; x++)
                {
                    if (weighted)
                        *sum = *pixel * coeff + *sum;
                    else
                        *sum = *pixel + *sum;
                    pixel++;
                    sum++;
                }
                row += pitch;
                sumRow += width;
            }
        }

        /// <summary>
        /// Adds each signed 16-bit pixel, multiplied by coeff, into the dense double accumulator.
        /// Negative samples reduce the sum.
        /// </summary>
        private static unsafe void AccumulateSY2(byte* source, int pitch, double* dest, int width, int height, double coeff)
        {
            bool weighted = coeff != 1d;
            byte* row = source;
            double* sumRow = dest;
            for (int y = 0; y < height; y++)
            {
                short* pixel = (short*)row;
                double* sum = sumRow;
                for (int x = 0; x < width; x++)
                {
                    if (weighted)
                        *sum = *pixel * coeff + *sum;
                    else
                        *sum = *pixel + *sum;
                    pixel++;
                    sum++;
                }
                row += pitch;
                sumRow += width;
            }
        }

        /// <summary>
        /// For each source row, starts from initial and multiplies by e^(-(G * pixMetric) * delta)
        /// for every unsigned 16-bit sample whose excess delta over p0 is positive. The truncated
        /// product is stored as a ushort in the given dest column. Example: with G = 0.01,
        /// pixMetric = 1 and excesses 10 and 20, 4095 * e^-0.3 ≈ 3033.6, which is stored as 3033.
        /// </summary>
        private static unsafe void RentgenColumnY2(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height, int p0, double G, int initial, double pixMetric)
        {
            // Y2 elements take 2 bytes, so the column index is doubled to get the byte offset
            // within the dest row.
            byte* destPixel = dest + column * 2;
            // The exponent per unit of excess is computed once, since G and pixMetric do not
            // change across rows.
            double exponent = -(G * pixMetric);
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                ushort* pixel = (ushort*)row;
                // The product restarts at initial for every row, so rows are independent of one
                // another.
                double value = initial;
                for (int x = 0; x < width; x++)
                {
                    int delta = *pixel - p0;
                    // Samples at or below p0 leave the product unchanged, so a row with no such
                    // excess stores initial.
                    if (delta > 0)
                        value = System.Math.Pow(System.Math.E, delta * exponent) * value;
                    pixel++;
                }
                *(ushort*)destPixel = (ushort)(uint)value;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Same attenuation as RentgenColumnY2 for signed 16-bit samples. Negative samples are
        /// never above a non-negative p0, so they leave the product unchanged.
        /// </summary>
        private static unsafe void RentgenColumnSY2(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height, int p0, double G, int initial, double pixMetric)
        {
            byte* destPixel = dest + column * 2;
            double exponent = -(G * pixMetric);
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                short* pixel = (short*)row;
                double value = initial;
                for (int x = 0; x < width; x++)
                {
                    int delta = *pixel - p0;
                    if (delta > 0)
                        value = System.Math.Pow(System.Math.E, delta * exponent) * value;
                    pixel++;
                }
                *(ushort*)destPixel = (ushort)(uint)value;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Same attenuation as RentgenColumnY2 for byte samples. The result is still written as a
        /// 16-bit value in the Y2 dest.
        /// </summary>
        private static unsafe void RentgenColumnY(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height, int p0, double G, int initial, double pixMetric)
        {
            byte* destPixel = dest + column * 2;
            double exponent = -(G * pixMetric);
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                byte* pixel = row;
                double value = initial;
                for (int x = 0; x < width; x++)
                {
                    int delta = *pixel - p0;
                    if (delta > 0)
                        value = System.Math.Pow(System.Math.E, delta * exponent) * value;
                    pixel++;
                }
                *(ushort*)destPixel = (ushort)(uint)value;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Stores the largest unsigned 16-bit value of each source row at the given column of dest.
        /// The first pixel seeds the maximum, so width must be at least 1.
        /// </summary>
        private static unsafe void MaxColumnY2(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height)
        {
            byte* destPixel = dest + column * 2;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                ushort maximum = *(ushort*)row;
                ushort* pixel = (ushort*)row + 1;
                for (int x = 1; x < width; x++)
                {
                    if (*pixel > maximum)
                        maximum = *pixel;
                    pixel++;
                }
                *(ushort*)destPixel = maximum;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        private static unsafe void MaxColumnY(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height)
        {
            // Y elements are single bytes, so the column index is used directly as the byte
            // offset.
            byte* destPixel = dest + column;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                byte maximum = *row;
                byte* pixel = row + 1;
                for (int x = 1; x < width; x++)
                {
                    if (*pixel > maximum)
                        maximum = *pixel;
                    pixel++;
                }
                *destPixel = maximum;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Stores the largest signed 16-bit value of each source row at the given column of dest,
        /// comparing with sign.
        /// </summary>
        private static unsafe void MaxColumnSY2(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height)
        {
            byte* destPixel = dest + column * 2;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                short maximum = *(short*)row;
                short* pixel = (short*)row + 1;
                for (int x = 1; x < width; x++)
                {
                    if (*pixel > maximum)
                        maximum = *pixel;
                    pixel++;
                }
                *(short*)destPixel = maximum;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Writes the mean of each unsigned 16-bit row into res, one float per row, so res must
        /// hold height floats.
        /// </summary>
        private static unsafe void RowAverageY2(byte* source, int sourcePitch, float* res, int width, int height)
        {
            // Converting width to float once makes the division a float division. A width of 0
            // gives 0/0, which is NaN.
            float count = width;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                ushort* pixel = (ushort*)row;
                float sum = 0f;
                for (int x = 0; x < width; x++)
                {
                    sum = *pixel + sum;
                    pixel++;
                }
                *res = sum / count;
                res++;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Writes the mean of each byte row into res, one float per row.
        /// </summary>
        private static unsafe void RowAverageY(byte* source, int sourcePitch, float* res, int width, int height)
        {
            float count = width;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                byte* pixel = row;
                float sum = 0f;
                for (int x = 0; x < width; x++)
                {
                    sum = *pixel + sum;
                    pixel++;
                }
                *res = sum / count;
                res++;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Writes the mean of each signed 16-bit row into res. Negative samples pull the mean down.
        /// </summary>
        private static unsafe void RowAverageSY2(byte* source, int sourcePitch, float* res, int width, int height)
        {
            float count = width;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                short* pixel = (short*)row;
                float sum = 0f;
                for (int x = 0; x < width; x++)
                {
                    sum = *pixel + sum;
                    pixel++;
                }
                *res = sum / count;
                res++;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Stores the smallest unsigned 16-bit value of each source row at the given column of
        /// dest, with the first pixel as the seed.
        /// </summary>
        private static unsafe void MinColumnY2(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height)
        {
            byte* destPixel = dest + column * 2;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                ushort minimum = *(ushort*)row;
                ushort* pixel = (ushort*)row + 1;
                for (int x = 1; x < width; x++)
                {
                    if (*pixel < minimum)
                        minimum = *pixel;
                    pixel++;
                }
                *(ushort*)destPixel = minimum;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Stores the smallest byte value of each source row at the given byte column of dest.
        /// </summary>
        private static unsafe void MinColumnY(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height)
        {
            byte* destPixel = dest + column;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                byte minimum = *row;
                byte* pixel = row + 1;
                for (int x = 1; x < width; x++)
                {
                    if (*pixel < minimum)
                        minimum = *pixel;
                    pixel++;
                }
                *destPixel = minimum;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Stores the smallest signed 16-bit value of each source row at the given column of dest.
        /// </summary>
        private static unsafe void MinColumnSY2(byte* source, int sourcePitch, byte* dest, int destPitch, int column, int width, int height)
        {
            byte* destPixel = dest + column * 2;
            byte* row = source;
            for (int y = 0; y < height; y++)
            {
                short minimum = *(short*)row;
                short* pixel = (short*)row + 1;
                for (int x = 1; x < width; x++)
                {
                    if (*pixel < minimum)
                        minimum = *pixel;
                    pixel++;
                }
                *(short*)destPixel = minimum;
                destPixel += destPitch;
                row += sourcePitch;
            }
        }

        /// <summary>
        /// Converts the dense double accumulator to byte pixels by dividing each sum by N. For
        /// example, a sum of 31 with N = 2 gives 15.5, which is stored as 15.
        /// </summary>
        private static unsafe void DivideToY(double* source, byte* dest, int destPitch, int width, int height, double N)
        {
            double* sumRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                double* sum = sumRow;
                byte* destPixel = destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = (byte)(uint)(*sum / N);
                    sum++;
                    destPixel++;
                }
                sumRow += width;
                destRow += destPitch;
            }
        }

        /// <summary>
        /// Converts the dense accumulator to unsigned 16-bit pixels, truncating each quotient sum /
        /// N through uint to the low 16 bits.
        /// </summary>
        private static unsafe void DivideToY2(double* source, byte* dest, int destPitch, int width, int height, double N)
        {
            double* sumRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                double* sum = sumRow;
                ushort* destPixel = (ushort*)destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = (ushort)(uint)(*sum / N);
                    sum++;
                    destPixel++;
                }
                sumRow += width;
                destRow += destPitch;
            }
        }

        /// <summary>
        /// Converts the dense accumulator to signed 16-bit pixels. The quotient is truncated toward
        /// zero through int, so negative means are kept, for example -7.5 becomes -7.
        /// </summary>
        private static unsafe void DivideToSY2(double* source, byte* dest, int destPitch, int width, int height, double N)
        {
            double* sumRow = source;
            byte* destRow = dest;
            for (int y = 0; y < height; y++)
            {
                double* sum = sumRow;
                short* destPixel = (short*)destRow;
                for (int x = 0; x < width; x++)
                {
                    *destPixel = (short)(int)(*sum / N);
                    sum++;
                    destPixel++;
                }
                sumRow += width;
                destRow += destPitch;
            }
        }
    }
}
