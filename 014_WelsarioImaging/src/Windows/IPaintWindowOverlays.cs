using System.Drawing;
using System.Windows.Forms;
using Welsario.Windows.Controls;
using Welsario.Framework;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// You have to draw all overlays Image here !!!
    /// </summary>
    public interface IPaintWindowOverlays : IControllerWindow
    {
        /// <summary>
        /// Event PaintWindowOverlays
        /// </summary>
        event PaintEventHandler PaintWindowOverlays;
    }
}
