/*
 * Flips a buffer vertically in place through the native library.
 */
namespace Welsario.Imaging.Native
{
    public static class Flip
    {
        public static void VerticalFlip(NativeImageBuffer buffer)
        {
            UnsafeNativeMethods.ImageBuffer_VerticalFlip_Inplace(buffer);
        }
    }
}
