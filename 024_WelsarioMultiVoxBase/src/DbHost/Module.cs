/*
 * Binds IHostDataBases to a provider that collects all registered databases, image loaders and
 * thumbnail providers from the kernel, and loads the common resolver bindings.
 */
using Welsario.MultiVox.Base.DbHost.CommonResolvers;
using Ninject;
using Ninject.Modules;
using System.Collections.Generic;

namespace Welsario.MultiVox.Base.DbHost
{
    public class Module: NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IHostDataBases>().To<HostDataBasesProvider>();
            // This pulls in the Mammography and CommonGroupBuilder bindings for any kernel that
            // loads this module.
            Kernel.Load<CommonResolvers.Module>();
        }

        private class HostDataBasesProvider : IHostDataBases
        {
            public HostDataBasesProvider(IKernel kernel)
            {
                this.kernel = kernel;
            }
            readonly IKernel kernel;

            #region IHostDataBases Members

            public IEnumerable<IHostDataBase> DataBases
            {
                // GetAll is called on every property read, so each read asks the kernel again and
                // picks up whatever bindings exist at that moment.
                get { return kernel.GetAll<IHostDataBase>(); }
            }

            public IEnumerable<IImageLoader> ImageLoaders
            {
                get { return kernel.GetAll<IImageLoader>(); }
            }

            public IEnumerable<IImageThumbnailProvider> ThumbnailProviders
            {
                get { return kernel.GetAll<IImageThumbnailProvider>(); }
            }

            #endregion
        }

    }
}
