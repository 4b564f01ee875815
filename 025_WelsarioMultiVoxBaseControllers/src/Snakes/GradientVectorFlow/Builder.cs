/*
 * Builds a gradient vector flow field from an sY2 image. BuildFromSY2 smooths the source, takes
 * its gradients and turns their magnitude into an edge map rescaled by the edge range. It then
 * takes the gradients of that map and packs the two components into a float buffer twice as wide.
 * The native GVF routine turns that buffer into the flow in destBuffer. CopyWithoutBorder moves
 * only the interior, five pixels in from each side.
 */
using System;
using System.Linq;
using System.Text;
using Welsario.Imaging;
using Welsario.Imaging.Native;

namespace Welsario.MultiVox.BaseControllers.Snakes.GradientVectorFlow
{
    /// <summary>
    /// Build GVF buffer from source image.
    /// </summary>
    public static class Builder
    {
        /// <summary>
        /// Does build GVF buffer using VecYF format from sY2 source image buffer.
        /// </summary>
        /// <param name="sourceBuffer"> Source image buffer. </param>
        /// <param name="destBuffer"> Dest buffer for applying GVF force. </param>
        /// <param name="noiseLevel"> Noise level for GVF. </param>
        /// <param name="iterations"> Iterations count for GVF. </param>
        /// <param name="edgeRangeMin"> Contour image range transform. </param>
        /// <param name="edgeRangeMax"> Contour image range transform. </param>
        static public void BuildFromSY2(ImageBuffer sourceBuffer, ImageBuffer destBuffer,
            double noiseLevel, int iterations, float edgeRangeMin, float edgeRangeMax)
        {
            // The dest must be YF, twice the source width and the same height; a 256 × 200 source
            // needs a 512 × 200 dest.
            if(sourceBuffer.Format != PixelFormat.sY2)
                throw new ArgumentException("Source format must be sY2");
            if(destBuffer.Format != PixelFormat.YF)
                throw new ArgumentException("Dest format must be YF");
            if(sourceBuffer.Width * 2 != destBuffer.Width)
                throw new ArgumentException("Dest width must be source.Width * 2");
            if(sourceBuffer.Height != destBuffer.Height)
                throw new ArgumentException("Source height must be equal dest height");

            // The same value is the Gaussian size here and the trimmed margin in
            // CopyWithoutBorder.
            const int borderSize = 5;

            // fill described edge
            using (ImageBuffer gradXBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
            using (ImageBuffer gradYBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
            using (ImageBuffer gvfBuffer = new ImageBuffer(sourceBuffer.Width * 2, sourceBuffer.Height, PixelFormat.YF))
            {
                // The smoothed image and the inner buffers are released before the GVF step;
                // gradXBuffer and gradYBuffer survive to be packed.
                using (ImageBuffer borderBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, sourceBuffer.Format))
                {
                    // make border after GVF
                    GaussFilter.Filter(sourceBuffer.ToNative(), borderBuffer.ToNative(), borderSize);
                    // make parameterized GVF
                    // make edge imagee
                    using (ImageBuffer edgeImageBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
                    using (ImageBuffer gradXBufferGauss = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
                    using (ImageBuffer contourBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
                    {
                        // Going by BuildGradients' output order, edgeImageBuffer receives the X
                        // gradient and gradXBufferGauss the Y gradient.
                        Gradients.BuildGradients(borderBuffer, edgeImageBuffer, gradXBufferGauss);

                        // fill contour image
                        CopyWithoutBorder(edgeImageBuffer, gradXBuffer);
                        // These first-pass interiors only feed the magnitude; the second pass
                        // overwrites the same rectangle.
                        CopyWithoutBorder(gradXBufferGauss, gradYBuffer);

                        // magnitude
                        Gradients.Magnitude_YF(contourBuffer, gradXBuffer, gradYBuffer);

                        // solve parameters
                        float range = 1.0f / (edgeRangeMax - edgeRangeMin);
                        // Under v·range + offset, edgeRangeMin maps to 0 and edgeRangeMax to 1;
                        // min 10 and max 30 give range 0.05 and offset −0.5, so 20 becomes 0.5.
                        // Equal bounds make range infinite.
                        float offset = -range * edgeRangeMin;

                        // make threshold
                        ArithMethods.TransformInplace(contourBuffer.ToNative(), offset, range);
                        ArithMethods.ThresholdInplace(contourBuffer.ToNative(), 0, 1);

                        // make gradient
                        Gradients.BuildGradients(contourBuffer, edgeImageBuffer, gradXBufferGauss);
                        // fill
                        CopyWithoutBorder(edgeImageBuffer, gradXBuffer);
                        // The edge map's gradients replace the interior of gradXBuffer and
                        // gradYBuffer, and these are what get packed.
                        CopyWithoutBorder(gradXBufferGauss, gradYBuffer);
                    }
                }

                // build in layers buffer
                Gradients.PackTo_VecYF(gvfBuffer, gradXBuffer, gradYBuffer);
                // build GVF
                UnsafeNativeMethods.Image2D_GradientVectorFlow_VecYF(
                    gvfBuffer.ToNative(), destBuffer.ToNative(), noiseLevel, iterations);
            }
        }

        /// <summary>
        /// Copies the rectangle at (5, 5) sized from the source, width − 10 by height − 10, to the
        /// same place in destBuffer. Both buffers must be larger than 10 pixels each way, and
        /// dest's frame is left untouched.
        /// </summary>
        static private void CopyWithoutBorder(ImageBuffer sourceBuffer, ImageBuffer destBuffer)
        {
            const int borderSize = 5;
                // copy with cut border
                using(ImageBuffer source = sourceBuffer.GetSubImage(new System.Drawing.Rectangle(borderSize, borderSize, 
                    sourceBuffer.Width - borderSize * 2, sourceBuffer.Height - borderSize * 2)))
                using(ImageBuffer dest = destBuffer.GetSubImage(new System.Drawing.Rectangle(borderSize, borderSize,
                    sourceBuffer.Width - borderSize * 2, sourceBuffer.Height - borderSize * 2)))
                {
                    ImageBuffer.Copy(source, dest);
                }
        }

        /// <summary>
        /// Returns a new YF buffer holding the smoothed source's gradient magnitude in its
        /// interior; the caller must dispose it.
        /// </summary>
        static private ImageBuffer GenerateEdgeImage(ImageBuffer sourceBuffer)
        {
            const int borderSize = 5;

            using (ImageBuffer xBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
            using (ImageBuffer yBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, PixelFormat.YF))
            {
                using (ImageBuffer borderBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, sourceBuffer.Format))
                {
                    // make border after GVF
                    GaussFilter.Filter(sourceBuffer.ToNative(), borderBuffer.ToNative(), borderSize);
                    Gradients.BuildGradients(borderBuffer, xBuffer, yBuffer);
                    using (ImageBuffer edgeBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height,
                        PixelFormat.YF))
                    {
                        Gradients.Magnitude_YF(edgeBuffer, xBuffer, yBuffer);

                        ImageBuffer resultBuffer = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height,
                            PixelFormat.YF);

                        // copy with cut border
                        using (ImageBuffer eBuffer = edgeBuffer.GetSubImage(new System.Drawing.Rectangle(borderSize,
                            borderSize, sourceBuffer.Width - borderSize * 2, sourceBuffer.Height - borderSize * 2)))
                        using (ImageBuffer rBuffer = resultBuffer.GetSubImage(new System.Drawing.Rectangle(borderSize,
                            borderSize, sourceBuffer.Width - borderSize * 2, sourceBuffer.Height - borderSize * 2)))
                        {
                            ImageBufferConvertYF.Convert(eBuffer.ToNative(), rBuffer.ToNative(), 1);
                        }

                        // Only the temporaries are disposed by the using blocks; the caller owns
                        // resultBuffer.
                        return resultBuffer;
                    }
                }
            }
        }
    }
}
