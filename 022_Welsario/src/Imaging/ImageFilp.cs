/*
 * Flips an image upside down in place by swapping each top row with its mirror row at the bottom,
 * through a one-row scratch buffer and three IPP byte copies per swap.
 */
using System;

using Welsario.Ipp6;

namespace Welsario.Imaging
{
    public class ImageFilp
    {
        public static unsafe void FlipVerticaly(IImageBuffer image)
        {
            int i;

            int height = image.Height;
            int width = image.Width;

            int pitch = image.Pitch;
            IntPtr bufferPtr = image.Pointer;
            
            byte* bufferSByte = (byte *)bufferPtr.ToPointer();
            fixed (byte* tempBuffer = new byte[pitch])
            {
                // The loop runs height / 2 times, rounding down, so for height 5 rows 0↔4 and 1↔3
                // are swapped and the middle row 2 stays put; each swap moves the full pitch,
                // padding included.
                for (i = 0; i < height / 2; i++)
                {
                    byte* pSrc = bufferSByte + i * pitch;
                    byte* pDst = bufferSByte + (height - i - 1) * pitch;

                    if (pSrc == pDst) break;

                    IppBase.ippsCopy_8u(pSrc, tempBuffer, pitch);
                    IppBase.ippsCopy_8u(pDst, pSrc, pitch);
                    IppBase.ippsCopy_8u(tempBuffer, pDst, pitch);
                }
            }
        }
    }
}
