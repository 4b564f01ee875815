/*
 * Binds the progress interfaces transiently. IProgress and IProgressEx map to RawProgress
 * separately, so resolving both gives two unrelated objects.
 */
using Welsario.Framework;
using Welsario.MultiVox.Base.Progress;
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    public class ProgressModule:NinjectModule
    {
        public override void Load()
        {
            Bind<IProgress>().To<RawProgress>();
            Bind<IProgressEx>().To<RawProgress>();
            Bind<IBackProgress>().To<BackProgress>();
            Bind<IProgressExFactory>().To<ProgressExFactory>();
        }
    }
}
