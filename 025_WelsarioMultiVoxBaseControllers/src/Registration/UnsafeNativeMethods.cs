/*
 * Declares a cdecl P/Invoke into the native run library that takes a fixed and a moved metric
 * image, a destination buffer, a region start and size, minimum and maximum step lengths, an
 * iteration count and a maximize flag.
 */
using System;
using System.Runtime.InteropServices;
using Welsario.Imaging.Native;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Registration
{
    public static class UnsafeNativeMethods
    {
        [DllImport("Welsario.Native.Run.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Image2D_Registration(NativeMetricImage fixedImage, NativeMetricImage movedImage, NativeImageBuffer destFixedBuffer, Welsario.MultiVox.Base.Native.Point2D_Int regionStart, Welsario.MultiVox.Base.Native.Point2D_Int regionSize, float minStepLength, float maxStepLength, int iterations, Boolean maximize);
    }
}
