/*
 * Wraps the native Min and Max routines, each of which takes an image and a destination of the
 * same format and size. Format is checked before size, so buffers that differ in both report the
 * format error.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class ImageBufferMinMax
    {
        public static void Min(NativeImageBuffer image, NativeImageBuffer dest)
        {
            if (image.Format != dest.Format) {
                throw new ArgumentException("Format must be equal");
            }
            if (image.Size != dest.Size) {
                throw new ArgumentException("Size must be equal");
            }
            UnsafeNativeMethods.ImageBuffer_Min(image, dest);
        }

        public static void Max(NativeImageBuffer image, NativeImageBuffer dest)
        {
            if (image.Format != dest.Format) {
                throw new ArgumentException("Format must be equal");
            }
            if (image.Size != dest.Size) {
                throw new ArgumentException("Size must be equal");
            }
            UnsafeNativeMethods.ImageBuffer_Max(image, dest);
        }
    }
}
