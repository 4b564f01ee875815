namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// The scheduler of background tasks; TasksSchedulerModule shares one for the whole kernel.
    /// </summary>
    public class TasksScheduler
    {
    }
}
