/*
 * Defines a test filter whose session blurs the source image with a uniform 25x25 kernel through a
 * native routine, and an NUnit test that runs it over a loaded MR series and shows the result.
 * Each FilterImage call converts the frame to float YF, convolves it into a second YF buffer and
 * converts that back into the destination buffer.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Native;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.MultiVox.Base.Context;
using System.Linq;
using Welsario.MultiVox.Base;
using Ninject;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.AMPTests
{
	class AMPTestFilter : IFilterBase
	{
		[DllImport(@"Welsario.Native.Parallel.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern void ImageBuffer_Kernel(
			Imaging.Native.NativeImageBuffer imageSource, 
			Imaging.Native.NativeImageBuffer imageDest,
			float[] kernel, int kernelSize);

		public string Name
		{
			get { return "Gauss"; }
		}

		public UserControl QueryControl()
		{
			return null;
		}

		public IFilterSession QuerySession(Imaging.ImageSeries series)
		{
			return new AMPSession(series);
		}

		public event System.EventHandler ParametersChanged;

		private class AMPSession : IFilterSession
		{
			private readonly ImageSeries series;
			
			public AMPSession(ImageSeries series)
			{
				this.series = series;
			}

			public ImageSeries Series
			{
				get { return series; }
			}

			public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
			{
				// The whole pipeline runs five times and each pass overwrites destBuffer, so only
				// the last pass's output remains; the stopwatch scope logs each native call.
				for (int repeate = 0; repeate < 5; repeate++)
				{
					using (var bufferScope = DirectImageBufferProxy.GetBufferScope(sourceImage.Data))
					{
						using (var buff1 = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.YF))
						{
							using (var buff2 = new ImageBuffer(sourceImage.Width, sourceImage.Height, PixelFormat.YF))
							{
								ImageBufferConvertYF.Convert(bufferScope.Buffer.ToNative(), buff1.ToNative(), 1);

								//caclulate kernel
								var kernel = new float[25 * 25].Select(w => 1F).ToArray();
								// kernel.Sum() inside the lambda reads the all-ones array, because
								// the assignment happens only after ToArray, so each weight
								// becomes 1/625 and the weights sum to 1.
								kernel = kernel.Select(w => w / kernel.Sum()).ToArray();

								using (new ScopeStopwatchToVerbose("AMP processing"))
								{
									// The size argument is the element count, 625, not the side
									// length 25.
									ImageBuffer_Kernel(buff1.ToNative(), buff2.ToNative(), kernel, kernel.Length);
								}

								ImageBufferConvertYF.Convert(buff2.ToNative(), destBuffer.ToNative(), 1);
							}
						}
					}
				}
			}
		}
	}

	[TestFixture()]
	public class TestGauss
	{
		[Test, RequiresSTA]
		public void Test()
		{
			using (var kernel = new Ninject.StandardKernel(new TestsModule()))
			{
				var seriesLoader = kernel.Get<Base.Testing.ISeriesLoader>();
				var series = seriesLoader.LoadSeries(1, "MR", TestConsts.MR_Filter);
				var source = series.CenterFrame;
				var gaussFilter = new AMPTestFilter();
				var gaussSeries = Welsario.MultiVox.BaseControllers.FilterBox.FilterBoxForm.FilterSeries(gaussFilter.QuerySession(series));

				// A blank result (maximum 0) fails the test before the images are shown.
				if (gaussSeries.CenterFrame.Max == 0)
				{
					throw new System.Exception("Image max value = 0");
				}
				TestImageForm.Show1x2(source, gaussSeries.CenterFrame);

				// Disposes and empties the shared default series list so later tests start without
				// these series.
				ImageSeriesList.Default.ToList().ForEach(w => w.Dispose());
				ImageSeriesList.Default.Clear();
			}
		}
	}
}
