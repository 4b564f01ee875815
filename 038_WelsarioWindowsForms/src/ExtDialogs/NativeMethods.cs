using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Welsario.Windows.Forms.ExtDialogs
{
    /// <summary>
    /// OPENFILENAME flags (commdlg.h) used by the extended open file dialog.
    /// </summary>
    [Flags]
    enum OpenFileNameFlags
    {
        OFN_ALLOWMULTISELECT = 0x00000200,
        OFN_ENABLEHOOK = 0x00000020,
        OFN_ENABLETEMPLATEHANDLE = 0x00000080,
        OFN_EXPLORER = 0x00080000,
        OFN_ENABLESIZING = 0x00800000,
    }

    /// <summary>
    /// In-memory DLGTEMPLATE for the empty child dialog that hosts the user control: a visible
    /// child control dialog, no items, no menu, default class, no title.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    class DlgTemplate
    {
        public Int32 style = 0x40000000 | 0x10000000 | 0x04000000 | 0x0400 | 0x0004; // WS_CHILD | WS_VISIBLE | WS_CLIPSIBLINGS | DS_CONTROL | DS_3DLOOK
        public Int32 dwExtendedStyle = 0;
        public Int16 cdit = 0;
        public Int16 x = 0;
        public Int16 y = 0;
        public Int16 cx = 0;
        public Int16 cy = 0;
        public Int16 menu = 0;
        public Int16 windowClass = 0;
        public Int16 title = 0;
    }

    /// <summary>
    /// Win32 functions the extended open file dialog calls (Windows only).
    /// </summary>
    static class NativeMethods
    {
        [DllImport("comdlg32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool GetOpenFileName(ref OpenFileName ofn);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

        [DllImport("user32.dll")]
        public static extern bool ScreenToClient(IntPtr hWnd, ref POINT point);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, StringBuilder lParam);
    }
}
