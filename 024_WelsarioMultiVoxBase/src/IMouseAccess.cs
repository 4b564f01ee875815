/*
 * Per-window mouse lock. A window can be locked on behalf of an owner object, queried for that
 * owner, and unlocked.
 */
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base
{
	public interface IMouseAccess
	{
		bool IsLocked(IImageWindow window);
		object LockedBy(IImageWindow window);
		void Lock(IImageWindow window, object lockedBy);
		void Unlock(IImageWindow window);
	}
}
