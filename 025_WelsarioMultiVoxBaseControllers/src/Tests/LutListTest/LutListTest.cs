/*
 * Loads a CT patient's items into ImageSeriesList.Default and picks the first single-component CT
 * series. Its center frame is cloned into a new ImageSeries and shown, and then all loaded series
 * are disposed. When no such series is found, the assert stops the test and names the patient
 * filter in its message.
 */
using System.Linq;
using Welsario.Imaging;
using Welsario.MultiVox.Base.LocalDB;
using NUnit.Framework;

namespace Welsario.MultiVox.BaseControllers.Tests.LutListTest
{
    [TestFixture]
    class LutListTest
    {
        [Test]
        [NUnit.Framework.RequiresSTA]
        public void Test()
        {
            using (new Base.MVoxTestContextHelper())
            {
                ImageSeriesList.Default.Clear();
                var ctdicoms = Base.LocalDB.Storage.ItemsForPatient(TestConsts.CT_Filter).ToArray();
                Base.LocalDB.Storage.UpdateAddedDateStateForItems(ctdicoms);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(ctdicoms.Select(w => w.FilePath).ToArray()));
                // Components == 1 keeps only single-channel frames, and FirstOrDefault yields null
                // when nothing matches, which the next assert catches.
                var series = ImageSeriesList.Default.Where(w => (w.InfoEx.Modality == "CT") && (w.CenterFrame.Format.Components == 1)).FirstOrDefault();
                Assert.NotNull(series, string.Format("CT series patient name {0} not found", TestConsts.CT_Filter));
                // The cast is needed because Clone's result is cast to Imaging.Image before it
                // seeds the new series.
                var newS = new Imaging.ImageSeries((Imaging.Image)series.CenterFrame.Clone());
                TestImageForm.Show1x1(newS.CenterFrame);
                
                ImageSeriesList.Default.ToList().ForEach(w => w.Dispose());
                ImageSeriesList.Default.Clear();
            }
        }   
    }
}
