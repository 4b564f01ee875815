/*
 * Computes the pixel-wise sum or difference of two images on demand, writing into a buffer that a
 * caller passes to Restore. The operands, the operation and the motion-correction flag are
 * captured at construction and not read until Restore runs. Restore passes both images through
 * their modality LUT into sY2 work buffers. When motion correction is on, it registers the second
 * onto the first, then adds or subtracts into the destination.
 */
namespace Welsario.MultiVox.BaseControllers.ArithmImages
{
	using Math = System.Math;
    using System;
    using System.Drawing;

    using Welsario.Imaging;
    using Welsario.Imaging.Native;
    using Welsario.MultiVox.Base.Native;
    using Welsario.MultiVox.BaseControllers.Registration;
    using Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel;
    using Welsario.MultiVox.Base;
    using Welsario.MultiVox.Base.Extensions;
    using Welsario.Dicom.Lib;
using Image = Welsario.Imaging.Image;

    public class ArithProxy : IImageBufferStore
    {
        readonly Image op1_data;
        readonly Image op2_data;
        readonly OperationType ot;
        readonly bool useMotionCorrection;

        public ArithProxy(Image op1_data, Image op2_data, OperationType ot, bool useMotionCorrection)
        {
            this.op1_data = op1_data;
            this.op2_data = op2_data;
            this.ot = ot;
            this.useMotionCorrection = useMotionCorrection;
        }

        public void Restore(ImageBuffer buffer)
        {
            // All three work buffers take the width and height of op1_data only, so op2_data is
            // converted into a buffer of the first operand's dimensions.
            using (var bufferIAdd = new ImageBuffer(
                op1_data.Width,
                op1_data.Height,
                PixelFormat.sY2))
            using (var bufferIImage2 = new ImageBuffer(
                op1_data.Width,
                op1_data.Height,
                PixelFormat.sY2))
            using (var buff3 = new ImageBuffer(
                op1_data.Width,
                op1_data.Height,
                PixelFormat.sY2))
            {
                NativeModalityLut.ApplyLut(op1_data, bufferIAdd);
                NativeModalityLut.ApplyLut(op2_data, bufferIImage2);

                if (this.useMotionCorrection)
                {
                    // register
                    using (var image2DScope1 = new Image(
                                                   bufferIAdd).ToNativeMetricScope
                        ())
                    using (var image2DScope2 = new Image(
                                                   bufferIImage2).ToNativeMetricScope
                        ())
                    {
                        // The registration region is a centered square whose side is the shorter
                        // edge divided by the square root of two. For example, with 512x400 the
                        // side is (int)(400/1.414…) = 282, and the origin is ((512-282)/2,
                        // (400-282)/2) = (115, 59).
                        var side = (int)(Math.Min(bufferIAdd.Width, bufferIAdd.Height) / Math.Pow(2.0, 0.5));

                        // The registered form of the second image is written into buff3 rather
                        // than in place, so both inputs stay unchanged during registration.
                        UnsafeNativeMethods.Image2D_Registration(
                            image2DScope1.NativeMetric,
                            image2DScope2.NativeMetric,
                            buff3.ToNative(),
                            new Point2D_Int((bufferIAdd.Width - side) / 2, (bufferIAdd.Height - side) / 2),
                            new Point2D_Int(side, side),
                            0.010f,
                            0.100f,
                            400,
                            false);

                        // Copying the registered result over bufferIImage2 means the arithmetic
                        // below uses the aligned second image in place of the raw one.
                        Welsario.Imaging.ImageBuffer.Copy(buff3, bufferIImage2);
                    }
                }

                // An operation other than Add or Subtract throws only after the LUT and
                // registration work is done, leaving the destination buffer unwritten.
                if (ot == OperationType.Add)
                {
                    ArithMethods.Add(bufferIAdd.ToNative(), bufferIImage2.ToNative(), buffer.ToNative());
                }
                else if (ot == OperationType.Subtract)
                {
                    ArithMethods.Subtract(bufferIAdd.ToNative(), bufferIImage2.ToNative(), buffer.ToNative());
                }
                else throw new ArgumentException("Not supported operation:" + ot.ToString());
            }
        }
    }
}
