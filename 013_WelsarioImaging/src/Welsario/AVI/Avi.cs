namespace Welsario.AVI
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declarations of the Video for Windows (avifil32.dll) calls the AVI streams make.
    /// </summary>
    internal static class Avi
    {
        [DllImport("avifil32.dll")]
        public static extern int AVIStreamRelease(IntPtr aviStream);
    }
}
