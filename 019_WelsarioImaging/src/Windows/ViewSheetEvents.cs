using System;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Delegate of the event raised when a sheet creates a window
    /// </summary>
    public delegate void WindowsOnSheetCreated(LayoutWnd wnd);

    /// <summary>
    /// Argument of the demo mode switch event
    /// </summary>
    public class DemoModeEventArgs : EventArgs
    {
        public DemoModeEventArgs(bool demoMode)
        {
            DemoMode = demoMode;
        }

        /// <summary>
        /// New state of demo mode
        /// </summary>
        public bool DemoMode { get; private set; }
    }
}
