/*
 * This scope kind is limited to General, Host or DicomSource, and the interface adds the holder
 * members.
 */
namespace Welsario.Configuration.SettingsProviders
{
	public enum ApplicationScopeRemap 
	{
		General,
		Host,
		DicomSource,
	}

	public interface IApplicationScopeRemap : IScopeMapFuncHolder
	{
		ApplicationScopeRemap ScopeMapType { get; }
	}
}
