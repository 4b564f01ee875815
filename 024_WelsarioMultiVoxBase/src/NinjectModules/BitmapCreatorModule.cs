/*
 * Maps IBitmapCreator to ImagingBitmapCreator in the default transient scope, so each request gets
 * a new creator.
 */
using Welsario.MultiVox.Base.ImagePresentation.Base;
using Welsario.MultiVox.Base.ImagePresentation.Imaging;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class BitmapCreatorModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IBitmapCreator>().To<ImagingBitmapCreator>();
        }
    }
}
