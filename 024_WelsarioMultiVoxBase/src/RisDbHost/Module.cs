/*
 * Registers the RIS database host, its image loader and its thumbnail provider as singletons. It
 * also binds fixed settings objects with LockLargeImages and ReadImageMetadata switched on.
 */
using Welsario.MultiVox.Base.DbHost;
using Welsario.MultiVox.Base.RisDbHost.Base;
using Welsario.MultiVox.Base.RisDbHost.Processing;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.RisDbHost
{
    public class Module: NinjectModule
    {
        public const string HostID = "RISDB";
        public override void Load()
        {
            Kernel.Bind<IHostDataBase>().To<RisHostDb>().InSingletonScope();
            Kernel.Bind<IImageLoader>().To<ImageLoader>().InSingletonScope();
            Kernel.Bind<IImageThumbnailProvider>().To<ThumbProvider>().InSingletonScope();

            // ToConstant hands every consumer the same settings instance.
            Kernel.Bind<RisDbSettings>().ToConstant(new RisDbSettings {LockLargeImages = true});
            Kernel.Bind<RisHostSettings>().ToConstant(new RisHostSettings { ReadImageMetadata = true });
        }
    }
}
