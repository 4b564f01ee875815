using System.Runtime.InteropServices;

namespace Welsario.Framework
{
    /// <summary>
    /// The functions of the Aladdin Hardlock API (Hardlock.dll) that Hardlock calls. On this
    /// machine the library is the stand-in of stubs/Hardlock, which finds no dongle.
    /// </summary>
    public partial class Hardlock
    {
        [DllImport("Hardlock.dll")]
        private static extern ushort HL_AVAIL();

        [DllImport("Hardlock.dll")]
        private static extern ushort HL_LOGOUT();

        [DllImport("Hardlock.dll")]
        private static extern ushort HL_ACCINF();

        [DllImport("Hardlock.dll")]
        private static extern ushort HL_PORTINF();
    }
}
