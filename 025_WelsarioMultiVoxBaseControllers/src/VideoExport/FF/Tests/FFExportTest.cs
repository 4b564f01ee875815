/*
 * Runs every bound video export tool end to end. A sample CT series is loaded and the export
 * modules are added to the kernel. For each width in a list, each tool writes one file in which
 * every series image becomes a thumbnail frame of that width, passed as an ImageBuffer pointing
 * straight at locked bitmap memory.
 */
using System;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.NinjectModules;
using Welsario.MultiVox.Base.Testing;
using Welsario.MultiVox.BaseControllers.Tests;
using Welsario.MultiVox.BaseControllers.VideoExport.AVIModule;
using Welsario.MultiVox.BaseControllers.VideoExport.Base;
using Ninject;
using NUnit.Framework;
using Module = Welsario.MultiVox.BaseControllers.VideoExport.FF.Module;

namespace Welsario.MultiVox.BaseControllers.VideoExport.FF.Tests
{
    [TestFixture]
    internal class FFExportTest
    {
        [Test,RequiresSTA]
        public void Convert()
        {
            using (var kernel=new StandardKernel(new TestsModule()))
            {
                ImageSeries series=kernel.Get<ISeriesLoader>().LoadSeries(10, "CT", "SamplePatient");
                kernel.Load<ProgressModule>();
                kernel.Load<WinFormsModule>();
                // GetAll in the tool loop returns every IVideoExportTool bound by the loaded
                // modules, so each width produces one file per tool.
                kernel.Load<AVIExportModule>();
                kernel.Load<Module>();
                int[] widths=new int[] {
                    35,             //iPod
                    54,             //iPhone
                    64,
                    128,
                    111,
                    series.CenterFrame.Width,
                    311,312,313,314
                };

                foreach (var width in widths)
                {
                    foreach (var exportTool in kernel.GetAll<IVideoExportTool>())
                    {
                        // For width 64 and the AVI tool the name is res_64.avi; leaving the using
                        // block disposes the session and, for AVI, its writer.
                        using (var exportSession = exportTool.StartSession(String.Format("res_{0}{1}", width,exportTool.FileExtension)))
                        {
                            foreach (var image in series)
                            {
                                using (var bitmap=Thumbnail.MakeThumbnailBitmap(image,width))
                                {
                                    // Format32bppArgb keeps bytes as B, G, R, A in memory, which
                                    // is why the buffer below is declared BGRA; Stride may exceed
                                    // Width times 4 and is passed through unchanged.
                                    var bitmapData = bitmap.LockBits(
                                        new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
                                        System.Drawing.Imaging.ImageLockMode.WriteOnly, 
                                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                    using (ImageBuffer buffer = new ImageBuffer(bitmap.Width, bitmap.Height,
                                                                                    bitmapData.Stride, PixelFormat.BGRA,
                                                                                    bitmapData.Scan0))
                                    {
                                        exportSession.WriteFrame(buffer);
                                    }
                                    // Unlocking only after the buffer is disposed keeps Scan0
                                    // valid for as long as the buffer can reach it.
                                    bitmap.UnlockBits(bitmapData);
                                }
                            }
                        }

                    }
                }
            }
        }
    }
}
