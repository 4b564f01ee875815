/*
 * Registers the AVI exporter as an IVideoExportTool with Ninject, so code that resolves all export
 * tools also receives it.
 */
using Welsario.MultiVox.BaseControllers.VideoExport.Base;
using Ninject.Modules;

namespace Welsario.MultiVox.BaseControllers.VideoExport.AVIModule
{
    public class AVIExportModule : NinjectModule 
    {
        public override void Load()
        {
            Bind<IVideoExportTool>().To<AVIExport>();
        }
    }
}
