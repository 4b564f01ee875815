/*
 * Marks a class or struct with a settings name, which GetAttribute reads back from a type,
 * including attributes inherited from base types.
 */
using System;

namespace Welsario.Configuration.SettingsProviders
{
	[AttributeUsage( AttributeTargets.Class | AttributeTargets.Struct )]
	public class AppSettingsNameAttribute : Attribute, IAppSettingsName
	{
		#region Реализация интерфейса IAppSettingsName

		public string SettingsName
		{
			get;
			private set;
		}

		public AppSettingsNameAttribute( string name )
		{
			SettingsName = name;
		}

		public static AppSettingsNameAttribute GetAttribute( Type type )
		{
			if( type == null )
			{
				throw new ArgumentNullException( "type" );
			}

			// Passing true makes a name declared on a base class count for derived types.
			object[] attributes = type.GetCustomAttributes( typeof( AppSettingsNameAttribute ), true );

			// An unmarked type yields null rather than an error, while more than one match throws.
			if( attributes.Length == 0 )
			{
				return null;
			}

			if( attributes.Length > 1 )
			{
				throw new InvalidOperationException(
					string.Format( "Ошибка AppOptionPathAttribute: Тип '{0}' имеет более одного атрибута типа AppOptionPathAttribute.",
					               type ) );
			}

			return ( AppSettingsNameAttribute )attributes[0];
		}

		#endregion
	}
}
