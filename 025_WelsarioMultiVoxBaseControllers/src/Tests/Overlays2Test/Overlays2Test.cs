/*
 * Shows a CR series in an ImageWnd inside a modal form, together with an OverlayElement2 resolved
 * from Ninject. The overlay source setting is set to AutoOverlaySelector first. The kernel binds
 * the overlay data, draw-parameter and source-selector services, and the window is bound as
 * LayoutWnd once it exists. After the dialog closes, the element is disposed first, then the form,
 * then all loaded series.
 */
using System.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.OverlayController2;
using Ninject;
using NUnit.Framework;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.Tests.Overlays2Test
{
    [TestFixture]
    public class Overlays2Test
    {
        [Test]
        [NUnit.Framework.RequiresSTA]
        public void TestOverlay2()
        {
            using (new Base.MVoxTestContextHelper())
            {
                // The setting is changed before any overlay parts are created.
                Welsario.MultiVox.Configuration.LocalSettings.Instance.DefaultOverlaySource = Configuration.DefaultOverlaySource.AutoOverlaySelector;

                var kernel = new StandardKernel();
                kernel.Bind<IOverlayDataProvider>().To<DefaultImageDataProvider>();
                kernel.Bind<IOverlayDrawParametersProvider>().To<ScreenOverlayDrawParametersProvider>();
                kernel.Bind<IOverlaySourceSelector>().To<DefaultSourceSelector>();

                ImageSeriesList.Default.Clear();
                var crdicoms = Base.LocalDB.Storage.ItemsForPatient(TestConsts.CR_Filter).ToArray();
                Base.LocalDB.Storage.UpdateAddedDateStateForItems(crdicoms);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(crdicoms.Select(w => w.FilePath).ToArray()));
                var series = ImageSeriesList.Default.Where(w => w.InfoEx.Modality == "CR").FirstOrDefault();
                Assert.NotNull(series, string.Format("CR series patient name {0} not found", TestConsts.CR_Filter));

                using (var form = new Form() { Width = 640, Height = 480 })
                {
                    var wnd = new ImageWnd() { Dock = DockStyle.Fill, Series = series };
                    // The binding must come before kernel.Get<OverlayElement2> so the element
                    // receives this exact window; the binding compiles only because ImageWnd is a
                    // LayoutWnd.
                    kernel.Bind<LayoutWnd>().ToConstant(wnd).InTransientScope();
                    using (var element = kernel.Get<OverlayElement2>())
                    {
                        form.Controls.Add(wnd);

                        // ShowDialog blocks until the user closes the form, so the overlay element
                        // stays alive for the whole session.
                        form.ShowDialog();

                    }
                }
                ImageSeriesList.Default.ToList().ForEach(w => w.Dispose());
                ImageSeriesList.Default.Clear();

            }
        }
    }
}
