/*
 * Maps IAVIExport to AVIFileExport in Ninject's default transient scope, so each request builds a
 * new exporter.
 */
using Welsario.MultiVox.Base.AVIExport.Base;
using Welsario.MultiVox.Base.AVIExport.Processing;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class AVIFileExportModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IAVIExport>().To<AVIFileExport>();
        }
    }
}
