/*
 * Keeps one process-wide connection to a configuration server in a static field. ServiceAddress,
 * Connect, Disconnect and QuerySession read or write that field under a lock on the class type.
 * Connect finds the server address in one of three ways: from the settings, from a remembered
 * host, or by a UDP broadcast on the local network. WCFInit then builds the net.tcp channel
 * factories and pings the server before the connection is stored. QuerySession connects on demand
 * and returns a session that opens its own channel from the shared factory and closes it when
 * disposed.
 */
using Welsario.Configuration.Base;
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Welsario.Configuration
{
	/// <summary>
	/// Предоставляет доступ к серверу конфигурации
	/// </summary>
	public static class ConfigurationService
	{
		/// <summary>
		/// Null until Connect succeeds; Connected reports exactly whether this is set.
		/// </summary>
		internal static ConfigurationChannels initializedConnection;

		/// <summary>
		/// Возвращет хост сервиса
		/// </summary>
		public static IPAddress ServiceAddress
		{
			get
			{
				lock (typeof(ConfigurationService))
				{
					return initializedConnection.serviceAddress;
				}
			}
		}

		/// <summary>
		/// Установлено подключение
		/// </summary>
		public static bool Connected
		{
			get
			{
				return initializedConnection != null;
			}
		}

		/// <summary>
		/// Отключение от сервера конфигурации
		/// </summary>
		public static void Disconnect()
		{
			lock (typeof(ConfigurationService))
			{
				// Only drops the reference, so sessions already handed out keep the channels they
				// opened, and the next Connect starts the search from scratch.
				initializedConnection = null;
			}
		}

		/// <summary>
		/// Подключение к серверу конфигурации
		/// </summary>
		public static void Connect()
		{
			lock (typeof(ConfigurationService))
			{
				// Returning early lets repeated calls, including the one from QuerySession, reuse
				// the stored connection.
				if (Connected)
				{
					return;
				}

				IPAddress serverAddress = null;
				
				// Получаем сервер из конфиг-файла (если указан)
				if( String.IsNullOrEmpty( ConnectSettings.Host )  )
				{
					// Пробуем соединиться с сервером из локальных настроек
					var loadedServer = LoadDetectedServer();

					if (!String.IsNullOrEmpty(loadedServer))
					{
						// A remembered host is tried before any discovery; any failure here,
						// including a DNS error from GetAddress or a failed ping, falls to the
						// catch below.
						try
						{
							serverAddress = GetAddress( loadedServer );
							
							if( serverAddress == null )
								throw new InvalidOperationException( "can't find host: " + loadedServer );

							initializedConnection = WCFInit( serverAddress );
							return;
						}
						catch
						{
							// The blanked file fails the IsNullOrEmpty check next time, so
							// discovery is used; an ACS_HOST environment variable still takes
							// precedence over the file.
							SaveDetectedServer( "" );
						}
					}

					// Выполняем UDP-запрос и ищем сервер в локальной сети
					var dt = DateTime.Now;
                // Each UDPRequest call can wait up to five seconds for a reply, so this ten-second
                // window allows about two broadcast rounds before the address stays null.
                while (DateTime.Now - dt < TimeSpan.FromSeconds(10))
                {
                    serverAddress = UDPRequest();
                    if (serverAddress != null) break;
                    Thread.Sleep(10);
                }
				}
				else
				{
					// An explicit host skips both the remembered server and discovery and is never
					// saved; a DNS failure for a host name propagates from Dns.GetHostEntry.
					serverAddress = GetAddress( ConnectSettings.Host );
				}

                if (serverAddress == null)
                    throw new InvalidOperationException("Can't connect to server");

				try
				{
					initializedConnection = WCFInit( serverAddress );

					// Only addresses found by discovery are remembered, because the
					// remembered-server path returned earlier without rewriting the file.
					if( String.IsNullOrEmpty( ConnectSettings.Host ) )
						SaveDetectedServer( serverAddress.ToString() );
				}
				catch( Exception )
				{
					// Any failure, including the ping inside WCFInit, surfaces as the same
					// exception, and initializedConnection stays null.
					throw new InvalidOperationException( "Can't connect to server" );
				}
			}
		}

		/// <summary>
		/// Accepts a literal IP or a host name; for a name it returns the first IPv4 address DNS
		/// lists, or null when DNS lists only other families such as IPv6.
		/// </summary>
		private static IPAddress GetAddress(string host)
		{
			IPAddress result;
			if( IPAddress.TryParse( host, out result ) )
				return result;

			foreach( var address in Dns.GetHostEntry( host ).AddressList )
				if( address.AddressFamily == AddressFamily.InterNetwork )
					return address;

			return null;
		}

		/// <summary>
		/// Looks first at the machine-level ACS_HOST variable, then at the user-level one, then at
		/// the acshost file under local application data, and returns null when none exists.
		/// </summary>
		private static string LoadDetectedServer()
		{
			string result = Environment.GetEnvironmentVariable( "ACS_HOST", EnvironmentVariableTarget.Machine );
			if( result != null )
				return result;

			result = Environment.GetEnvironmentVariable( "ACS_HOST", EnvironmentVariableTarget.User );
			if( result != null )
				return result;

			var file = new FileInfo( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "acshost" ) );
			if( file.Exists )
				return File.ReadAllText( file.FullName );

			return null;
		}

		private static void SaveDetectedServer(string server)
		{
			File.WriteAllText( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "acshost" ), server );
		}

		/// <summary>
		/// Both factories share one binding with security off, a 20-second receive timeout and
		/// raised message and reader quotas.
		/// </summary>
		private static ConfigurationChannels WCFInit( IPAddress serviceAddress )
		{
			var result = new ConfigurationChannels();
			result.netTcpBinding = new NetTcpBinding( SecurityMode.None );
			result.netTcpBinding.ReceiveTimeout = TimeSpan.FromSeconds( 20 );
			result.netTcpBinding.MaxReceivedMessageSize = 10485760;
			result.netTcpBinding.ReaderQuotas.MaxArrayLength = 10485760;
			result.netTcpBinding.ReaderQuotas.MaxBytesPerRead = 10485760;
			result.netTcpBinding.ReaderQuotas.MaxStringContentLength = 10485760;

			Uri configurationService = new Uri( "net.tcp://" + serviceAddress + ":" + ConnectSettings.TCPPort + "/ConfigurationService" );
			result.factory = new ChannelFactory<IConfigurationService>( result.netTcpBinding, new EndpointAddress( configurationService ) as EndpointAddress );
			
			Uri configurationBrowserService = new Uri( "net.tcp://" + serviceAddress + ":" + ConnectSettings.TCPPort + "/ConfigurationBrowserService" );
			result.browserFactory = new ChannelFactory<IConfigurationBrowserService>( result.netTcpBinding, new EndpointAddress( configurationBrowserService ) as EndpointAddress );

			result.serviceAddress = serviceAddress;

			try
			{
				// A throwaway browser channel is pinged so that an unreachable server fails here
				// rather than on first use, and the channel is closed afterwards.
				var service = result.browserFactory.CreateChannel();
				service.Ping();
				(service as IChannel).Close();
			}
			catch
			{
				throw new Exception( "Can't connect to server" );
			}

			return result;
		}

		/// <summary>
		/// Возвращает объект работы с конфигурацией
		/// </summary>
		/// <returns>Объект работы с конфигурацией</returns>
		public static IConfigurationSession QuerySession( string root )
		{
			// Monitor locks are reentrant, so calling Connect, which takes the same lock, does not
			// deadlock.
			lock (typeof(ConfigurationService))
			{
				if (!Connected)
				{
					Connect();
				}

				// Создаем обёртку над базовым интерфейсом для совместимости с существующим кодом
				return new QuerySessionStub( initializedConnection.factory, root );
			}
		}

		/// <summary>
		/// IP адреса указанного хоста
		/// </summary>
		private static IEnumerable<IPAddress> IPAddresses(string host)
		{
			IPHostEntry hostEntry = null;
			try
			{
				new System.Text.ASCIIEncoding();
				hostEntry = Dns.GetHostEntry(host);
			}
			catch {}
			if (hostEntry != null)
				foreach (var address in hostEntry.AddressList)
					yield return address;
		}

		/// <summary>
		/// Starts receiving on UDPPort + 1 before sending, so an early reply is not missed. It then
		/// broadcasts the same request to UDPPort from each local IPv4 address, with each socket
		/// bound to UDPPort + 2, and waits up to five seconds for an answer.
		/// </summary>
		private static IPAddress UDPRequest()
		{
			using (var client = new UdpClient(new IPEndPoint(IPAddress.Any, ConnectSettings.UDPPort + 1)))
			{
				client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 5000);
				client.EnableBroadcast = true;
				var asyncInterface = client.BeginReceive(null, null);
				foreach (var address in IPAddresses(Dns.GetHostName()))
				{
					if (address.AddressFamily == AddressFamily.InterNetwork)
					{
						try
						{
							// Errors on one interface, such as a failed bind, are swallowed so
							// that the remaining addresses are still tried.
							using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
							{
								socket.Bind(new IPEndPoint(address, ConnectSettings.UDPPort + 2));
								socket.Connect(IPAddress.Broadcast, ConnectSettings.UDPPort);
								socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
								socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
								var buffer = new byte[] { 0x41, 0x43, 0x46, 0x47, 0x00 };
								socket.Send(buffer);
								socket.Close();
							}
						}
						catch (Exception) { }
					}
				}

				if (!asyncInterface.CompletedSynchronously && !asyncInterface.IsCompleted)
					asyncInterface.AsyncWaitHandle.WaitOne(5000, false);

				if (asyncInterface.IsCompleted)
				{
					var endPoint = new IPEndPoint(0, 0);
					var buffer = client.EndReceive(asyncInterface, ref endPoint);
					// Only one datagram is read; the sender's address is returned only if its
					// first four bytes match the request and its fifth is 0x01, and any other
					// datagram ends this round with null.
					if (buffer.Length >= 5 && buffer[0] == 0x41 && buffer[1] == 0x43 && buffer[2] == 0x46 && buffer[3] == 0x47 && buffer[4] == 0x01)
					{
						return endPoint.Address;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Обертка над созданием канала, чтобы соблюсти IDisposable
		/// Если использовать просто CreateChannel, после using канал не будет закрыт
		/// </summary>
		private class FactoryReadWriteValue : IReadWriteValue, IDisposable
		{
			private readonly ChannelFactory<IConfigurationService> factory;
			private IConfigurationService service;

			public IConfigurationService Service
			{
				get { return service; }
			}

			/// <summary>
			/// The channel is opened at construction, so each session owns exactly one channel for
			/// its lifetime.
			/// </summary>
			public FactoryReadWriteValue( ChannelFactory<IConfigurationService> factory )
			{
				this.factory = factory;
				service = factory.CreateChannel();
			}

			#region IReadWriteValue Members

			public string GetValue( string path )
			{
				return service.GetValue( path );
			}

			public void SetValue( string path, string value )
			{
				service.SetValue( path, value );
			}

			#endregion

			public void Dispose()
			{
				var channel = service as IChannel;
				if( channel != null )
				{
					// Dropping the reference makes a second Dispose find no channel and do
					// nothing.
					channel.Close();
					service = null;
				}
			}
		}

		/// <summary>
		/// Заглушка, чтобы не переделывать существующий код
		/// </summary>
		private class QuerySessionStub : RootStringConfigurationAdapter, IConfigurationSession
		{
			private bool disposed;

			/// <summary>
			/// Each session wraps its own FactoryReadWriteValue over the shared factory.
			/// </summary>
			public QuerySessionStub( ChannelFactory<IConfigurationService> factory, string root )
				: base( new FactoryReadWriteValue( factory ), root )
			{				
			}

			~QuerySessionStub()
			{
				Dispose();
			}

			public IConfigurationService Service
			{
				get { return (ReadWriteValue as FactoryReadWriteValue).Service; }
			}

			public void Dispose()
			{
				// The flag makes Dispose run its work only once, whether it is called directly or
				// from the finalizer.
				if( disposed )
					return;

				IDisposable disposable = ReadWriteValue as IDisposable;
				if( disposable != null )
					disposable.Dispose();

				disposed = true;
			}
		}
	}
}
