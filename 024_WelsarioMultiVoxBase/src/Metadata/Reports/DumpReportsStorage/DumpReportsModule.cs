/*
 * Binds the storage that returns no reports as IReportsStorage, and unbinds that interface when
 * the module unloads.
 */
using Welsario.MultiVox.Base.Metadata.Reports.Base;
using Ninject;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.Metadata.Reports.DumpReportsStorage
{
    public class DumpReportsModule: NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IReportsStorage>().To<DumpReportsStorage>();
        }

        public override void Unload()
        {
            base.Unload();
            Kernel.Unbind<IReportsStorage>();
        }
    }
}
