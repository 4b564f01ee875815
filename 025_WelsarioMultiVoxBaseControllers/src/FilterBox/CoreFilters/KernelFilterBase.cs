/*
 * Shared base for filters driven by a kernel choice and a pass count. The filter object holds
 * these two settings. It restores them from FilterPropertyStorage on construction and saves them
 * whenever a setter raises ParametersChanged. A subclass's QuerySession passes their current
 * values to a KernelFilterSession. The session runs the subclass's FilterBy once per pass. It
 * works directly on the source format when that format is in the subclass's quick list; otherwise
 * it filters float YF copies and converts the result into the destination at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Math.Filters;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public abstract class KernelFilterBase : IFilterBase
    {

        /// <summary>
        /// Persisted form of Iterrations and GKernel, stored as BinaryFormatter bytes under the
        /// concrete filter type's name.
        /// </summary>
        [Serializable]
        public class _StoreSettings
        {
            public int Iter;
            public Kernel Kernel;            
        }
        public KernelFilterBase()
        {
            // Subscribing before LoadSettings is harmless, because LoadSettings assigns the
            // backing fields rather than the properties. Restoring therefore raises no event and
            // writes nothing back.
            ParametersChanged += SaveSettings;
            LoadSettings();
        }


        private void LoadSettings()
        {
            // GetSettings returns null when nothing is stored or the bytes fail to deserialize. In
            // that case the defaults stay: one pass and the default Kernel value.
            _StoreSettings settings = (_StoreSettings)FilterPropertyStorage.GetSettings(this.GetType());
            if (settings != null)
            {
                iterrations = settings.Iter;
                this.gKernel = settings.Kernel;
                
            }
        }

        private void SaveSettings(object sender, EventArgs e)
        {
            _StoreSettings settings = new _StoreSettings();
            settings.Iter = Iterrations;
            settings.Kernel = this.gKernel;
            // GetType() gives the concrete subclass, so each derived filter keeps its own entry.
            FilterPropertyStorage.SaveSettings(this.GetType(), settings);
        }

        /// <summary>
        /// Runs filtering with the values fixed at construction in readonly fields. Changing the
        /// owning filter afterwards does not reach an existing session.
        /// </summary>
        public abstract class KernelFilterSession : IFilterSession
        {
            private readonly int iter;
            private readonly Kernel kernel;            
            private readonly ImageSeries series;
            private readonly PixelFormat[] formats;
           
                        
            /// <summary>
            /// Filters one pass from source into dest. realFormat is always the original image
            /// format, even on the conversion path where both buffers are YF.
            /// </summary>
            protected abstract void FilterBy(ImageBuffer source, ImageBuffer dest, int kernelSize, PixelFormat realFormat);

            public ImageSeries Series
            {
                get { return series; }
            }
            
            public KernelFilterSession(ImageSeries series, Kernel kernel, int iter, params PixelFormat[] quickFormats)
            {
                this.formats = quickFormats;
                this.series = series;
                this.kernel = kernel;
                this.iter = iter;
            }

            public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
            {
                // Kernel.K5_5 gives a size of 5, and every other kernel value gives 3.
                int kernelSize = 3;
                if (kernel == Kernel.K5_5)
                {
                    kernelSize = 5;
                }

                ImageBuffer cache = null;

                // Fast path: the first pass filters the source buffer directly in its own format.
                if (formats.Contains(sourceImage.Format))
                {                    
                    
                    // Example with iter 3: pass 0 filters the source into destBuffer. Passes 1 and
                    // 2 each copy destBuffer into cache and filter cache back into destBuffer, so
                    // each pass smooths the previous result. With iter 0 or less, no pass runs
                    // here.
                    for (int i = 0; i < iter; i++)
                    {
                        if (i == 0)
                        {
                            // The source's pixel buffer is opened only for the first pass; later
                            // passes never read the source again.
                            using (DirectBufferScope source = sourceImage.Data.GetBufferScope())
                            {
                                FilterBy(source.Buffer, destBuffer, kernelSize, sourceImage.Format);
                            }
                        }
                        else
                        {
                            if (cache == null)
                            {
                                // Later passes need a separate source, since filtering in place
                                // would read already-smoothed neighbours. The cache is allocated
                                // once and reused; it is disposed once filtering finishes.
                                cache = new ImageBuffer(sourceImage.Width, sourceImage.Height, sourceImage.Format);
                            }
                            ImageBuffer.Copy(destBuffer, cache);

                            FilterBy(cache, destBuffer, kernelSize, sourceImage.Format);
                            
                        }
                    }

                }
                else
                {
                    // Formats outside the quick list are converted to single-channel float YF,
                    // filtered there and converted back. On this path FilterBy sees only YF
                    // buffers.
                    using (ImageBuffer si = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.YF))
                    {
                        using (ImageBuffer di = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.YF))
                        {
                            using (DirectBufferScope source = sourceImage.Data.GetBufferScope())
                            {
                                ImageConverters.Convert(source.Buffer, si);
                            }

                            for (int i = 0; i < iter; i++)
                            {
                                if (i == 0)
                                {
                                    FilterBy(si, di, kernelSize, sourceImage.Format);
                                }
                                else
                                {
                                    if (cache == null)
                                    {
                                        // The cache takes the same size and format as si, so the
                                        // copy from di matches it.
                                        cache = new ImageBuffer(si.Width, si.Height, si.Format);
                                    }
                                    ImageBuffer.Copy(di, cache);

                                    FilterBy(cache, di, kernelSize, sourceImage.Format);
                                }
                            }

                            // Converts the float result into destBuffer's own format.
                            ImageConverters.Convert(di, destBuffer);

                        }
                    }
                }
                // The cache exists only when iter was 2 or more.
                if (cache != null)
                {
                    cache.Dispose();
                }
            }

            
        }

        public abstract string Name
        {
            get;            
        }

        public abstract IFilterSession QuerySession(ImageSeries series);        
        
        /// <summary>
        /// One pass by default, until stored settings or the setter change it.
        /// </summary>
        int iterrations = 1;

        public int Iterrations
        {
            get { return iterrations; }
            set 
            { 
                // Every assignment raises ParametersChanged, even when the value is unchanged, and
                // so triggers SaveSettings.
                iterrations = value;
                if (ParametersChanged!=null)
                {
                    ParametersChanged.Invoke(this, EventArgs.Empty);
                }

            }
        }

        Kernel gKernel;

        public Kernel GKernel
        {
            get { return gKernel; }
            set 
            { 
                gKernel = value;
                if (ParametersChanged != null)
                {
                    ParametersChanged.Invoke(this, EventArgs.Empty);
                }
            }
        }
        
        public UserControl QueryControl()
        {            
            // Each call builds a new control bound to this filter instance.
            return new KernelBaseControl(this);
        }

        public event EventHandler ParametersChanged;
    }
}
