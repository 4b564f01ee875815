/*
 * Delegate for callbacks that receive the orientation item that changed.
 */
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
    public delegate void ItemChanged(OrientationItem item);
}
