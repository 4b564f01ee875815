/*
 * Filters one image through a multilevel pyramid. The source is converted to a float plane, or for
 * BGR and BGRA to one float plane per colour component in turn. Its mean and dispersion are
 * measured, a level count is chosen from the image size, and the pyramid is composed with subclass
 * coefficients and p. The result is shifted back to the original mean, passed through two
 * overridable hooks, clamped to the destination format's range and written out. Subclasses must
 * supply BuildKoeffs; all per-image buffers are local to the call, so only series and p persist
 * across calls.
 */
using System;
using System.Linq;
using System.Text;
using Welsario.Imaging;
using Welsario.Math;
using Welsario.Math.MV3DMath;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Native;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public abstract class PyramidSessionBase : IFilterSession
    {
        private readonly float p;
        private readonly ImageSeries series;

        protected abstract float[] BuildKoeffs(int numLevel);

        protected PyramidSessionBase(ImageSeries series, float p)
        {
            this.series = series;
            this.p = p;
        }

        public ImageSeries Series
        {
            get { return series; }
        }

        public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
        {
            FilterImageBuffer(sourceImage.Data, destBuffer, sourceImage.Min, sourceImage.Max);
        }

        public void FilterImageBuffer(IImageBuffer sourceImage, ImageBuffer destBuffer, int sourceMin, int sourceMax)
        {
            // Despite its name, singleChannel is true for BGR and BGRA, which are then processed
            // one component at a time; every other format is converted as a whole.
            var singleChannel = sourceImage.Format == PixelFormat.BGR || sourceImage.Format == PixelFormat.BGRA;
            int colorChannel = 0;

            int realMin = sourceMin;
            int realMax = sourceMax;

            using (var srcBufferScope = DirectImageBufferProxy.GetBufferScope(sourceImage))
            {
                using (var srcBuffer = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.YF))
                using (var tmpBuff = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.YF))
                {
                    // For non-colour formats the loop runs once. For BGR/BGRA it runs for
                    // components 0, 1 and 2, so an alpha component is never filtered.
                    do
                    {
                        if (!singleChannel)
                        {
                            ImageConverters.Convert(srcBufferScope.Buffer, srcBuffer);
                        }
                        else
                        {
                            ImageConverters.Convert(srcBufferScope.Buffer, srcBuffer, (ColorComponent)colorChannel);
                        }

                        float average = 0; float dispersion = 0;

                        if (!singleChannel)
                        {
                            // Statistics come from the original buffer rather than the float copy,
                            // so the mean restored later is in source units.
                            StatMethods.BufferAverageDispersion(srcBufferScope.Buffer, new ModalityLut(0, 1), ref average, ref dispersion);
                        }
                        else
                        {
                            // Colour statistics are taken from the current component alone,
                            // extracted into a temporary Y buffer.
                            using (var tmpSingleChannelBuffer = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.Y))
                            {
                                ImageConverters.Convert(srcBufferScope.Buffer, tmpSingleChannelBuffer, (ColorComponent)colorChannel);
                                StatMethods.BufferAverageDispersion(tmpSingleChannelBuffer, new ModalityLut(0, 1), ref average, ref dispersion);
                            }
                        }

                        // Halves each side (rounding up) while both exceed 32. For 512x400 this
                        // gives 256x200, 128x100, 64x50 and 32x25, so levCnt is 5; an image with a
                        // side of 32 or less gets a single level.
                        int levCnt = 1;
                        int w = srcBuffer.Width;
                        int h = srcBuffer.Height;

                        while (w > 32 && h > 32)
                        {
                            w = (w + 1) / 2;
                            h = (h + 1) / 2;

                            levCnt++;
                        }

                        using (var pyramid = new Pyramid(srcBuffer, levCnt))
                        {
                            // BuildKoeffs receives the level count and returns the gains handed to
                            // ComposePyramid together with p.
                            float[] filers = BuildKoeffs(levCnt);
                            pyramid.ComposePyramid(tmpBuff, filers, p);
                        }

                        // Runs before the mean correction, so its changes are included in the new
                        // mean.
                        PyramidPostProcessing(tmpBuff, srcBuffer);

                        float averageNew = 0, dispersionNew = 0;

                        // Shifting by the mean difference keeps overall brightness: mean 120
                        // before and 117.5 after adds 2.5 to every pixel.
                        StatMethods.BufferAverageDispersion(tmpBuff, new ModalityLut(0, 1), ref averageNew, ref dispersionNew);
                        ImageSubtract.AddImageC(tmpBuff, average - averageNew);
                        // The hook receives the original mean but the dispersion of the processed
                        // buffer; the constant shift leaves that dispersion unchanged.
                        ResImageProcessing(srcBuffer, tmpBuff, realMin, realMax, average, dispersionNew);

                        // The checks are independent, so a 1-byte format such as BGR is also
                        // clamped to 0..255 by the BytesPerComponent test.
                        if (destBuffer.Format == PixelFormat.Y)
                        {
                            ImageSubtract.ThresholdF(tmpBuff, 0f, 255f);
                        }
                        if (destBuffer.Format == PixelFormat.Y2)
                        {
                            ImageSubtract.ThresholdF(tmpBuff, 0f, 65535f);
                        }
                        if (destBuffer.Format == PixelFormat.sY2)
                        {
                            ImageSubtract.ThresholdF(tmpBuff, -32768f, 32767f);
                        }
                        if (destBuffer.Format.BytesPerComponent == 1)
                        {
                            ImageSubtract.ThresholdF(tmpBuff, 0f, 255f);
                        }
                        // Colour output is written one component per pass, so destBuffer is
                        // complete only after the third pass.
                        if (!singleChannel)
                        {
                            ImageConverters.Convert(tmpBuff, destBuffer);
                        }
                        else
                        {
                            ImageConverters.SetComponent(tmpBuff, destBuffer, (ColorComponent)colorChannel);
                        }

                        colorChannel++;
                    } while (singleChannel && colorChannel < 3);
                }

            }
        }

        /// <summary>
        /// No-op by default; called after the mean correction and before clamping.
        /// </summary>
        protected virtual void ResImageProcessing(ImageBuffer sourceBuffer, ImageBuffer destBuffer, int sourceMin, int sourceMax, float processedAverage, float processedDispersion)
        {

        }

        /// <summary>
        /// No-op by default; called on the composed pyramid output before the mean correction.
        /// </summary>
        protected virtual void PyramidPostProcessing(ImageBuffer buffer, ImageBuffer sourceBuffer)
        {

        }
    }
}
