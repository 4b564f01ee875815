/*
 * Times two native statistics paths on a multi-component CT centre frame: 1000 mean-and-dispersion
 * passes over a 300x300 sub-image at (10,10), then 1000 MeanImage.Build runs over four clones of
 * the frame, each logged by a stopwatch scope.
 */
using System.Linq;
using System.Threading;
using Welsario.Imaging;
using Welsario.Imaging.Native;
using Welsario.MultiVox.Base;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.DispersionCalc
{
	[TestFixture]
	public class TwoDispersionCalc
	{
		[Test, RequiresSTA]
		public void ImageBufferDispersionCalc()
		{
			using (new MVoxTestContextHelper(false, false))
			{
				ImageSeriesList.Default.Clear();
				var items = Base.LocalDB.Storage.ItemsForPatient(TestConsts.CT_Filter, "").ToArray();
				Base.LocalDB.Storage.UpdateAddedDateStateForItems(items);
				LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(items.Select(w => w.FilePath).ToArray()), false);

				// First throws if no loaded CT series has more than one component.
				var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "CT" && w.CenterFrame.Format.Components > 1).First();

				float avrg = 0, disp = 0;
				using (var ibscope = DirectImageBufferProxy.GetBufferScope(series.CenterFrame.Data))
				{
					using (new ScopeStopwatchToVerbose("Stat method"))
						for (int i = 0; i < 1000; i++)
							StatMethods.BufferAverageDispersion(ibscope.Buffer.GetSubImage(new System.Drawing.Rectangle(10, 10, 300, 300)), new ModalityLut(0, 1), ref avrg, ref disp);

					var buffers = new int[4].Select(w => (ImageBuffer)ibscope.Buffer.Clone()).ToArray();
					using (new ScopeStopwatchToVerbose("Mean method"))
						for (int i = 0; i < 1000; i++)
						MeanImage.Build(buffers[0], buffers, true);
				}

				// Checks only the dispersion from the last stat pass, which must be positive.
				Assert.IsTrue(disp > 0);

				Thread.Sleep(5000);

			}
		}
	}
}
