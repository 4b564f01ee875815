namespace Welsario.Imaging.Native
{
    public static class GaussFilter
    {
        /// <summary>
        /// Calls the overload in Welsario.Native.CV.dll. Note that the native parameter order is
        /// kernel first, then sigma.
        /// </summary>
        public static void FilterCV(NativeImageBuffer source, NativeImageBuffer dest, double sigma, int kernel)
        {
            UnsafeNativeMethods.ImageBuffer_Gauss(source, dest, kernel, sigma);
        }
        /// <summary>
        /// Uses the kernel-size-only overload from Welsario.Native.dll.
        /// </summary>
        public static void Filter(NativeImageBuffer source, NativeImageBuffer dest, int kernelSize)
        {
            UnsafeNativeMethods.ImageBuffer_Gauss(source, dest, kernelSize);
        }
    }
}
