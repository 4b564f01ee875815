namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window that can switch to fast interpolation and back.
    /// </summary>
    public interface IInterpolateWnd
    {
        /// <summary>
        /// Retrieves current interpolation state (true if last interpolation was faster)
        /// </summary>
        bool FastInterpolateMode { get; }
        /// <summary>
        /// Restores last interpolation state
        /// </summary>
        bool RestoreInterpolateMode();
        /// <summary>
        /// Sets action to fast interpolation
        /// </summary>
        bool SetFastInterpolateMode();
    }
}
