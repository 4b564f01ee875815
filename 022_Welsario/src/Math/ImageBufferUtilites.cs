/*
 * Flips an image buffer upside down in place by swapping the pixel bytes of row i with row
 * height-1-i through a scratch row and a plain byte-by-byte copy loop.
 */
using System;
using Welsario.Imaging;

namespace Welsario.Math
{
    public class ImageBufferUtilites
    {
        public static unsafe void FlipVerticaly(IImageBuffer buffer)
        {
            int i;

            PixelFormat pixelFormat = buffer.Format;

            // Row width in bytes covers only pixel data, not pitch padding; for example 10 pixels
            // at 3 bytes each gives 30 bytes swapped per row.
            int width = buffer.Width * pixelFormat.BytesPerPixel;
            int pitch = buffer.Pitch;
            int height = buffer.Height;
            IntPtr bufferPtr = buffer.Pointer;

            sbyte* bufferSByte = (sbyte*)bufferPtr.ToPointer();

            fixed (sbyte* tempBuffer = new sbyte[width])
            {
                // With an odd height the middle row is never touched.
                for (i = 0; i < height / 2; i++)
                {
                    sbyte* pSrc = bufferSByte + i * pitch;
                    sbyte* pDst = bufferSByte + (height - i - 1) * pitch;

                    CopyBytes(pSrc, tempBuffer, width);
                    CopyBytes(pDst, pSrc, width);
                    CopyBytes(tempBuffer, pDst, width);
                }
            }
        }

        /// <summary>
        /// Copies count bytes forward one at a time; the flip only passes separate rows and the
        /// scratch buffer.
        /// </summary>
        private static unsafe void CopyBytes(sbyte* source, sbyte* destination, int count)
        {
            for (int k = 0; k < count; k++)
            {
                destination[k] = source[k];
            }
        }
    }

}
