/*
 * Holds a connection string and a database provider name, both fixed at construction because the
 * setters are private.
 */
namespace Welsario.Framework.Configuration
{
    public class DbConnectionInfo : IDbConnectionInfo
    {
        /// <summary>
        /// When only a connection string is given, the provider name defaults to "MsSqlServer".
        /// </summary>
        public DbConnectionInfo(string sqlConnectionString)
            : this(sqlConnectionString, "MsSqlServer")
        {
        }

        public DbConnectionInfo(string sqlConnectionString, string databaseProviderName)
        {
            SqlConnectionString = sqlConnectionString;
            DatabaseProviderName = databaseProviderName;
        }

        public string DatabaseProviderName
        {
            get;
            private set;
        }

        public string SqlConnectionString
        {
            get;
            private set;
        }
    }
}
