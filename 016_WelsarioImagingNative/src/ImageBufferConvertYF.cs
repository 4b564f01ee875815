/*
 * Converts one buffer into another through the native YF routine with a float scale, after
 * requiring equal sizes; formats are not compared here.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class ImageBufferConvertYF
    {
        public static void Convert(NativeImageBuffer source, NativeImageBuffer dest, float scale)
        {
            if (source.Size != dest.Size) {
                throw new ArgumentException("Size must be equal");
            }
            UnsafeNativeMethods.ImageBuffer_YF_Convert(source, dest, scale);
        }
    }
}
