using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Welsario.Windows.Forms.ExtDialogs
{
    #region Read-only structure declarations
#pragma warning disable 169, 649
    /// <summary>
    /// Fixed offsets assume 32-bit pointers; on a 64-bit process the IntPtr would overlap the
    /// fields after it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    struct NMHDR
    {
        [FieldOffset(0x00)]
        public IntPtr hWndFrom;
        [FieldOffset(0x04)]
        public UInt16 idFrom;
        [FieldOffset(0x08)]
        public UInt16 code;
    }

    [StructLayout(LayoutKind.Explicit)]
    struct OfNotify
    {
        [FieldOffset(0x00)]
        public NMHDR hdr;
        /// <summary>
        /// Offset 0x0c follows the 12-byte header, so this also holds only for 32-bit layout.
        /// </summary>
        [FieldOffset(0x0c)]
        public IntPtr Ofn;
        [FieldOffset(0x10)]
        public IntPtr ipFile;
    }
#pragma warning restore 169, 649

    /// <summary>
    /// Must stay referenced from managed code while the dialog is open, or the delegate can be
    /// collected during a native callback.
    /// </summary>
    delegate IntPtr OfnHookProc(IntPtr hWnd, UInt16 msg, Int32 wParam, Int32 lParam);

    /// <summary>
    /// Sequential layout with field order fixed by the native structure; lStructSize must be set to
    /// the marshalled size before the call.
    /// </summary>
    struct OpenFileName
    {
        public Int32 lStructSize;      /* Structure size */
        public IntPtr hwndOwner;       /* Caller's window handle */
        public IntPtr hInstance;       /* Owning module */
        public IntPtr lpstrFilter;     /* Filter pattern */
        public IntPtr lpstrCustomFilter; /* Custom filter buffer */
        public Int32 nMaxCustFilter;/* Max buffer length */
        public Int32 nFilterIndex;  /* Filter pattern index */
        public IntPtr lpstrFile;       /* File name buffer */
        public Int32 nMaxFile;      /* File name buffer length */
        public IntPtr lpstrFileTitle;  /* File title buffer */
        public Int32 nMaxFileTitle; /* File title buffer length */
        public IntPtr lpstrInitialDir; /* Initial directory */
        public IntPtr lpstrTitle;      /* Dialog caption */
        public Int32 Flags;         /* Dialog flags */
        public Int16 nFileOffset;   /* File name offset in full name */
        public Int16 nFileExtension; /* File name extension offset in full name */
        public IntPtr lpstrDefExt;     /* Default file name extension */
        public Int32 lCustData;     /* Custom data passed to hook */
        public OfnHookProc lpfnHook;      /* Hook procedure callback */
        public IntPtr lpTemplateName;  /* Dialog template name */
        public IntPtr pvReserved;      /* Reserved -- must be NULL */
        public Int32 dwReserved;    /* Reserved -- must be 0 */
        public Int32 FlagsEx;       /* Additional flags */
    }
    #endregion


    #region Unmanaged code declarations
    struct RECT
    {
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }

    struct POINT
    {
        public Int32 X;
        public Int32 Y;
    }
    #endregion
}
