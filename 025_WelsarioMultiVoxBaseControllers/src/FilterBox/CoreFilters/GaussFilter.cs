/*
 * Gaussian smoothing built on KernelFilterBase. The base class supplies the settings, the pass
 * loop and the format handling, and the nested session only supplies the per-pass call to
 * FilterGauss.
 */
using Welsario.Imaging;
using Welsario.Math.Filters;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class GaussFilter : KernelFilterBase
    {
        public class GaussSession : KernelFilterSession
        {
            /// <summary>
            /// Sources in these six formats are filtered in their own format. Any other format goes
            /// through the float YF conversion in the base session.
            /// </summary>
            public GaussSession(ImageSeries series, Kernel kernel, int iter) :
                base(series, kernel, iter, 
                    new PixelFormat[] { 
                        PixelFormat.Y, 
                        PixelFormat.Y2, 
                        PixelFormat.sY2, 
                        PixelFormat.BGR, 
                        PixelFormat.BGRA, 
                        PixelFormat.BGRF})
            {
            }

            protected override void FilterBy(ImageBuffer source, ImageBuffer dest, int kernelSize, PixelFormat realFormat)
            {             
                // realFormat is not used here. kernelSize is 3 or 5, as chosen by the base session
                // from the kernel.
                FilterGauss.FilterImage(source, dest, kernelSize);
            }
        }

        public override IFilterSession QuerySession(ImageSeries series)
        {
            // The session takes the kernel and pass count that are current at this call.
            return new GaussSession(series, this.GKernel, this.Iterrations);
        }


        public override string Name
        {
            get {return Welsario.MultiVox.BaseControllers.Properties.Resources.String_GaussFilter; }
        }           
    }
}
