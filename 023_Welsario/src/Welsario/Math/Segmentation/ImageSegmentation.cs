/*
 * Labels a segmentation plane by intensity. Every pixel of an 8-bit, unsigned 16-bit or signed
 * 16-bit image whose value lies in [Left, Right] gets Code written into the matching byte of Segm.
 * SegmByHistogram checks sizes, picks the routine for the format and passes both pitches; the
 * three routines walk the two planes row by row and differ only in sample type. A nonzero MaskCode
 * limits writing to pixels already labelled MaskCode, so labels can be refined in steps.
 */
using Welsario.Imaging;
using System;

namespace Welsario.Math.Segmentation
{
    public class ImageSegmentation
    {
        /// <summary>
        /// Segm is written as one byte per pixel. Left and Right are inclusive, and Left greater
        /// than Right matches nothing. Code is truncated to a byte, and a MaskCode above 255 never
        /// equals a stored byte, so nothing is written in that case. E.g. with MaskCode 2, Code 5,
        /// Left 100 and Right 200, a pixel of 150 labelled 2 becomes 5, one labelled 3 stays 3, and
        /// a pixel of 250 is untouched.
        /// </summary>
        public static unsafe void SegmByHistogram(IImageBuffer Image, IImageBuffer Segm, uint MaskCode, uint Code, int Left, int Right)
        {
            int width = Image.Width;
            int height = Image.Height;
            int i_pitch = Image.Pitch;
            byte* segm = (byte*) Segm.Pointer.ToPointer();
            int segmWidth = Segm.Width;
            int segmHeight = Segm.Height;
            int s_pitch = Segm.Pitch;
            // A size mismatch throws a plain Exception, while an unsupported format throws
            // ArgumentException.
            if ((width == segmWidth) && (height == segmHeight))
            {
                if (Image.Format == PixelFormat.Y)
                {
                    SegmByHistogram8((byte*) Image.Pointer.ToPointer(), segm, MaskCode, Code, Left, Right, width, height, i_pitch, s_pitch);
                }
                else if (Image.Format == PixelFormat.Y2)
                {
                    SegmByHistogram16((ushort*) Image.Pointer.ToPointer(), segm, MaskCode, Code, Left, Right, width, height, i_pitch, s_pitch);
                }
                else
                {
                    if (Image.Format != PixelFormat.sY2)
                    {
                        throw new ArgumentException("HIST SEGMENTATION Not supported image format");
                    }
                    SegmByHistogramSigned16((short*) Image.Pointer.ToPointer(), segm, MaskCode, Code, Left, Right, width, height, i_pitch, s_pitch);
                }
            }
            else
            {
                throw new Exception("Size must be equal");
            }
        }

        /// <summary>
        /// Pixels outside the range, and pixels whose label differs from a nonzero MaskCode, keep
        /// their existing label.
        /// </summary>
        private static unsafe void SegmByHistogram8(byte* image, byte* segm, uint MaskCode, uint Code, int Left, int Right, int width, int height, int i_pitch, int s_pitch)
        {
            int column;
            long imageOffset;
            byte* segmRow;
            byte* segmPixel;
            byte* imageRow;
            int row;
            if (0 < height)
            {
                segmRow = segm;
                imageRow = image;
                for (row = height; row != 0; row--)
                {
                    segmPixel = segmRow;
                    if (0 < width)
                    {
                        // Distance from the segmentation row to the image row, recomputed for each
                        // row because the two pitches can differ; segmPixel + imageOffset is the
                        // image byte in the same column.
                        imageOffset = imageRow - segmRow;
                        for (column = width; column != 0; column--)
                        {
                            byte value = *(segmPixel + imageOffset);
                            if ((value >= Left) && (value <= Right))
                            {
                                if (MaskCode != 0)
                                {
                                    if (*segmPixel == MaskCode)
                                    {
                                        *segmPixel = (byte) Code;
                                    }
                                }
                                else
                                {
                                    *segmPixel = (byte) Code;
                                }
                            }
                            segmPixel++;
                        }
                    }
                    imageRow += i_pitch;
                    segmRow += s_pitch;
                }
            }
        }

        /// <summary>
        /// Same walk for unsigned 16-bit samples; values from 0 to 65535 are compared against Left
        /// and Right as ints.
        /// </summary>
        private static unsafe void SegmByHistogram16(ushort* image, byte* segm, uint MaskCode, uint Code, int Left, int Right, int width, int height, int i_pitch, int s_pitch)
        {
            int column;
            byte* segmPixel;
            ushort* imagePixel;
            int row;
            ushort* imageRow;
            byte* segmRow;
            if (0 < height)
            {
                segmRow = segm;
                imageRow = image;
                for (row = height; row != 0; row--)
                {
                    imagePixel = imageRow;
                    segmPixel = segmRow;
                    if (0 < width)
                    {
                        for (column = width; column != 0; column--)
                        {
                            ushort value = *imagePixel;
                            if ((value >= Left) && (value <= Right))
                            {
                                if (MaskCode != 0)
                                {
                                    if (*segmPixel == MaskCode)
                                    {
                                        *segmPixel = (byte) Code;
                                    }
                                }
                                else
                                {
                                    *segmPixel = (byte) Code;
                                }
                            }
                            imagePixel++;
                            segmPixel++;
                        }
                    }
                    // Pitch counts bytes, so the row pointer is advanced through a byte pointer;
                    // adding the pitch to the ushort pointer directly would move twice as far.
                    imageRow = (ushort*) ((byte*) imageRow + i_pitch);
                    segmRow += s_pitch;
                }
            }
        }

        /// <summary>
        /// Signed variant, so a negative Left such as -1000 selects negative samples.
        /// </summary>
        private static unsafe void SegmByHistogramSigned16(short* image, byte* segm, uint MaskCode, uint Code, int Left, int Right, int width, int height, int i_pitch, int s_pitch)
        {
            int column;
            byte* segmPixel;
            short* imagePixel;
            int row;
            short* imageRow;
            byte* segmRow;
            if (0 < height)
            {
                segmRow = segm;
                imageRow = image;
                for (row = height; row != 0; row--)
                {
                    imagePixel = imageRow;
                    segmPixel = segmRow;
                    if (0 < width)
                    {
                        for (column = width; column != 0; column--)
                        {
                            short value = *imagePixel;
                            if ((value >= Left) && (value <= Right))
                            {
                                if (MaskCode != 0)
                                {
                                    if (*segmPixel == MaskCode)
                                    {
                                        *segmPixel = (byte) Code;
                                    }
                                }
                                else
                                {
                                    *segmPixel = (byte) Code;
                                }
                            }
                            imagePixel++;
                            segmPixel++;
                        }
                    }
                    // Same byte-based row step as in the unsigned routine.
                    imageRow = (short*) ((byte*) imageRow + i_pitch);
                    segmRow += s_pitch;
                }
            }
        }
    }
}
