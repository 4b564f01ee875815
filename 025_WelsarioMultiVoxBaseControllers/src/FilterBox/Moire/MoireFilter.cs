/*
 * Filters each image using a stored ImageSpectrum built from a reference image of exactly the same
 * size. Reference images are read once per process from a Moire folder under the working
 * directory. Each single-image file is zero-padded into a square power-of-two float buffer and
 * turned into a spectrum, keyed by the original width and height. A session pads the source the
 * same way, applies the matching spectrum, clamps the result to the destination format's range and
 * converts the top-left region back. The filter has no settings, so its control is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welsario.Dicom.Imaging;
using Welsario.EntLib.Logging;
using Welsario.Imaging;
using Welsario.Math;
using Welsario.Math.MV3DMath;
using Welsario.MultiVox.BaseControllers.Properties;
using Size = System.Drawing.Size;
using Rectangle = System.Drawing.Rectangle;

namespace Welsario.MultiVox.BaseControllers.FilterBox.Moire
{
    public class MoireFilter : IFilterBase
    {
        private class MoireFilterSession : IFilterSession
        {
            /// <summary>
            /// Shared by all sessions and filled only by the static constructor, so it holds
            /// whatever was loaded at first use for the rest of the process.
            /// </summary>
            private static Dictionary<Size, ImageSpectrum> spectrums;
            private ImageSeries series;            

            static MoireFilterSession()
            {
                spectrums = new Dictionary<Size, ImageSpectrum>();
                // Resolved against the process working directory, not the executable location. A
                // missing Moire folder leaves no reference spectra loaded, so no image is
                // filtered.
                string curDir= System.Environment.CurrentDirectory;
                string moireDir = System.IO.Path.Combine(curDir, "Moire");                
                string[] files = Directory.Exists(moireDir) ? Directory.GetFiles(moireDir) : new string[0];
                foreach (var file in files)
                {
                    try
                    {
                        // Files that yield zero images or more than one are skipped. A file that
                        // fails to read is logged as a warning, and the loop moves on to the next
                        // file.
                        Image[] images=DicomImageReader.GetImages(file).ToArray();
                        if (images.Length == 1)
                        {
                            // The reference goes into the top-left of a zeroed square buffer, the
                            // same layout FilterImage gives the padded source.
                            int fftSize = GetFFTSize(images[0].Size);                            
                            using(ImageBuffer buffer=new ImageBuffer(fftSize, fftSize, PixelFormat.YF))
                            {
                                buffer.Initialize(0);
                                using(ImageBuffer roi=buffer.GetSubImage(new Rectangle(0, 0, images[0].Width, images[0].Height)))
                                {
                                    using(DirectBufferScope target=roi.GetBufferScope())
                                    {
                                        using(DirectBufferScope source=images[0].Data.GetBufferScope())
                                        {
                                            ImageConverters.Convert(source.Buffer, target.Buffer);
                                        }
                                    }
                                }
                                // Keyed by the original size, not the padded one. A later file of
                                // the same size replaces an earlier one, and Directory.GetFiles
                                // gives no guaranteed order.
                                spectrums[images[0].Size] = new ImageSpectrum(buffer);
                            }                                                                                        
                        }
                    }
                    catch(Exception ex)
                    {
                        Log.WriteWarning(ex);
                    }
                }
            }

            public MoireFilterSession(ImageSeries series)
            {
                this.series = series;
            }

            public ImageSeries Series {
                get { return series; }
            }

            public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
            {
                // Images whose size has no reference spectrum leave destBuffer as it was.
                if (spectrums.ContainsKey(sourceImage.Size))
                {
                    int fftSize = GetFFTSize(sourceImage.Size);
                    using (ImageBuffer buffer = new ImageBuffer(fftSize, fftSize, PixelFormat.YF))
                    {
                        buffer.Initialize(0);
                        // Despite its name, target is the source image's buffer. The converted
                        // pixels land in roi, the top-left region of the padded buffer.
                        using (DirectBufferScope target = sourceImage.Data.GetBufferScope())
                        {
                            using (ImageBuffer roi = buffer.GetSubImage(new Rectangle(0, 0, sourceImage.Width, sourceImage.Height)))
                            {
                                Welsario.Imaging.ImageConverters.Convert(target.Buffer, roi);
                                // Works on the full padded buffer; the result is read back through
                                // roi, the region taken from buffer before the call.
                                spectrums[sourceImage.Size].Denoise(buffer, 1.0f);

                                // Clamping before the final conversion keeps values inside the
                                // destination's range: 0 to 255 for Y, 0 to 65535 for Y2, and
                                // -32768 to 32767 for sY2. Other formats are converted without
                                // clamping.
                                if (destBuffer.Format == PixelFormat.Y)
                                {
                                    ImageSubtract.ThresholdF(buffer, 0.0f, 255.0f);
                                }

                                if (destBuffer.Format == PixelFormat.Y2)
                                {
                                    ImageSubtract.ThresholdF(buffer, 0, 65535.0f);
                                }

                                if (destBuffer.Format == PixelFormat.sY2)
                                {
                                    ImageSubtract.ThresholdF(buffer, -32768, 32767.0f);
                                }

                                Welsario.Imaging.ImageConverters.Convert(roi, destBuffer);
                            }
                        }                                                
                    }                    
                }
            }            
        }

        /// <summary>
        /// Returns the smallest power of two, at least 2, that covers both sides. For 600x400 it
        /// doubles through 2, 4, up to 512 and stops at 1024; 512x512 stays at 512.
        /// </summary>
        private static int GetFFTSize(Size size)
        {
            int result = 2;
            while (size.Width > result || size.Height > result)
            {
                result *= 2;
            }
            return result;
        }

        public string Name
        {
            get { return Welsario.MultiVox.BaseControllers.Properties.Resources.String_MoireFilter; }
        }
        
        public UserControl QueryControl()
        {
            // The filter has no settings, so the control is a plain empty one.
            return new UserControl();
        }

        public IFilterSession QuerySession(ImageSeries series)
        {
            return new MoireFilterSession(series);
        }

        public event EventHandler ParametersChanged;
    }
}
