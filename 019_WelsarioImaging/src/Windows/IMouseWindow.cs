using System;
using System.Windows.Forms;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Interface of a window which reports mouse events
    /// </summary>
    public interface IMouseWindow
    {
        event MouseEventHandler MouseMove;
        event MouseEventHandler MouseUp;
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseWheel;
    }

    /// <summary>
    /// Delegate of touch events
    /// </summary>
    public delegate void TouchEventHandler(object sender, TouchEventArgs e);

    /// <summary>
    /// Interface of a window which reports touch events
    /// </summary>
    public interface ITouchWindow
    {
        event TouchEventHandler TouchDown;
        event TouchEventHandler TouchMove;
        event TouchEventHandler TouchUp;
    }
}
