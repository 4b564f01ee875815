/*
 * Declares a cdecl P/Invoke into the native run library that takes a source and a destination
 * image buffer, a noise level and an iteration count.
 */
using System;
using System.Runtime.InteropServices;
using Welsario.Imaging.Native;

namespace Welsario.MultiVox.BaseControllers.Snakes.GradientVectorFlow
{
    public static class UnsafeNativeMethods
    {
        [DllImport("Welsario.Native.Run.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Image2D_GradientVectorFlow_VecYF(NativeImageBuffer sourceBuffer, NativeImageBuffer destBuffer, double noiseLevel, Int32 iterations);
    }
}
