/*
 * P/Invoke entry points for a native Hough circle search on a metric image. The search returns a
 * handle; the handle is asked for its circle count and its circles and is then released with the
 * close call.
 */
using System;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.Base.NativeImageMethods
{
    static class UnsafeNativeMethods
    {
        [DllImport("Welsario.Native.Run.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Image2D_Hough2DCircles(
            NativeMetricImage metricImageBuffer,
            HoughCircles.MethodParameters parameters);

        [DllImport("Welsario.Native.Run.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Image2D_Hough2DCircles_Close(IntPtr handle);

        [DllImport("Welsario.Native.Run.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Image2D_Hough2DCircles_GetCount(IntPtr handle);

        /// <summary>
        /// The caller allocates target, and native code fills it with the found circles.
        /// </summary>
        [DllImport("Welsario.Native.Run.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Image2D_Hough2DCircles_GetCircles(
            IntPtr handle,
            [Out, MarshalAs(UnmanagedType.LPArray)]
            HoughCircles.Circle[] target);
    }
}
