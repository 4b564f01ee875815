/*
 * Declares P/Invoke entry points into Welsario.Native.dll, all with the Cdecl calling convention,
 * working on NativeImageBuffer values: modality LUT application, linear filtering across several
 * buffers, a mean image, average and dispersion statistics with or without a mask, masking,
 * gradient computation and packing, and min/max search. None of them returns a value. Results come
 * back through destination buffers or ref parameters the caller supplies.
 */
using System.Runtime.InteropServices;

namespace Welsario.Imaging.Native
{
    internal static class UnsafeNativeMethods
    {
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_ModalityLut_Apply(NativeImageBuffer image, NativeImageBuffer dest, NativeModalityLut nml);

        /// <summary>
        /// The buffer arrays are marshalled as plain C arrays, and native code receives no .NET
        /// lengths. That is why buffersCount and kernelLength travel as separate arguments and must
        /// match the arrays passed.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ZImageFilter_Linear(
            [MarshalAs(UnmanagedType.LPArray)] NativeImageBuffer[] sourceBuffers,
            [MarshalAs(UnmanagedType.LPArray)] NativeImageBuffer[] destBuffers,
            int buffersCount,
            float[] kernel,
            int kernelLength);

        /// <summary>
        /// b_count must equal the number of entries in buffers. Without a MarshalAs attribute, the
        /// bool useOmp marshals as a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_MeanImage(
            NativeImageBuffer destImage,
            NativeImageBuffer[] buffers,
            int b_count,
            bool useOmp);

        /// <summary>
        /// average and dispersion carry values in both directions, so callers read the results from
        /// these variables once the call returns.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_StatAverageDispersion(
            NativeImageBuffer imageBuffer,
            NativeModalityLut modalityLut,
            [In, Out]ref float average,
            [In, Out]ref float dispersion,
            bool useOmp);

        /// <summary>
        /// A plain ref float marshals in both directions as well, so these outputs behave like the
        /// [In, Out] pair above.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_StatAverageDispersion_Mask(
            NativeImageBuffer buffer,
            NativeImageBuffer mask,
            int maskCode,
            ref float average,
            ref float dispersion);

        /// <summary>
        /// Here min and max come back as ints, unlike the float outputs of ImageBuffer_GetMinMax.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_MinMax_Mask(
            NativeImageBuffer buffer,
            NativeImageBuffer mask,
            int maskCode,
            ref int min,
            ref int max);

        /// <summary>
        /// maskCode is a byte here, while the masked statistics and min/max calls take it as an
        /// int.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Mask_Integer(
            NativeImageBuffer destImage,
            NativeImageBuffer mask,
            byte maskCode,
            int destValue);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Gradients_sY2(
            NativeImageBuffer sourceImage,
            NativeImageBuffer gradX,
            NativeImageBuffer gradY);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Gradients_YF(
            NativeImageBuffer sourceImage,
            NativeImageBuffer gradX,
            NativeImageBuffer gradY);

        /// <summary>
        /// The pack and unpack pair keep the same parameter order as the gradient calls: the single
        /// image first, then gradX, then gradY.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_YFXY_PackTo_VecYF(
            NativeImageBuffer destImage,
            NativeImageBuffer gradX,
            NativeImageBuffer gradY);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_VecYF_UnpackTo_YFXY(
            NativeImageBuffer sourceImage,
            NativeImageBuffer gradX,
            NativeImageBuffer gradY);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Gradients_Magnitude_YF(
            NativeImageBuffer destImage,
            NativeImageBuffer gradX,
            NativeImageBuffer gradY);

        /// <summary>
        /// min and max receive the result through ref floats and are not returned.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_GetMinMax(
            NativeImageBuffer image,
            ref float min,
            ref float max);
    }
}
