/*
 * Registers the densitometry services with Ninject. The contour, marker and result states and the
 * contour-creation view model are each shared as one instance per kernel. The default markers
 * provider resolves to the simple implementation in Ninject's default transient scope.
 */
#region assemblies

using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.Simple;
using Welsario.MultiVox.BaseControllers.Densitometry.ViewModel;
using Ninject.Modules;

#endregion

namespace Welsario.MultiVox.BaseControllers.Densitometry
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            Bind<ContoursState>().ToSelf().InSingletonScope();
            Bind<MarkersState>().ToSelf().InSingletonScope();
            Bind<ResultState>().ToSelf().InSingletonScope();
            Bind<CreateContoursViewModel>().ToSelf().InSingletonScope();
            Bind<IDefaultMarkersProvider>().To<SimpleDefaultMarkersProvider>();
        }
    }
}
