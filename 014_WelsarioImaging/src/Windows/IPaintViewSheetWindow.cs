namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a sheet window whose border and overlays are painted by controllers
    /// </summary>
    public interface IPaintViewSheetWindow : IActiveBorderContainer, IPaintGraphicsOverlays, IUpdateOverlaysContainer
    {
    }
}
