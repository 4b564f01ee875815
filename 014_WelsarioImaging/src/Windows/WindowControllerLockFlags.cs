using Welsario.Imaging.Base;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Lock flags of image windows as the callers name them
    /// </summary>
    public static class WindowControllerLockFlags
    {
        public const ControllerLockType None = ControllerLockType.None;
        public const ControllerLockType Changed_Lut = ControllerLockType.Changed_Lut;
    }
}
