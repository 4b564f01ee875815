/*
 * Forwards Canny edge detection to the CV native library, passing both thresholds, the kernel size
 * and the norm flag in their declared order.
 */
namespace Welsario.Imaging.Native
{
    public static class Canny
    {
        /// <summary>
        /// All arguments go unchecked to Welsario.Native.CV.dll.
        /// </summary>
        public static void Filter(NativeImageBuffer source, NativeImageBuffer dest, double lowThreshold, double highThreshold, int kernelSize, bool useL2)
        {
            UnsafeNativeMethods.ImageBuffer_Canny(source, dest, lowThreshold, highThreshold, kernelSize, useL2);
        }
    }
}
