/*
 * Exposes a settings provider Type through one read-only property.
 */
using System;

namespace Welsario.Configuration.SettingsProviders
{
	public interface IDefaultValuesProviderInfo
	{
	   Type SettingsProviderType { get; }
	}
}
