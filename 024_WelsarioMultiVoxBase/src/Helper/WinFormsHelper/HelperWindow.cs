/*
 * Keeps a layout window in the shared HelperWindows list while this object lives: construction
 * adds it and Dispose removes it. Finish helpers created in that span include the window.
 */
using System;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base.Helper.WinFormsHelper
{
    public class HelperWindow : IDisposable
    {
        private readonly Base.HelperWindows windows;
        private readonly LayoutWnd window;

        public HelperWindow(Base.HelperWindows windows, LayoutWnd window)
        {
            this.windows = windows;
            this.window = window;
            this.windows.Windows.Add(window);
        }

        public void Dispose()
        {
            // Remove drops one occurrence, so a window added twice stays listed until both owners
            // dispose.
            windows.Windows.Remove(window);
        }
    }
}
