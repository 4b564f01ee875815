/*
 * Ninject module that binds IMultiVoxActivation to SessionMultiVoxActivation as one shared
 * instance per kernel.
 */
using Ninject.Modules;
using Welsario.MultiVox.Base.MultiVoxActivation.Base;

namespace Welsario.MultiVox.Base.MultiVoxActivation
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            Kernel.Bind<IMultiVoxActivation>().To<SessionMultiVoxActivation>().InSingletonScope();
        }
    }
}
