/*
 * Print job states, from Unknown at zero through waiting, printing, error and cancellation.
 */
namespace Welsario.MultiVox.Info
{
    public enum PrintStatus
    {
        Unknown = 0,
        Waiting = 1,
        Printing = 2,
        Error = 3,
        Canceled = 4,
    }
}
