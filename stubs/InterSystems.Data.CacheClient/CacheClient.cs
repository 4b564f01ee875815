// Stand-in for InterSystems.Data.CacheClient (the InterSystems Cache ADO.NET client, not served).
// The connection string builder works as the real one does for the keys the program sets; the
// connection holds its string but cannot open, since there is no Cache client here.
using System;
using System.Data;
using System.Data.Common;

namespace InterSystems.Data.CacheClient
{
    public sealed class CacheConnectionStringBuilder : DbConnectionStringBuilder
    {
        private T Get<T>(string key, T defaultValue)
        {
            object value;
            if (!TryGetValue(key, out value))
                return defaultValue;
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), value.ToString(), true);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public CacheConnectionStringBuilder()
        {
        }

        public CacheConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string Server { get { return Get("Server", ""); } set { this["Server"] = value; } }
        public int Port { get { return Get("Port", 1972); } set { this["Port"] = value; } }
        public string Namespace { get { return Get("Namespace", ""); } set { this["Namespace"] = value; } }
        public string User { get { return Get("User ID", ""); } set { this["User ID"] = value; } }
        public string Password { get { return Get("Password", ""); } set { this["Password"] = value; } }
        public string ApplicationName { get { return Get("Application Name", ""); } set { this["Application Name"] = value; } }
        public IsolationLevel IsolationLevel { get { return Get("Isolation Level", IsolationLevel.ReadUncommitted); } set { this["Isolation Level"] = value.ToString(); } }
        public bool Pooling { get { return Get("Pooling", true); } set { this["Pooling"] = value; } }
        public int ConnectionTimeout { get { return Get("Connection Timeout", 30); } set { this["Connection Timeout"] = value; } }
        public string LogFile { get { return Get<string>("LogFile", null); } set { if (value == null) Remove("LogFile"); else this["LogFile"] = value; } }
    }

    public sealed class CacheConnection : DbConnection
    {
        private string m_ConnectionString;

        public CacheConnection()
        {
        }

        public CacheConnection(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_ConnectionString; }
            set { m_ConnectionString = value; }
        }

        public override string Database
        {
            get { return new CacheConnectionStringBuilder(m_ConnectionString ?? "").Namespace; }
        }

        public override string DataSource
        {
            get { return new CacheConnectionStringBuilder(m_ConnectionString ?? "").Server; }
        }

        public override string ServerVersion { get { return ""; } }
        public override ConnectionState State { get { return ConnectionState.Closed; } }

        public override void Open()
        {
            throw new NotSupportedException("The InterSystems Cache client is not available on this machine.");
        }

        public override void Close()
        {
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("The InterSystems Cache client is not available on this machine.");
        }

        /// <summary>
        /// This always throws here because the connection never opens; the real client begins a
        /// transaction on an open connection.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new InvalidOperationException("The connection is not open.");
        }

        /// <summary>
        /// No command can be made here, whereas the real client returns a command bound to this
        /// connection.
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            throw new NotSupportedException("The InterSystems Cache client is not available on this machine.");
        }
    }
}
