/*
 * Exposes a WinForms window's native handle as the host window, or IntPtr.Zero when built without
 * one.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Framework
{
    public class WinFormsHost : IWin32Host
    {
        readonly IWin32Window window;

        public WinFormsHost(IWin32Window window)
        {
            this.window = window;
        }

        public IntPtr HostWindowHandle
        {
            get { return window == null ? IntPtr.Zero : window.Handle; }
        }
    }
}
