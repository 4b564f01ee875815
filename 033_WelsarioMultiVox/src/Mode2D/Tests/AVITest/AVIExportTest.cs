/*
 * Loads the stored studies for a fixed patient name, sorts the first CT series by instance, and
 * writes it to two AVI files: first uncompressed, then compressed. For every image, its LUT
 * converts the raw pixels into one reused BGRA buffer sized from the series' center frame, and
 * that buffer is written as a frame. Everything runs inside an MVoxTestContextHelper scope.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Base.LocalDB;
using NUnit.Framework;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Welsario.MultiVox.BaseControllers.Tests.Utils;
using Welsario.Framework;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.Mode2D.Tests.AVITest
{
    [TestFixture]
    public class AVIExportTest
    {
        [Test, RequiresSTA]
        public void SaveToFile()
        {
            using (new MVoxTestContextHelper())
            {
                // Clearing the list first makes the count assertion reflect only the series loaded
                // here.
                ImageSeriesList.Default.Clear();
                var items = Storage.ItemsForPatient("Doe", "");
                Storage.UpdateAddedDateStateForItems(items);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(items.Select(w => w.FilePath).ToArray()), false);

                Assert.AreNotEqual(0, ImageSeriesList.Default.Count, string.Format("Series patient name {0}^ not found", "Doe"));
                // First throws if the loaded studies contain no CT series.
                var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "CT").First();
                ImageContextMenuStrip.ResortSeries(series,
                    new ImageContextMenuStrip.SortOptions(ImageContextMenuStrip.SortEnum.Instance,
                                        true));

                // Every image must have the same size, because a single buffer sized from
                // CenterFrame is reused for all frames.
                Assert.AreEqual(series.Select(w => w.Size).Distinct().Count(), 1);
                var size = series.CenterFrame.Size;

                /// Тест на несжатый Avi файл.
                WriteUncompressed(series, size);

                /// Тест на сжатый Avi файл.
                WriteCompressed(series, size);


            }
        }

        private void WriteCompressed(ImageSeries series, Size d_size)
        {
            // Writes the same codec name to both the x86 and the x64 setting before the
            // compressing writer is created.
            LocalSettings.Instance.AVICompressionX86 = LocalSettings.Instance.AVICompressionX64 = "MSVC";

            // The last argument true requests compression; WriteUncompressed passes false instead.
            using (AVIWriter writer = new AVIWriter(Path.Combine(@"e:\temp", "avi_compressed.avi"), 24, d_size, true))
            {
                using (var buffer = new ImageBuffer(d_size.Width, d_size.Height, Welsario.Imaging.PixelFormat.BGRA))
                {
                    foreach (var image in series)
                    {
                        // The raw data is reachable only inside this scope, so the LUT conversion
                        // copies it into the outer buffer before the scope ends.
                        using (var bufferScope = DirectImageBufferProxy.GetBufferScope(image.Data))
                        {
                            image.Lut.ToLut(255).Convert(bufferScope.Buffer, buffer);
                        }
                        writer.WriteFrame(buffer);
                    }
                }
            }
        }

        /// <summary>
        /// Same loop as WriteCompressed, but leaves the codec settings alone and passes false to
        /// request no compression.
        /// </summary>
        private static void WriteUncompressed(ImageSeries series, Size d_size)
        {
            using (AVIWriter writer = new AVIWriter(Path.Combine(@"e:\temp", "avi_uncompressed.avi"), 24, d_size, false))
            {
                using (var buffer = new ImageBuffer(d_size.Width, d_size.Height, Welsario.Imaging.PixelFormat.BGRA))
                {
                    foreach (var image in series)
                    {
                        using (var bufferScope = DirectImageBufferProxy.GetBufferScope(image.Data))
                        {
                            image.Lut.ToLut(255).Convert(bufferScope.Buffer, buffer);
                        }
                        writer.WriteFrame(buffer);
                    }
                }
            }
        }
    }
}
