/*
 * Runs a screen-capture export end to end. It empties the shared series list, loads the first
 * stored DICOM item into it, and grabs the screen. It then asks the IDicomCaptureImage bound by
 * Base.Capture.Module to build a capture series from that bitmap and the loaded series'
 * center-frame dataset.
 */
using System.Drawing;
using System.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Capture;
using Welsario.MultiVox.Base.Capture.Base;
using NUnit.Framework;
using Ninject;

namespace Welsario.MultiVox.BaseControllers.Tests
{
    [TestFixture]
    class CaptureCreate
    {
        [Test, RequiresSTA]
        public void TestBitmapCapture()
        {
            using (new MVoxTestContextHelper(false, false))
            using (var kernel = new StandardKernel(new Base.Capture.Module()))
            {
                // Clearing first means FirstOrDefault below sees only the series loaded by this
                // test.
                ImageSeriesList.Default.Clear();

                var items = Base.LocalDB.Storage.ItemsForPatient("", "").ToArray();
                Base.LocalDB.Storage.UpdateAddedDateStateForItems(items);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(items.Take(1).Select(w => w.FilePath).ToArray()), false);

                // FirstOrDefault gives null when loading produced no series, and the dereference
                // of series below would then throw.
                var series = ImageSeriesList.Default.FirstOrDefault();

                using (var image = ScreenCapture.CaptureScreen())
                {
                    var captureImage = kernel.Get<IDicomCaptureImage>();
                    captureImage.CreateCaptureSeries(image as Bitmap, series.CenterFrame.DataSet);
                }
            }
        }
    }
}
