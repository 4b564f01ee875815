/*
 * Keeps one TasksScheduler for the whole kernel by binding it to itself as a singleton.
 */
using Ninject.Modules;

namespace Welsario.MultiVox.Base.NinjectModules
{
    internal class TasksSchedulerModule : NinjectModule
    {
        public override void Load()
        {
            Bind<TasksScheduler>().ToSelf().InSingletonScope();
        }
    }
}
