namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window that shows the info overlay of its frame
    /// </summary>
    public interface IInfoOverlayWnd : IImageSeriesContainer, IUpdateOverlaysContainer, IPaintGraphicsOverlays, Welsario.Framework.ISizeContainer
    {
    }
}
