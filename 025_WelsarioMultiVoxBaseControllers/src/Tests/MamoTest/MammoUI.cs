/*
 * Opens an interactive mammography dialog over the first series loaded from local storage. The
 * series' center frame is shown in an ImageWnd that fills a new form. A Ninject kernel binds the
 * progress sink, that window, the view and highpass parameters, the processor, the presenter, the
 * GPU highpass filter, the segmentation method and the UI factories, and then resolves
 * MammoDialog. Application.Run blocks until the form closes, and only after that are the loaded
 * series disposed.
 */
using System.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo;
using Welsario.MultiVox.BaseControllers.Mammo.Presenters;
using Welsario.MultiVox.BaseControllers.Mammo.View;
using System.Drawing;
using System.Windows.Forms;
using Ninject;
using NUnit.Framework;
using Application = System.Windows.Forms.Application;

namespace Welsario.MultiVox.BaseControllers.Tests.MamoTest
{
    [TestFixture]
    public class MammoUI
    {
        [Test]
        [NUnit.Framework.RequiresSTA]
        public void Test()
        {
            using (new Base.MVoxTestContextHelper())
            {
                var crdicoms = Base.LocalDB.Storage.ItemsForPatient("").ToArray();
                Base.LocalDB.Storage.UpdateAddedDateStateForItems(crdicoms);
                LocalCacheHelper.AsyncDicomLoading(LocalCacheHelper.GetLoadingItems(crdicoms.Select(w => w.FilePath).ToArray()));

                var image = ImageSeriesList.Default[0].CenterFrame;
                var image2 = new ImageBuffer(image.Width, image.Height,PixelFormat.Y);
                image.Scale = new SizeF(0.048f, 0.048f);
                var form = new Form();
                var wnd = new ImageWnd(){Dock = DockStyle.Fill};
                form.Controls.Add(wnd);
                wnd.Frame = image;
                form.Show();
                var kernel = new StandardKernel();
                kernel.Bind<Framework.IProgress>().To<Base.EmptyIProgress>();
                // ToConstant hands every consumer the same window that is already placed on the
                // form.
                kernel.Bind<ImageWnd>().ToConstant(wnd).InTransientScope();
                // Singleton scope gives the dialog's parts one shared instance each of the view
                // parameters, the highpass parameters and the processor; the highpass parameters
                // always resolve to HighpassParameters.Default.
                kernel.Bind<ViewParameters>().ToSelf().InSingletonScope();
				kernel.Bind<HighpassParameters>().ToMethod(w => HighpassParameters.Default).InSingletonScope();
				kernel.Bind<IMammoProcessor>().To<Mammo.MammoProcessor>().InSingletonScope();
                kernel.Bind<IMaskPresenter>().To<SimplePresenter>();
				kernel.Bind<IHighPassFilter>().To<GPUHighPassFilter>();
				kernel.Bind<ISegmMethod>().To<HighpassGPUMammoMethod>();
                kernel.Bind<ISegmMethodUIFabric>().To<Mammo.HighpassMammo.UIFabric>();
				kernel.Bind<ISegmMethodViewUIFabric>().To<ViewUIFabric>();
                
                // MammoDialog is resolved from the kernel, so its dependencies come from the
                // bindings above, and it is shown with form as owner before the message loop
                // starts.
                kernel.Get<MammoDialog>().Show(form);
                Application.Run(form);     
                ImageSeriesList.Default.ToList().ForEach(w => w.Dispose());
                ImageSeriesList.Default.Clear();
            }
        }
    }
}
