/*
 * Registers the helper services with Ninject, binding the factory and finish helper to their
 * WinForms implementations.
 */
using Welsario.MultiVox.Base.Helper.WinFormsHelper;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.Helper
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            // Singleton scope makes every HelperWindow and FinishHelper resolved from this kernel
            // share one window list.
            Kernel.Bind<Base.HelperWindows>().ToSelf().InSingletonScope();
            Kernel.Bind<Base.IHelperFactory>().To<WinFormsHelper.HelperFactory>();
            Kernel.Bind<Base.IFinishHelper>().To<WinFormsHelper.FinishHelper>();
        }
    }
}
