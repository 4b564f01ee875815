/*
 * Loads and saves database connection settings as XML next to the entry assembly, with a list of
 * named connections and the address and port of a client locator service. Load deserializes the
 * file and then decrypts each connection's User and Password. Save clones the settings and
 * encrypts the clone's credentials, so the live object keeps plaintext values. Any failure during
 * Load is swallowed and replaced by settings holding a single new ConnectionInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using Welsario.Framework;
using Welsario.Framework.Logging;

namespace Welsario.DbConnection
{
	/// <summary>
	/// 声明数据库连接类型
	/// </summary>
	public class Settings : ICloneable
	{
		/// <summary>
		/// 实现 IClonable 接口
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// 克隆当前对象
		/// </summary>
		/// <returns>当前对象的副本</returns>
		public Settings Clone()
		{
			// Connections are copied one by one through ConnectionInfo.Clone, so the copy gets its
			// own list and the original list is never shared. The port goes through the validating
			// setter again.
			Settings dst = new Settings();
			dst.Connections.Clear();
			Connections.ForEach(c => dst.Connections.Add(c.Clone()));
			dst.CSLocatorPort = CSLocatorPort;
			dst.CSLocatorServer = CSLocatorServer;

			return dst;
		}

		/// <summary>
		/// 获取数据库连接集合
		/// </summary>
		[XmlArrayItem("Connection")]
		public List<ConnectionInfo> Connections
		{
			get { return m_Connections; }
		}
		/// <summary>
		/// 按指定连接名获取连接信息
		/// </summary>
		/// <param name="name">连接名称</param>
		/// <returns>匹配的连接信息</returns>
		public ConnectionInfo GetConnection(string name)
		{
			// The comparison ignores case, so "Main" matches "MAIN". A null name matches a
			// connection whose Name is null, and the method returns null when nothing matches.
			return Connections.Find(c => string.Compare(c.Name, name, true) == 0);
		}
		/// <summary>
		/// 获取默认连接信息
		/// </summary>
		[XmlIgnore]
		public ConnectionInfo DefaultConnection
		{
			// The default connection is the first entry whose Name is null; the property returns
			// null if there is none.
			get { return Connections.Find(c => c.Name == null); }
		}

		/// <summary>
		/// 获取或设置客户端定位服务端口
		/// </summary>
		public int CSLocatorPort
		{
			get { return m_CSLocatorPort; }
			// Accepts only 1 to 65535, so 0 or 65536 throws and the stored value stays as it was;
			// the default is 55050.
			set { if (value <= 0 || value >= 65536) throw new ArgumentOutOfRangeException("value", "value <= 0 || value >= 0x10000"); m_CSLocatorPort = value; }
		}
		/// <summary>
		/// 获取或设置客户端定位服务IP
		/// </summary>
		public string CSLocatorServer
		{
			get { return m_CSLocatorServer; }
			set { m_CSLocatorServer = value; }
		}

		/// <summary>
		/// 获取连接字符串存储文件路径
		/// </summary>
		public static string FilePath
		{
			get
			{
				// The entry assembly is null when the code is hosted by unmanaged code, so the
				// calling assembly is used instead.
				Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
				string path = null;
				if (asm.CodeBase != null && asm.CodeBase.StartsWith("file:///"))
					path = Path.GetDirectoryName(new Uri(asm.CodeBase).LocalPath);
				else
					path = Path.GetDirectoryName(asm.Location);

				// The file is named after the full type name, giving
				// Welsario.DbConnection.Settings.xml in the assembly's directory.
				return Path.Combine(path, typeof(Settings).ToString() + ".xml");
			}
		}

		/// <summary>
		/// 获取连接字符串配置信息
		/// </summary>
		/// <returns>访问数据库时的连接字符串</returns>
		public static Settings Load()
		{
			return Load(FilePath);
		}

		/// <summary>
		/// 获取连接字符串配置信息
		/// </summary>
		/// <param name="filePath">指定连接字符串配置文件路径</param>
		/// <returns>访问数据库时的连接字符串</returns>
		public static Settings Load(string filePath)
		{
			try
			{
				using (StreamReader sr = File.OpenText(filePath))
				{
					Settings conn = (Settings)m_Serializer.Deserialize(sr);
					conn.Connections.ForEach(c =>
					{
						// Credentials are stored encrypted, so they are decrypted only after
						// deserialization; Save reverses this step.
						c.User = m_CryptoTool.Decrypt(c.User);
						c.Password = m_CryptoTool.Decrypt(c.Password);
					});
					return conn;
				}
			}
			catch
			{
				// Any error (missing file, bad XML, failed decryption) yields this fallback
				// instead of an exception.
				return new Settings()
				{
					Connections = { new ConnectionInfo() },
				};
			}
		}

		/// <summary>
		/// 保存连接字符串配置信息
		/// </summary>
		public void Save()
		{
			// Encryption is applied to a clone so the caller's object keeps decrypted credentials.
			// Save always writes to FilePath, even when the settings came from Load(string).
			Settings clone = Clone();
			clone.Connections.ForEach(c =>
			{
				c.User = m_CryptoTool.Encrypt(c.User);
				c.Password = m_CryptoTool.Encrypt(c.Password);
			});
			using (StreamWriter sw = File.CreateText(FilePath))
			{
				m_Serializer.Serialize(sw, clone);
			}
		}

		private List<ConnectionInfo> m_Connections = new List<ConnectionInfo>();
		private int m_CSLocatorPort = 55050;
		private string m_CSLocatorServer = "";

		private static XmlSerializer m_Serializer = XmlSerializerCache.GetSerializer(typeof(Settings));
		private static CryptoTool m_CryptoTool = new CryptoTool("<CRYPTO_KEY_PLACEHOLDER>");
	}
}
