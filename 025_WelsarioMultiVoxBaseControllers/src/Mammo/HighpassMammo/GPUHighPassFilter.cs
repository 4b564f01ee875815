/*
 * Implements the same IHighPassFilter contract as the CPU filter, with the same arguments, but
 * forwards to MammoParallelHighPass in Welsario.Native.Parallel.dll. Either filter can therefore
 * be handed to the mammo segmentation methods.
 */
using System;
using System.Runtime.InteropServices;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo
{
    public class GPUHighPassFilter : IHighPassFilter
    {
        /// <summary>
        /// The bool parameter uses the default P/Invoke marshalling, which is a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("Welsario.Native.Parallel.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void MammoParallelHighPass(int blockWidth,
                                                 int blockHeight,
                                                 IntPtr sourceImage,
                                                 IntPtr tempBuffer,
                                                 float spotPix,
                                                 bool positive);

        public void Process(ImageBuffer source, ImageBuffer dest, float spotPix, bool positive)
        {
            // The native side gets only the source dimensions. The size and pitch of dest are not
            // passed.
            MammoParallelHighPass(source.Width, source.Height, source.Pointer, dest.Pointer, spotPix, positive);
        }
    }
}
