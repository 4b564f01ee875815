using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Xml;

namespace Welsario.Configuration
{
	/// <summary>
	/// Класс с настройками подключения к серверу конфигураций
	/// </summary>
	static public class ConnectSettings
	{
		#region Предустановленные настройки

		/// <summary>
		/// Хост задается в файле конфигурации, однако во время конфигурирования этого файла может еще не быть
		/// Однако конфигурировать сервер полезно, поэтому в эти переменные можно записать хост до его инсталяции
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static string ConfigTimeHost = null;

		/// <summary>
		/// Порт задается в файле конфигурации, однако во время конфигурирования этого файла может еще не быть
		/// Однако конфигурировать сервер полезно, поэтому в эти переменные можно записать TCP порт до его инсталяции
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static int? ConfigTimePort = null;

		#endregion

		/// <summary>
		/// The file is reloaded on every access, so edits take effect without a restart.
		/// XmlResolver = null keeps external DTDs and entities from being fetched.
		/// </summary>
		private static XmlDocument Document
		{
			get
			{
				XmlDocument locatorDoc = new XmlDocument();
				locatorDoc.XmlResolver = null;
				// The file lies beside the program, where Welsario.DbConnection.Settings writes it.
				locatorDoc.Load( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Welsario.DbConnection.Settings.xml" ) );
				return locatorDoc;
			}
		}	

		/// <summary>
		/// Возвращает IP-адрес или доменное имя сервера взаимодействия
		/// </summary>
		/// <returns>IP-адрес или доменное имя сервера взаимодействия</returns>
		public static string Host
		{
			get
			{
				// A non-null ConfigTimeHost wins, even an empty one, which sends Connect to
				// discovery.
				if( ConfigTimeHost != null )
					return ConfigTimeHost;

				try
				{
					return Document.DocumentElement.SelectSingleNode( "CSLocatorServer" ).InnerText;
				}
				catch
				{
					// A missing file or node gives "", which Connect treats as no configured host.
					return "";
				}
			}
		}

		/// <summary>
		/// Возвращает UDP порт сокета сервера взаимодействия
		/// </summary>
		/// <returns>UDP порт сокета сервера взаимодействия</returns>
		public static int UDPPort
		{
			get
			{
				// ConfigTimePort is used as the UDP port. TCPPort comes out one higher.
				if( ConfigTimePort != null )
					return ( int )ConfigTimePort;

				try
				{
					return Int32.Parse( Document.DocumentElement.SelectSingleNode( "CSLocatorPort" ).InnerText );
				}
				catch
				{
					// A missing or unparsable port falls back to 55050, which gives TCP 55051.
					return 55050;
				}
			}
		}

		/// <summary>
		/// Возвращает TCP порт сокета сервера взаимодействия
		/// </summary>
		/// <returns>TCP порт сокета сервера взаимодействия</returns>
		public static int TCPPort
		{
			get
			{
				return UDPPort + 1;
			}
		}
	}
}
