using System;
using System.Drawing;
using Welsario.Windows.Controls;
using Welsario.Framework;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Use only with DOUBLE BUFFERED!!!
    /// </summary>
    public interface IPaintGraphicsOverlays : IControllerWindow
    {
        /// <summary>
        /// Event PaintGraphicsOverlays
        /// </summary>
        event System.Windows.Forms.PaintEventHandler PaintGraphicsOverlays;
        /// <summary>
        /// Version of CreateGraphics
        /// </summary>
        /// <returns>Created graphics object</returns>
        Graphics CreateGraphics();
    }
}
