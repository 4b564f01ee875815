/*
 * Binds IDataSetStorage to RouterStorage. SopLocalFSStorageModule binds the same interface to
 * LocalPerStudyStorage instead.
 */
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.Storage;
using Welsario.MultiVox.Base.DataSetStorage;
using Ninject;
using Ninject.Modules;
using Ninject.Syntax;

namespace Welsario.MultiVox.Base.NinjectModules
{
    class SopRouterModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IDataSetStorage>().To<RouterStorage>();
        }
    }
}
