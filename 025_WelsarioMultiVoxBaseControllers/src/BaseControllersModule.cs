/*
 * Ninject module that binds IMultiVoxLoader to MultiVoxLoader for any kernel that loads it.
 */
namespace Welsario.MultiVox.BaseControllers
{
    using Ninject.Modules;

    using Welsario.MultiVox.Base;

    public class BaseControllersModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IMultiVoxLoader>().To<MultiVoxLoader>();
        }
    }
}
