/*
 * Forwards median filtering with the given kernel size to the native library.
 */
namespace Welsario.Imaging.Native
{
    public static class MedianFilter
    {
        public static void Filter(NativeImageBuffer source, NativeImageBuffer dest, int kernelSize)
        {
            UnsafeNativeMethods.ImageBuffer_Median(source, dest, kernelSize);
        }
    }
}
