/*
 * Runs MVoxMiddleFilter over the first loaded CR series and shows the source and filtered center
 * frames side by side. The filter produces a session for the series through QuerySession, and
 * FilterBoxForm.FilterSeries turns that session into the result series. The test fails with an
 * exception when the filtered center frame has a maximum of 0. All loaded series are disposed at
 * the end.
 */
using System;
using System.Linq;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.MVoxSharpMidTest
{
    /// <summary>
    /// RequiresSTA on the fixture runs its tests on a single-threaded apartment thread, which the
    /// Windows Forms display through TestImageForm needs.
    /// </summary>
    [TestFixture]
    [NUnit.Framework.RequiresSTA]
    public class MVoxSharpMidTest
    {
        [Test]
        public void SharpMiddleTest()
        {
            using (new Base.MVoxTestContextHelper())
            {
                ImageSeriesList.Default.Clear();
                var crdicoms = Base.LocalDB.Storage.ItemsForPatient(TestConsts.CR_Filter).ToArray();
                Base.LocalDB.Storage.UpdateAddedDateStateForItems(crdicoms);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(crdicoms.Select(w => w.FilePath).ToArray()));
                var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "CR").FirstOrDefault();
                Assert.NotNull(series, string.Format("CR series patient name {0} not found", TestConsts.CR_Filter));

                IFilterBase filter = new MVoxMiddleFilter();
                var result_series = FilterBoxForm.FilterSeries(filter.QuerySession(series));

                // A zero maximum is treated as a blank filter result.
                if (result_series.CenterFrame.Max == 0)
                    throw new Exception("Image max value = 0");

                TestImageForm.Show1x2(series.CenterFrame, result_series.CenterFrame);
                ImageSeriesList.Default.ToList().ForEach(w => w.Dispose());
                ImageSeriesList.Default.Clear();
            }
        }
    }
}
