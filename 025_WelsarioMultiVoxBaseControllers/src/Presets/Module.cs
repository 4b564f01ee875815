/*
 * Registers PresetsController as the single shared IPresetsController for the Ninject kernel.
 */
using Ninject.Modules;
using Ninject;

namespace Welsario.MultiVox.BaseControllers.Presets
{
    public class Module: NinjectModule
    {

        public override void Load()
        {
            Kernel.Bind<IPresetsController>().To<PresetsController>().InSingletonScope();
        }
    }
}
