/*
 * Header struct whose fields keep the default sequential layout of a C# struct. The file type
 * string marshals as an inline buffer of 64 characters through ByValTStr.
 */
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.BaseControllers.XMARO
{
    /// <summary>
    /// Представляет файл MARO 2.0
    /// </summary>
    public struct _AVXRHDR
    {
        public uint uSignature;
        public ushort nHdrSize;
        public ushort nHdrVer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string pszFileTypeStr;
        public int cx;
        public int cy;
        public int nBitPerPixel;
        public int nFramePerSec;
    }
}
