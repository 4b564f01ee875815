/*
 * Wraps native pixel arithmetic on NativeImageBuffer values: adding and subtracting two images,
 * adding a constant, absolute value, in-place thresholding and linear transform, and binary
 * thresholding. The two-image operations first run Validate, which throws before any native call
 * when sizes differ. The other methods hand their arguments straight to UnsafeNativeMethods.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class ArithMethods
    {
        public static void Add(NativeImageBuffer im1, NativeImageBuffer im2, NativeImageBuffer res)
        {
            Validate(im1, im2, res);
            UnsafeNativeMethods.ImageBuffer_Add(im1, im2, res);
        }
        /// <summary>
        /// The constant goes to the native side as a 16-bit signed value, so it must lie between
        /// -32768 and 32767.
        /// </summary>
        public static void Add(NativeImageBuffer source, short c, NativeImageBuffer dest)
        {
            UnsafeNativeMethods.ImageBuffer_AddCInt16(source, c, dest);
        }
        public static void Subtract(NativeImageBuffer im1, NativeImageBuffer im2, NativeImageBuffer res)
        {
            Validate(im1, im2, res);
            UnsafeNativeMethods.ImageBuffer_Subtract(im1, im2, res);
        }
        public static void Abs(NativeImageBuffer buffer)
        {
            UnsafeNativeMethods.ImageBuffer_Abs(buffer);
        }
        public static void ThresholdInplace(NativeImageBuffer buffer, double leftThreshold, double rightThreshold)
        {
            UnsafeNativeMethods.ImageBuffer_Threshold_Inplace(buffer, leftThreshold, rightThreshold);
        }
        public static void TransformInplace(NativeImageBuffer buffer, float intercept, float slope)
        {
            UnsafeNativeMethods.ImageBuffer_Transform_Inplace(buffer, intercept, slope);
        }
        public static void BinaryThreshold(NativeImageBuffer sourceBuffer, NativeImageBuffer targetBuffer,
            double threshold)
        {
            // Only the target's format is tested here, and it must be Y. The source's format goes
            // to the native routine as it is.
            if (targetBuffer.Format != NativePixelFormat.Y) {
                throw new ArgumentException("Target buffer must be Y format");
            }
            UnsafeNativeMethods.ImageBuffer_BinaryThreshold(sourceBuffer, targetBuffer, threshold);
        }

        /// <summary>
        /// Checking im1 against im2, then im2 against res, makes all three sizes equal by
        /// transitivity. Formats are not compared.
        /// </summary>
        static void Validate(NativeImageBuffer im1, NativeImageBuffer im2, NativeImageBuffer res)
        {
            if (im1.Size != im2.Size) {
                throw new ArgumentException("Size must be equal");
            }
            if (im2.Size != res.Size) {
                throw new ArgumentException("Size must be equal");
            }
        }
    }
}
