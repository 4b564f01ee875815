/*
 * One test loads the CR patient's items from local storage and marks their added-date state. It
 * starts loading them into ImageSeriesList.Default and asserts that a CR series appeared. It then
 * disposes every loaded series and clears the list. The clear at the start keeps series from
 * earlier tests out of the search.
 */
using System.Linq;
using Welsario.Imaging;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.ImagesReferenceCountTest
{
    [TestFixture]
    public class ImagesDisposeTest
    {
        [Test]
        [NUnit.Framework.RequiresSTA]
        public void LoadAndDisposeTest()
        {
            using (new Base.MVoxTestContextHelper())
            {
                ImageSeriesList.Default.Clear();
                var crdicoms = Base.LocalDB.Storage.ItemsForPatient(TestConsts.CR_Filter).ToArray();
                Base.LocalDB.Storage.UpdateAddedDateStateForItems(crdicoms);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(crdicoms.Select(w => w.FilePath).ToArray()));
                var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "CR").FirstOrDefault();
                Assert.NotNull(series, string.Format("CR series patient name {0} not found", TestConsts.CR_Filter));
                // ToList takes a snapshot, so the Dispose calls run over a fixed set of series.
                ImageSeriesList.Default.ToList().ForEach(w => w.Dispose());
                ImageSeriesList.Default.Clear();
            }
        }
    }
}
