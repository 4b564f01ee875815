/*
 * Holds the settings for one database or message-broker connection and turns them into
 * provider-specific connection strings, connection objects or a RabbitMQ connection factory.
 * Setting DatabaseProvider fills in a default connection type only while that type is still
 * Unknown. GetSqlConnectionString switches on the connection type, while GetSqlConnection and
 * OdbcConnectionString switch on the provider, so the two values have to agree. The static Load
 * and LoadFrom overloads read a named or default entry from Settings, and Locate then swaps any
 * entry that carries a locator name for one read from the configuration service.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

using Welsario.Framework;
using Welsario.Framework.Configuration;

namespace Welsario.DbConnection
{
  /// <summary>
  /// Only members marked DataMember are serialized; DatabaseProviderName and the connection-string
  /// properties are computed on demand.
  /// </summary>
  [Serializable, DataContract]
  public class ConnectionInfo : ICloneable, IGenomeDbConnectionInfo, IDbConnectionInfo
  {

    /// <summary>
    /// Name stays null, which ToString shows as "(Default)".
    /// </summary>
    public ConnectionInfo()
    {
    }

    /// <summary>
    /// The value goes through the Name setter, so an empty string throws here while null is
    /// accepted.
    /// </summary>
    public ConnectionInfo(string name)
    {
      Name = name;
    }

    /// <summary>
    /// MemberwiseClone copies every field; they are all strings, numbers, bools or enums, so
    /// changing a property on the copy leaves the original as it was.
    /// </summary>
    public ConnectionInfo Clone()
    {
      return (ConnectionInfo)MemberwiseClone();
    }

    private string m_Name;
    [DataMember]
    public string Name
    {
      get { return m_Name; }
      set
      {
        // Only the exact empty string is rejected; null and whitespace-only names pass.
        if (value == string.Empty)
        {
          throw new ArgumentException("Empty string", "value");
        }

        m_Name = value;
      }
    }

    private DatabaseProvider m_DatabaseProvider;
    [DataMember]
    public DatabaseProvider DatabaseProvider
    {
      get { return m_DatabaseProvider; }
      set
      {
        m_DatabaseProvider = value;

        // The type is derived only while it is unset. Example: a fresh instance given Oracle10g
        // gets Oracle10g_TNS, and a later switch to Oracle9i keeps Oracle10g_TNS. Oracle *_Direct
        // types are never chosen here and must be set explicitly.
        if (DatabaseProviderConnectionType == DatabaseProviderConnectionType.Unknown)
        {
          if (m_DatabaseProvider == DatabaseProvider.MsSqlServer)
          {
            DatabaseProviderConnectionType = DatabaseProviderConnectionType.MsSqlServer;
          }
          else if (m_DatabaseProvider == DatabaseProvider.Oracle9i)
          {
            DatabaseProviderConnectionType = DatabaseProviderConnectionType.Oracle9i_TNS;
          }
          else if (m_DatabaseProvider == DatabaseProvider.Oracle10g)
          {
            DatabaseProviderConnectionType = DatabaseProviderConnectionType.Oracle10g_TNS;
          }
          else if (m_DatabaseProvider == DatabaseProvider.Cache)
          {
            DatabaseProviderConnectionType = DatabaseProviderConnectionType.Cache;
          }
          else if (m_DatabaseProvider == DatabaseProvider.MsSqlLocalDB)
          {
            DatabaseProviderConnectionType = DatabaseProviderConnectionType.MsSqlLocalDB;
          }
          else if (m_DatabaseProvider == DatabaseProvider.AMQP)
          {
            DatabaseProviderConnectionType = DatabaseProviderConnectionType.RabbitMQ;
          }
        }
      }
    }

    /// <summary>
    /// Enum name as text, for example "Oracle10g"; the ToString(format) extension switches on these
    /// strings.
    /// </summary>
    public string DatabaseProviderName
    {
      get { return m_DatabaseProvider.ToString(); }
    }

    /// <summary>
    /// Starts at Unknown (-1) so that the first DatabaseProvider assignment can pick a matching
    /// type.
    /// </summary>
    private DatabaseProviderConnectionType m_DatabaseProviderConnectionType = DatabaseProviderConnectionType.Unknown;
    [DataMember]
    public DatabaseProviderConnectionType DatabaseProviderConnectionType
    {
      get { return m_DatabaseProviderConnectionType; }
      set { m_DatabaseProviderConnectionType = value; }
    }


    /// <summary>
    /// The Oracle paths treat an empty server as "use SqlDatabase alone as the data source".
    /// </summary>
    private string m_SqlServer = "";
    [DataMember]
    public string SqlServer
    {
      get { return m_SqlServer; }
      set
      {
        if (value == null) { throw new ArgumentNullException("value"); }

        m_SqlServer = value;
      }
    }

    /// <summary>
    /// Zero means unset; only the Caché builder reads it, and only when it is positive. It is also
    /// part of GetHashCode.
    /// </summary>
    private int m_Port = 0;
    [DataMember]
    public int ServerPort
    {
      get { return m_Port; }
      set { m_Port = value; }
    }


    private string m_SqlDatabase = "";
    [DataMember]
    public string SqlDatabase
    {
      get { return m_SqlDatabase; }
      set
      {
        if (value == null) { throw new ArgumentNullException("value"); }

        m_SqlDatabase = value;
      }
    }

    /// <summary>
    /// Seconds. It is passed to SqlClient and Caché and converted with TimeSpan.FromSeconds for
    /// RabbitMQ; neither Oracle string uses it.
    /// </summary>
    private int m_ConnectionTimeout = 60;
    [DataMember]
    public int ConnectionTimeout
    {
      get { return m_ConnectionTimeout; }
      set
      {
        // Zero and negative values are rejected, so the timeout is always at least 1.
        if (value <= 0)
        {
          throw new ArgumentException("value <= 0", "value");
        }

        m_ConnectionTimeout = value;
      }
    }

    private string m_User = "";
    [DataMember]
    public string User
    {
      get { return m_User; }
      set
      {
        if (value == null) { throw new ArgumentNullException("value"); }

        m_User = value;
      }
    }


    private string m_Password = "";
    [DataMember]
    public string Password
    {
      get { return m_Password; }
      set
      {
        if (value == null) { throw new ArgumentNullException("value"); }

        m_Password = value;
      }
    }

    /// <summary>
    /// When true, the SQL Server and Oracle strings use integrated security and leave out user and
    /// password, and the RabbitMQ factory gets no credentials. The Caché and ODBC strings ignore
    /// this flag.
    /// </summary>
    private bool m_UseWindowsSecurity = false;
    [DataMember]
    public bool UseWindowsSecurity
    {
      get { return m_UseWindowsSecurity; }
      set { m_UseWindowsSecurity = value; }
    }

    /// <summary>
    /// When secure is true only the password is left out; the user id stays. Connection types
    /// without their own case, namely MsSqlServer, MsSqlLocalDB and Unknown, fall through to the
    /// SqlClient builder below.
    /// </summary>
    public string GetSqlConnectionString(bool secure)
    {
      switch (DatabaseProviderConnectionType)
      {
        case DatabaseProviderConnectionType.Oracle9i_TNS:
        case DatabaseProviderConnectionType.Oracle10g_TNS:

          System.Data.OracleClient.OracleConnectionStringBuilder oracleSB = new System.Data.OracleClient.OracleConnectionStringBuilder();

          // Example: server "db1" and database "orcl" give "//db1/orcl"; with an empty server the
          // data source is just "orcl".
          oracleSB.DataSource = SqlServer != "" ? "//" + SqlServer + "/" + SqlDatabase : SqlDatabase;

          if (!UseWindowsSecurity)
          {
            oracleSB.UserID = User;

            if (!secure)
            {
              oracleSB.Password = Password;
            }
          }
          else
          {
            oracleSB.IntegratedSecurity = true;
          }

          oracleSB.Unicode = true;

          return oracleSB.ConnectionString;

        case DatabaseProviderConnectionType.Oracle9i_Direct:
        case DatabaseProviderConnectionType.Oracle10g_Direct:

          System.Data.OracleClient.OracleConnectionStringBuilder disOracleSb = new System.Data.OracleClient.OracleConnectionStringBuilder();

          // The port is fixed at 1521 and ServerPort is not used. Example: server "db1" and
          // database "orcl" give HOST=db1 and SERVICE_NAME=orcl in the descriptor.
          disOracleSb.DataSource = string.Format("(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT=1521))(CONNECT_DATA=(SERVICE_NAME={1})))", SqlServer, SqlDatabase);

          if (!UseWindowsSecurity)
          {
            disOracleSb.UserID = User;

            if (!secure)
            {
              disOracleSb.Password = Password;
            }
          }
          else
          {
            disOracleSb.IntegratedSecurity = true;
          }

          disOracleSb.Unicode = true;

          return disOracleSb.ConnectionString;

        // The Caché string ignores UseWindowsSecurity; the password is left out when secure
        // is true.
        case DatabaseProviderConnectionType.Cache:
          var cacheSb = new InterSystems.Data.CacheClient.CacheConnectionStringBuilder();
          cacheSb.Server = SqlServer;
          if (ServerPort > 0)
          {
            cacheSb.Port = ServerPort;
          }
          cacheSb.User = User;
          if (!secure)
          {
            cacheSb.Password = Password;
          }
          // GetEntryAssembly can return null, so the calling assembly's name is used as the
          // application name instead.
          var conAsm = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
          cacheSb.ApplicationName = conAsm.GetName().Name;

          // Isolation level, pooling and the empty log file are fixed for every Caché connection;
          // only server, port, credentials, namespace and timeout vary.
          cacheSb.IsolationLevel = System.Data.IsolationLevel.ReadCommitted;
          cacheSb.Namespace = SqlDatabase;
          cacheSb.Pooling = true;
          cacheSb.ConnectionTimeout = ConnectionTimeout;
          cacheSb.LogFile = null;

          return cacheSb.ConnectionString;

        case DatabaseProviderConnectionType.RabbitMQ:
          throw new NotImplementedException("Не реализовано получение строки подключения для RabbitMQ (https://www.rabbitmq.com/uri-spec.html)");
      }

      var sb = new System.Data.SqlClient.SqlConnectionStringBuilder();

      // Only the connection type is checked here. Example: MsSqlLocalDB with SqlServer
      // "MSSQLLocalDB" gives "(localdb)\MSSQLLocalDB".
      sb.DataSource = DatabaseProviderConnectionType == DatabaseProviderConnectionType.MsSqlLocalDB ? string.Format(@"(localdb)\{0}", SqlServer) : SqlServer;
      sb.InitialCatalog = SqlDatabase;
      sb.ConnectTimeout = ConnectionTimeout;

      if (!UseWindowsSecurity)
      {
        sb.UserID = User;

        if (!secure)
        {
          sb.Password = Password;
        }
      }
      else
      {
        sb.IntegratedSecurity = true;
      }

      var asm = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();

      if (asm != null)
      {
        sb.ApplicationName = asm.GetName().Name;
      }

      // The local machine name is sent as the workstation id.
      sb.WorkstationID = System.Environment.MachineName;

      return sb.ConnectionString;
    }

    /// <summary>
    /// Always includes the password, since it passes secure = false.
    /// </summary>
    public string SqlConnectionString
    {
      get { return GetSqlConnectionString(false); }
    }

    /// <summary>
    /// Example: Oracle10g gives ".Oracle10g"; every other provider gives "".
    /// </summary>
    public string GenomeMappingPostfix
    {
      get { return DatabaseProvider == DatabaseProvider.Oracle9i ||
                   DatabaseProvider == DatabaseProvider.Oracle10g ?
                   "." + DatabaseProvider.ToString() : "";
      }
    }

    /// <summary>
    /// MsSqlServer and MsSqlLocalDB fall through to SqlConnection. The connection is built from the
    /// full connection string and is not opened here; the caller is responsible for disposing it.
    /// </summary>
    public System.Data.IDbConnection GetSqlConnection()
    {
      switch (DatabaseProvider)
      {
        case DatabaseProvider.Oracle9i:
        case DatabaseProvider.Oracle10g:
          return new System.Data.OracleClient.OracleConnection(SqlConnectionString);

        case DatabaseProvider.Cache:
          return new InterSystems.Data.CacheClient.CacheConnection(SqlConnectionString);

        case DatabaseProvider.AMQP:
          throw new InvalidOperationException("Cоединение RabbitMQ не представимо интерфейсом IDbConnection.");
      }

      return new System.Data.SqlClient.SqlConnection(SqlConnectionString);
    }

    /// <summary>
    /// The ODBC driver names are fixed per provider, and the Oracle Dbq value is built the same way
    /// as the TNS data source.
    /// </summary>
    public string OdbcConnectionString
    {
      get
      {
        var odbcSB = new System.Data.Odbc.OdbcConnectionStringBuilder();

        switch (DatabaseProvider)
        {
          case DatabaseProvider.Oracle9i:
            odbcSB.Driver = "Oracle in OraClient9i_home1";
            odbcSB["Dbq"] = SqlServer != "" ? "//" + SqlServer + "/" + SqlDatabase : SqlDatabase;
            break;
          case DatabaseProvider.Oracle10g:
            odbcSB.Driver = "Oracle in OraClient10g_home1";
            odbcSB["Dbq"] = SqlServer != "" ? "//" + SqlServer + "/" + SqlDatabase : SqlDatabase;
            break;
          case DatabaseProvider.Cache:
            throw new NotImplementedException("Не реализовано получение строки подключения для провайдера InterSystems ODBC");

          case DatabaseProvider.AMQP:
            throw new NotImplementedException("Не реализовано получение строки подключения для RabbitMQ (https://www.rabbitmq.com/uri-spec.html)");

          default:
            // LocalDB uses the Native Client 11.0 driver; every other provider in this branch uses
            // the "SQL Server" driver.
            odbcSB.Driver = DatabaseProvider == DatabaseProvider.MsSqlLocalDB ? "SQL Server Native Client 11.0" : "SQL Server";
            odbcSB["Server"] = DatabaseProviderConnectionType == DatabaseProviderConnectionType.MsSqlLocalDB ? string.Format(@"(localdb)\{0}", SqlServer) : SqlServer;
            odbcSB["Database"] = SqlDatabase;
            break;
        }



        // UID and PWD are added only when User is non-empty; UseWindowsSecurity is not consulted.
        if (User.Length > 0)
        {
          odbcSB["UID"] = User;
          odbcSB["PWD"] = Password;
        }

        return odbcSB.ConnectionString;
      }
    }

    static CryptoTool m_CryptoTool = new CryptoTool("CRYPTO_KEY_PLACEHOLDER");

    /// <summary>
    /// GetFileProxyWCFHostPort reads this URL.
    /// </summary>
    private string m_FileProxyUrl;

    [DataMember]
    public string FileProxyUrl
    {
      get { return m_FileProxyUrl; }
      set { m_FileProxyUrl = value; }
    }

    /// <summary>
    /// When this is not null, Locate replaces the instance with one read from the configuration
    /// service.
    /// </summary>
    private string m_LocatorConnectionName;

    [DataMember]
    public string LocatorConnectionName
    {
      get { return m_LocatorConnectionName; }
      set { m_LocatorConnectionName = value; }
    }

    private bool m_SecuredConnection;

    [DataMember]
    public bool SecuredConnection
    {
      get { return m_SecuredConnection; }
      set { m_SecuredConnection = value; }
    }

    public override string ToString()
    {
      return Name ?? "(Default)";
    }

    /// <summary>
    /// Load(string) calls this first; a non-null result is returned without reading Settings.
    /// </summary>
    public static event Func<string, ConnectionInfo> OnLoad;

    /// <summary>
    /// Does not raise OnLoad; returns null when Settings has no default connection.
    /// </summary>
    public static ConnectionInfo Load()
    {
      var settings = Settings.Load();

      var source = settings.DefaultConnection;

      var connection = source == null ? null : source.Locate();

      return connection;
    }

    /// <summary>
    /// A handler that returns null or throws leads to the Settings lookup.
    /// </summary>
    public static ConnectionInfo Load(string name)
    {
      if (OnLoad != null)
      {
        try
        {
          var loadedConnection = OnLoad(name);

          if (loadedConnection != null)
          {
            return loadedConnection;
          }
        }
        catch //we ignore an exception like: unsubscribed handler or event without handlers
        {
        }
      }

      var settings = Settings.Load();

      // A blank name such as "  " is treated as null and selects the default connection.
      if (name != null && name.Trim().Length == 0)
      {
        name = null;
      }

      var source = name == null ? settings.DefaultConnection : settings.GetConnection(name);

      var connection = source == null ? null : source.Locate();

      return connection;
    }

    /// <summary>
    /// The same lookups as Load, but from the given file; OnLoad is never raised.
    /// </summary>
    public static ConnectionInfo LoadFrom(string filePath)
    {
      var settings = Settings.Load(filePath);

      var source = settings.DefaultConnection;

      var connection = source == null ? null : source.Locate();

      return connection;
    }

    public static ConnectionInfo LoadFrom(string filePath, string name)
    {
      var settings = Settings.Load(filePath);

      if (name != null && name.Trim().Length == 0)
      {
        name = null;
      }

      var source = name == null ? settings.DefaultConnection : settings.GetConnection(name);

      var connection = source == null ? null : source.Locate();

      return connection;
    }

    /// <summary>
    /// Entries are returned as stored; Locate is not called, so entries with a locator name are not
    /// resolved.
    /// </summary>
    public static ConnectionInfo[] LoadAll()
    {
      var settings = Settings.Load();

      return settings.Connections.ToArray();
    }

    public void GetFileProxyWCFHostPort(out string host, out int port)
    {
      if (string.IsNullOrEmpty(m_FileProxyUrl))
      {
        host = null;
        port = 0;
        return;
      }

      var uri = new Uri(m_FileProxyUrl);

      host = uri.Host;
      port = uri.Port + 1;
    }

    /// <summary>
    /// Tries Load first, which includes the OnLoad hook and the Settings entry with that name.
    /// Otherwise it builds an entry whose name and locator name are both the argument and resolves
    /// it through the configuration service.
    /// </summary>
    public static ConnectionInfo Locate(string locatorName)
    {
      var connection = Load(locatorName);

      if (connection != null)
      {
        return connection;
      }

      var info = new ConnectionInfo(locatorName);
      info.m_LocatorConnectionName = locatorName;

      return info.Locate();
    }

    /// <summary>
    /// Returns this instance unchanged unless a locator name is set.
    /// </summary>
    public ConnectionInfo Locate()
    {
      if (LocatorConnectionName != null)
      {
        return LocateConfigurationService(LocatorConnectionName, Name);
      }

      return this;
    }

    /// <summary>
    /// Connects on first use and reads the entry under "\DBCONNECTION\" plus the locator name. When
    /// nothing is found it returns a new default ConnectionInfo, not null.
    /// </summary>
    private static ConnectionInfo LocateConfigurationService(string locatorname, string name)
    {
      if (!Configuration.ConfigurationService.Connected)
      {
        Configuration.ConfigurationService.Connect();
      }

      using (var session = Configuration.ConfigurationService.QuerySession("\\DBCONNECTION"))
      {
        var info = ConfigurationAdapter.LoadInfo(session.Service, "\\DBCONNECTION\\" + locatorname);

        if (info != null)
        {
          // The stored entry takes the caller's name; null is accepted, while an empty name would
          // make the Name setter throw.
          info.Name = name;
          return info;
        }
      }

      return new ConnectionInfo();
    }

    /// <summary>
    /// Both the provider and the connection type must be RabbitMQ-specific; the DatabaseProvider
    /// setter pairs AMQP with RabbitMQ only while the type is still Unknown.
    /// </summary>
    public RabbitMQ.Client.ConnectionFactory ToRabbitMQConnectionFactory()
    {
      if (DatabaseProvider != DatabaseProvider.AMQP || DatabaseProviderConnectionType != DatabaseProviderConnectionType.RabbitMQ)
      {
        throw new InvalidOperationException($"ToRabbitMQConnectionFactory() применимо только для параметров соединения к RabbitMQ");
      }

      var connectionFactory = new RabbitMQ.Client.ConnectionFactory();
      
      // The connection fields are reused: SqlServer becomes the host and the trimmed SqlDatabase
      // becomes the virtual host, while an empty database keeps the factory default.
      connectionFactory.HostName = SqlServer;

      if (!String.IsNullOrEmpty(SqlDatabase))
      {
        connectionFactory.VirtualHost = SqlDatabase.Trim();
      }

      // RabbitMQ.Client 6 takes the timeout as a TimeSpan (older clients took milliseconds).
      connectionFactory.RequestedConnectionTimeout = TimeSpan.FromSeconds(ConnectionTimeout);

      // With Windows security on, no user or password is set and the factory keeps its own
      // defaults.
      if (!UseWindowsSecurity)
      {
        connectionFactory.UserName = User;
        connectionFactory.Password = Password;
      }

      return connectionFactory;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Name, connection type, timeout, locator name and proxy URL are not part of the hash.
    /// Example: two entries that differ only in Name get the same hash.
    /// </summary>
    public override int GetHashCode()
    {
      var authString = UseWindowsSecurity ? "UseWindowsSecurity" : $"{User};{Password}";
      var str = $"{DatabaseProvider};{SqlServer};{ServerPort};{SqlDatabase};{authString}";
      return str.GetHashCode();
    }
  }
}
