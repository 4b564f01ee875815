/*
 * Binds the database-backed report storage as IReportsStorage and removes that binding again when
 * the module unloads.
 */
using Welsario.MultiVox.Base.Metadata.Reports.Base;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.Metadata.Reports.DbRisStorage
{
    internal class DbRisModule: NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IReportsStorage>().To<DbRisStorage>();
        }

        public override void Unload()
        {
            base.Unload();
            Kernel.Unbind<IReportsStorage>();
        }
    }
}
