/*
 * Raises a process's main window to the foreground through user32, restoring it first if it is
 * minimized. The parameterless overload targets the current process. A process whose main window
 * handle is zero is left alone.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Welsario.Framework
{
    /// <summary>
    /// Brings a process's main window to the front, restoring it when minimized.
    /// </summary>
    public static class BringProcessToTop
    {
        /// <summary>
        /// The ShowWindow command that returns a minimized or maximized window to its normal size
        /// and position.
        /// </summary>
        const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr hWnd);

        public static void Activate()
        {
            Activate(Process.GetCurrentProcess());
        }

        public static void Activate(Process process)
        {
            if (process == null)
                throw new ArgumentNullException("process");
            var handle = process.MainWindowHandle;
            if (handle == IntPtr.Zero)
                return;
            try
            {
                // A minimized window is restored first; SetForegroundWindow alone would activate
                // it but leave it minimized.
                if (IsIconic(handle))
                    ShowWindow(handle, SW_RESTORE);
                SetForegroundWindow(handle);
            }
            catch (DllNotFoundException)
            {
                // No user32 (Mono on Linux): the window manager decides the order.
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
