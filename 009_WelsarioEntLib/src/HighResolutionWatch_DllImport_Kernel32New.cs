/*
 * Declares a P/Invoke binding to the Windows GetSystemTimePreciseAsFileTime function, which
 * returns the current system time as a FILETIME count.
 */
using System.Runtime.InteropServices;

namespace Welsario.EntLib
{
    // DllImport Kernel32.dll (new)
    internal static class HighResolutionWatch_DllImport_Kernel32New
    {
        [DllImport("Kernel32.dll", EntryPoint = "GetSystemTimePreciseAsFileTime")]
        public static extern void GetSystemTimePreciseAsFileTime(out long filetime);
    }
}
