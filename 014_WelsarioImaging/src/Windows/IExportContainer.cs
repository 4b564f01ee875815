using System.Drawing;
using Welsario.Imaging.Base;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window whose shown picture can be exported
    /// </summary>
    public interface IExportContainer : IControllerWindow
    {
        /// <summary>
        /// Size of the exported picture; Size.Empty when there is nothing to export
        /// </summary>
        Size GetExportSize();
        /// <summary>
        /// Returns the shown picture with its overlays as a BGRA buffer owned by the caller
        /// </summary>
        ImageBuffer ExportFrame();
    }
}
