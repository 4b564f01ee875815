using System.Collections.Generic;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Which owner holds the mouse of each image window; a window is free until locked and
    /// after Unlock.
    /// </summary>
    public class MouseLock : IMouseAccess
    {
        private readonly Dictionary<IImageWindow, object> locks = new Dictionary<IImageWindow, object>();

        public bool IsLocked(IImageWindow window)
        {
            return locks.ContainsKey(window);
        }

        public object LockedBy(IImageWindow window)
        {
            object owner;
            return locks.TryGetValue(window, out owner) ? owner : null;
        }

        public void Lock(IImageWindow window, object lockedBy)
        {
            locks[window] = lockedBy;
        }

        public void Unlock(IImageWindow window)
        {
            locks.Remove(window);
        }
    }
}
