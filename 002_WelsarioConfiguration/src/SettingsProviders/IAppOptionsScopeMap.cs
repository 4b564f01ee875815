/*
 * Pairs a scope kind, which can also be Other, with the root-name and name-function members of
 * IScopeMapFuncHolder.
 */
namespace Welsario.Configuration.SettingsProviders
{
	public enum AppOptionsScopeMap
	{
		General,
		Host,
		DicomSource,
		SystemUser,
		SystemUserOnHost,
		ApplicationUser,
		Other,
	}

	public interface IAppOptionsScopeMap : IScopeMapFuncHolder
	{
		AppOptionsScopeMap ScopeMapType { get; }
	}
}
