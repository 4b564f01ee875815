/*
 * These user scope kinds repeat the application ones and add system-user, per-host system-user and
 * application-user entries.
 */
namespace Welsario.Configuration.SettingsProviders
{
	public enum UserScopeRemap
	{
		General,
		Host,
		DicomSource,
		SystemUser,
		SystemUserOnHost,
		ApplicationUser,
	}

	public interface IUserScopeRemap : IScopeMapFuncHolder
	{
		UserScopeRemap ScopeMapType { get; }
	}
}
