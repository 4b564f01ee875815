using System;

namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Controller window interface (internal use only)
    /// </summary>
    public interface IControllerWindow
    {
        /// <summary>
        /// Controls which are controlling this window
        /// </summary>
        ControllerList ControllerList { get; }
        /// <summary>
        /// Lock flags changed event
        /// </summary>
        event EventHandler LockFlagsChanged;
        /// <summary>
        /// Lock flags changed occures 
        /// </summary>
        void OnLockFlagsChanged();
    }
}
