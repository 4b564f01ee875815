/*
 * Holds the type of a SettingsProvider subclass for callers of IDefaultValuesProviderInfo,
 * checking it once in the constructor.
 */
using System;
using System.Configuration;

namespace Welsario.Configuration.SettingsProviders
{
	public class DefaultValuesProviderInfo : IDefaultValuesProviderInfo
	{
		public DefaultValuesProviderInfo( Type providerType )
		{
			// IsSubclassOf is strict, so SettingsProvider itself is rejected along with unrelated
			// types.
			if( !providerType.IsSubclassOf( typeof( SettingsProvider ) ) )
				throw new ArgumentException( string.Format(
					"В качестве параметра может выступать только тип порожденный от System.Configuration.SettingsProvider" ),
				                             "providerType" );

			this.SettingsProviderType = providerType;
		}

		#region IDefaultValuesProviderInfo Members

		/// <summary>
		/// Получить тип провайдера реляционного пути
		/// </summary>
		public Type SettingsProviderType { get; private set; }

		#endregion
	}
}
