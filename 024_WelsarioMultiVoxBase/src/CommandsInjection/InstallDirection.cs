/*
 * Two-valued direction flag. Install is value 0, so it is also the default value.
 */
namespace Welsario.MultiVox.Base.CommandsInjection
{
    public enum InstallDirection
    {
        Install,
        Uninstall
    }
}
