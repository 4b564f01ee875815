/*
 * Windows that refresh their overlays and image, with or without invalidating.
 */
namespace Welsario.Imaging.Windows
{
    public interface IUpdateOverlaysContainer
    {
        void UpdateWindowOverlays();

        void UpdateImage(bool bInvalidate);

        void UpdateOverlays(bool bInvalidate);
    }

    /// <summary>
    /// Modes of update operations
    /// </summary>
    public enum UpdateMode
    {
        Overlays = 0,
        Image = 1,
        /// <summary>
        /// These aliases share the numbers of Overlays and Image, so they compare equal to them.
        /// </summary>
        ImageOverlays = Overlays,
        UpdateAll = Image
    }
}
