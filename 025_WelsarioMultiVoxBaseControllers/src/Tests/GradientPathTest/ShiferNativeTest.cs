/*
 * Loads up to 20 files for a fixed patient name, takes the first MR series, and times native
 * horizontal and vertical gradient passes over its centre frame into sY2 buffers. It then times a
 * gradient path search between (10,13) and (150,8) with smoothing 20, shows the frame beside the
 * horizontal gradient, and waits for console input.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Welsario.Imaging;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.GradientPathTest
{
	[TestFixture]
	public class ShiferNativeTest
	{
		[Test, RequiresSTA]
		public void TestNativeCall()
		{
			using (new Base.MVoxTestContextHelper())
			{
				ImageSeriesList.Default.Clear();

				LocalCacheHelper.AsyncDicomLoading(
					LocalCacheHelper.GetLoadingItems(
					Base.LocalDB.Storage.ItemsForPatient("Zdrav", "").Take(20)
					.Select(w => w.FilePath).ToArray()), false);

				// Fails when nothing was loaded; First below still throws if none of the loaded
				// series is MR.
				Assert.AreNotEqual(0, ImageSeriesList.Default.Count, "Series patient name Zdrav^ not found");
				var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "MR").First();

				using (var dstBuffer = new ImageBuffer(series.CenterFrame.Width, series.CenterFrame.Height, PixelFormat.sY2))
				{
					using (var gradientBuffer = new ImageBuffer(series.CenterFrame.Width, series.CenterFrame.Height, PixelFormat.sY2))
					{
						var src = series.CenterFrame.Data;
						var sw = new Stopwatch();
						sw.Start();
						UnsafeNativeMethods.HorisontalGradient_sY2(src.Pointer, src.Width, src.Height, src.Pitch, dstBuffer.Pointer, dstBuffer.Pitch);
						UnsafeNativeMethods.VerticalGradient_sY2(src.Pointer, src.Width, src.Height, src.Pitch, gradientBuffer.Pointer, gradientBuffer.Pitch);
						sw.Stop();
						// Elapsed.Milliseconds is only the millisecond component of the TimeSpan,
						// 0 to 999, so whole seconds are not included.
						Console.WriteLine("Time = {0} ms", sw.Elapsed.Milliseconds);

						sw.Reset();
						sw.Start();
						using (var gradientProcessor = new GradientProcessor())
						{
							var gradientParameters = new UnsafeNativeMethods.GradientProcessParameters
							{
								P1 = new UnsafeNativeMethods.Vector2f { X = 10, Y = 13 },
								P2 = new UnsafeNativeMethods.Vector2f { X = 150, Y = 8 },
								Smooth = 20
							};

							// The horizontal gradient goes in as the first buffer and the vertical
							// one as the second; both have the centre frame's size.
							gradientProcessor.ProcessPath(
								dstBuffer.Pointer, dstBuffer.Pitch,
								gradientBuffer.Pointer, gradientBuffer.Pitch,
								dstBuffer.Width, gradientBuffer.Height, gradientParameters);

							var graph = gradientProcessor.Path;
						}
						sw.Stop();
						Console.WriteLine("Time graph build = {0} ms", sw.Elapsed.Milliseconds);

						TestImageForm.Show1x2(series.CenterFrame, new ImageSeries(new Image(dstBuffer)).CenterFrame);
						Console.ReadLine();
						return;
					}
				}
			}
		}
	}
}
