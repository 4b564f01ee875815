namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Image window drawn through the plain GDI+ back buffer
    /// </summary>
    public class ImageWndGDI : ImageWnd
    {
    }
}
