/*
 * Exposes a path string along with a flag that says whether it is relative.
 */
namespace Welsario.Configuration.SettingsProviders
{
	public interface IAppSettingsPath
	{
		bool Relative { get; }
		string Path { get; }
	}
}
