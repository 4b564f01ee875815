/*
 * Kernel filter whose session applies FilterSharpen to each buffer for the listed pixel formats.
 * When a Y2 image is processed as a float buffer, the result is clamped back to 0..65535.
 */
using Welsario.Imaging;
using Welsario.Math.Filters;
using Welsario.Imaging.Native;
using Welsario.Math.MV3DMath;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class SharpenFilter : KernelFilterBase
    {
        public override IFilterSession QuerySession(ImageSeries series)
        {
            // The kernel and iteration count go to the base session; FilterBy itself ignores
            // kernelSize.
            return new SharpenSession(series, GKernel, Iterrations);
        }

        public override string Name
        {
            get { return Resources.String_SharpenFilter; }
        }

        public class SharpenSession : KernelFilterSession
        {
            public SharpenSession(ImageSeries series, Kernel kernel, int iter)
                : base(series, kernel, iter, PixelFormat.Y, PixelFormat.sY2, PixelFormat.BGR, PixelFormat.BGRA,
                                    PixelFormat.BGRF)
            {
            }

            protected override void FilterBy(ImageBuffer source, ImageBuffer dest, int kernelSize, PixelFormat realFormat)
            {
                FilterSharpen.FilterImage(source, dest);

                // The clamp applies only when the original format was Y2 and the buffer reached
                // here as YF, so the float result fits the 16-bit unsigned range.
                if (realFormat == PixelFormat.Y2 && source.Format == PixelFormat.YF)
                {
                    ImageSubtract.ThresholdF(dest, 0f, 65535f);
                }
            }

            
        }
    }
}
