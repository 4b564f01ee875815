using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Base.ImageSeriesListHost.Processing;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.ImageSeriesListHost
{
    /// <summary>
    /// Offers the series already open in the program (the ImageSeriesList) as a host database,
    /// beside the other hosts of DbHost.
    /// </summary>
    public class Module : NinjectModule
    {
        public override void Load()
        {
            // One loader serves both as the host's IImageLoader and as the thumbnail provider's
            // source.
            Kernel.Bind<IHostDataBase>().To<Processing.ImageSeriesListHost>().InSingletonScope();
            Kernel.Bind<ImageLoader>().ToSelf().InSingletonScope();
            Kernel.Bind<IImageLoader>().ToMethod(w => w.Kernel.Get<ImageLoader>());
            Kernel.Bind<IImageThumbnailProvider>().To<ThumbnailProvider>().InSingletonScope();
        }
    }
}
