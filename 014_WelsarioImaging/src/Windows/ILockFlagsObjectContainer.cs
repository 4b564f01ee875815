namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of window container with lock flag object
    /// </summary>
    public interface ILockFlagsObjectContainer : IImageSeriesContainer
    {
        /// <summary>
        /// Retrieves/sets lock flag object
        /// </summary>
        object LockFlagsObject { get; set; }
    }
}
