/*
 * Binds IDataSetStorage to LocalPerStudyStorage, a transient storage created anew for each
 * request.
 */
using Welsario.MultiVox.Base.DataSetStorage;
using Welsario.MultiVox.Base.DataSetStorage.LocalStorage;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class SopLocalFSStorageModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IDataSetStorage>().To<LocalPerStudyStorage>();
        }
    }
}
