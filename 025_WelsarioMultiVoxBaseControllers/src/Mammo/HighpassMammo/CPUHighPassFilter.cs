/*
 * Runs a high-pass filter on the CPU by handing a pair of image buffers to a native routine in
 * Welsario.Native.dll. The native routine reads the source and writes the destination through raw
 * pointers.
 */
using System;
using System.Runtime.InteropServices;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo
{
    public class CPUHighPassFilter : IHighPassFilter
    {
        /// <summary>
        /// The bool parameter uses the default P/Invoke marshalling, which is a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void MammoHighPass(int blockWidth,
                                                 int blockHeight,
                                                 IntPtr sourceImage,
                                                 IntPtr tempBuffer,
                                                 float spotPix,
                                                 bool positive);

        public void Process(ImageBuffer source, ImageBuffer dest, float spotPix, bool positive)
        {
            // Only the source's width and height reach the native call. The size and pitch of dest
            // are not passed.
            MammoHighPass(source.Width, source.Height, source.Pointer, dest.Pointer, spotPix, positive);
        }
    }
}
