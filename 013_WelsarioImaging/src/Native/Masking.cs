/*
 * Applies a Y-format mask, with a mask code and a destination code, to an integer image through
 * one native call, after checking that both buffers have the same size.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class Masking
    {
        public static void MaskY(ImageBuffer destBuffer, ImageBuffer maskBuffer, byte maskCode, int destCode)
        {
            if(destBuffer.Size!=maskBuffer.Size)
                throw new ArgumentException("Size must be equal");
             if(maskBuffer.Format!=PixelFormat.Y)
                 throw new ArgumentException("Format must be Y");
            // Destinations other than Y, sY2 or Y2 pass the checks but are left untouched.
            if (destBuffer.Format == PixelFormat.Y||
                destBuffer.Format==PixelFormat.sY2||
                destBuffer.Format==PixelFormat.Y2)
                UnsafeNativeMethods.ImageBuffer_Mask_Integer(destBuffer.ToNative(), maskBuffer.ToNative(), maskCode, destCode);
        }
    }
}
