/*
 * Loads the CT test files into the shared series list, opens viewers for two single-component CT
 * series, and runs the arithmetic dialog until it is closed.
 */
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.ArithmImages.View;
using Welsario.MultiVox.BaseControllers.Tests.Utils;
using Welsario.MultiVox.Base;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.ArithmDisplay
{
	[TestFixture]
	public class Tests
	{
		[Test, RequiresSTA]
		public void Test()
		{
			using (new MVoxTestContextHelper(false, false))
			{
				ImageSeriesList.Default.Clear();
				var items = Base.LocalDB.Storage.ItemsForPatient(TestConsts.CT_Filter, "").ToArray();
				Base.LocalDB.Storage.UpdateAddedDateStateForItems(items);
				LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(items.Select(w => w.FilePath).ToArray()), false);

				var series = ImageSeriesList.Default
					.Where(w => w.InfoEx.Modality == "CT" && w.CenterFrame.Format.Components == 1).Take(2).ToArray();

				// Fails unless at least two matching series loaded; Take(2) caps the array at two.
				Assert.AreEqual(series.Length, 2, string.Format("Must be 2 series"));

				foreach (var s in series)
				{
					var d = new FlowImageSeriesForm(s);
					d.Show();
				}

				var arithmView = new ArithmDialog() { ShowInTaskbar = true };

				using (var arithmDialog = ((ArithmDialog)arithmView))
				{
					arithmDialog.Show();
					// Application.Run blocks on the dialog's message loop until the user closes
					// it; the series are disposed afterwards.
					Application.Run(arithmDialog);
				}

				series.ToList().ForEach(w => w.Dispose());
			}
		}
	}
}
