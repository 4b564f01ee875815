/*
 * Declares the platform-invoke entry points behind the public wrappers. Most bind to
 * Welsario.Native.dll, while the Canny, OpenCL, dilation and sigma-based Gauss calls bind to
 * Welsario.Native.CV.dll. Every declaration uses cdecl, and every buffer parameter is a
 * NativeImageBuffer passed by value: each call copies the struct, and pixel memory is reached
 * through its Data pointer. With no EntryPoint set, each C# method name is the export name looked
 * up.
 */
using System;
using System.Runtime.InteropServices;

namespace Welsario.Imaging.Native
{
    /// <summary>
    /// Being internal, these declarations are reachable only from within this assembly.
    /// </summary>
    internal static class UnsafeNativeMethods
    {
        #region Arithmetic

        /// <summary>
        /// A library is loaded on the first call into it. DllNotFoundException is raised if the DLL
        /// cannot be found, and EntryPointNotFoundException if it lacks the named export.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Add(NativeImageBuffer op1, NativeImageBuffer op2, NativeImageBuffer dest);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_AddCInt16(NativeImageBuffer source, Int16 c, NativeImageBuffer res);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Subtract(NativeImageBuffer op1, NativeImageBuffer op2, NativeImageBuffer dest);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Abs(NativeImageBuffer buffer);


        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Threshold_Inplace(NativeImageBuffer buffer, double leftThreshold,
                                                        double rightThreshold);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_BinaryThreshold(NativeImageBuffer sourceBuffer, NativeImageBuffer targetBuffer,
            double threshold);

        /// <summary>
        /// Intercept and slope travel as 32-bit floats in the same order that Intensity_Linear uses
        /// after its two buffers.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Transform_Inplace(NativeImageBuffer buffer, float intercept, float slope);

        #endregion

        #region Filters
        /// <summary>
        /// Overloads the CV-library ImageBuffer_Gauss by signature. This one binds to
        /// Welsario.Native.dll.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Gauss(NativeImageBuffer source, NativeImageBuffer dest, int mskSize);

        /// <summary>
        /// When called through ImageBufferMinMax, both buffers have already been checked for equal
        /// format and size.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Min(NativeImageBuffer image, NativeImageBuffer min);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Max(NativeImageBuffer image, NativeImageBuffer max);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_YF_Convert(NativeImageBuffer source, NativeImageBuffer dest, float scale);

        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Median(NativeImageBuffer source, NativeImageBuffer dest, int mskSize);

        /// <summary>
        /// The Interpolation enum marshals as its underlying int: NN is 0, LINEAR 1, CUBIC 2 and
        /// SMOOTH_EDGE 3. Reordering that enum changes the value the native call receives.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Resize(NativeImageBuffer source,
            NativeImageBuffer dest, Interpolation interpolation);

        #endregion

        #region Convert and flip

        /// <summary>
        /// ConvertGrayscale is the caller shown here, and it passes component 1.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Convert_Component(NativeImageBuffer sourceBuffer,
                                                                NativeImageBuffer destBuffer,
                                                                int component);

         /// <summary>
         /// Both ConvertCommon and ConvertGrayscale call this when the two formats differ.
         /// </summary>
         [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Convert_Direct(NativeImageBuffer sourceBuffer,
                                                             NativeImageBuffer destBuffer);

        /// <summary>
        /// Reached through NativeExtensions.CopyTo, which first requires equal size and format.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Copy(NativeImageBuffer source,
            NativeImageBuffer dest);

        /// <summary>
        /// Receives the intercept and slope that Intensity.Process derives from the window's Level
        /// and Width.
        /// </summary>
        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Intensity_Linear(NativeImageBuffer source,
            NativeImageBuffer dest, float intercept, float slope);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_VerticalFlip_Inplace(NativeImageBuffer sourceTarget);

        [DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Repack(NativeImageBuffer source, NativeImageBuffer res);
        #endregion

        #region CV

        /// <summary>
        /// l2Gradient is a C# bool with no MarshalAs attribute, so it marshals as a 4-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport("Welsario.Native.CV.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Canny(NativeImageBuffer sourceBuffer,
                                                    NativeImageBuffer destBuffer,
                                                    double lowThreshold,
                                                    double highThreshold,
                                                    int kernelSize,
                                                    bool l2Gradient);

        /// <summary>
        /// Both strings marshal as null-terminated ANSI strings; the bool argument and the bool
        /// result use the default 4-byte BOOL marshalling.
        /// </summary>
        [DllImport("Welsario.Native.CV.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetupOpenCLDevice([MarshalAs(UnmanagedType.LPStr)] string platformName, [MarshalAs(UnmanagedType.LPStr)] string deviceName, bool useGPU);

        /// <summary>
        /// Same entry name as the Welsario.Native.dll Gauss, but a different DLL and signature. The
        /// argument order is kernel, then sigma.
        /// </summary>
        [DllImport("Welsario.Native.CV.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Gauss(NativeImageBuffer sourceBuffer,
            NativeImageBuffer destBuffer, int kernel, double sigma);

        [DllImport("Welsario.Native.CV.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ImageBuffer_Dilate(NativeImageBuffer sourceBuffer,
            NativeImageBuffer destBuffer, int dilateSize);
        #endregion
    }
}
