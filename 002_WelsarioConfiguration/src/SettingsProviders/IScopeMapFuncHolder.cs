/*
 * Holds a settable root name and a read-only function that returns a name.
 */
using System;

namespace Welsario.Configuration.SettingsProviders
{
	public interface IScopeMapFuncHolder
	{
		string RootName { get; set; }
		Func<string> GetName { get; }
	}
}
