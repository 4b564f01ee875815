namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window which shows an image
    /// </summary>
    public interface IImageWindow
    {
        /// <summary>
        /// Puts the recalculated image on screen
        /// </summary>
        void Update();
    }
}
