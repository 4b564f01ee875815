/*
 * Exposes a single read-only settings name string.
 */
namespace Welsario.Configuration.SettingsProviders
{
	public interface IAppSettingsName
	{
	   string SettingsName { get; }
	}
}
