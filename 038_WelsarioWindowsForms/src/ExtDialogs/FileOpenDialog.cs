using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Welsario.Windows.Forms.ExtDialogs
{
    #region Read-only structure declarations
#pragma warning disable 169, 649
    /// <summary>
    /// Sequential layout with pointer-sized slots, so the fields line up for both 32-bit and
    /// 64-bit processes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct NMHDR
    {
        public IntPtr hWndFrom;
        private UIntPtr idFromValue;
        private UInt32 codeValue;
        public UInt16 idFrom { get { return unchecked((UInt16)idFromValue.ToUInt64()); } }
        public UInt16 code { get { return unchecked((UInt16)codeValue); } }
    }

    [StructLayout(LayoutKind.Sequential)]
    struct OfNotify
    {
        public NMHDR hdr;
        /// <summary>
        /// Follows the pointer-aligned header, so its position matches the native layout for either pointer size.
        /// </summary>
        public IntPtr Ofn;
        public IntPtr ipFile;
    }
#pragma warning restore 169, 649

    /// <summary>
    /// Must stay referenced from managed code while the dialog is open, or the delegate can be
    /// collected during a native callback.
    /// </summary>
    delegate IntPtr OfnHookProc(IntPtr hWnd, UInt16 msg, IntPtr wParam, IntPtr lParam);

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
