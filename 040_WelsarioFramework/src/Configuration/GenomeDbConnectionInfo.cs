/*
 * Adds a genome mapping value to the connection string and provider name; the constructors'
 * genomeMappingPrefix argument is what GenomeMappingPostfix returns.
 */
namespace Welsario.Framework.Configuration
{
    public class GenomeDbConnectionInfo : DbConnectionInfo, IGenomeDbConnectionInfo
    {
        /// <summary>
        /// Without a provider name, the base constructor applies its "MsSqlServer" default.
        /// </summary>
        public GenomeDbConnectionInfo(string connectionString, string genomeMappingPrefix)
             : base(connectionString)
        {
            GenomeMappingPostfix = genomeMappingPrefix;
        }

        public GenomeDbConnectionInfo(string connectionString, string genomeMappingPrefix, string databaseProviderName)
            : base(connectionString, databaseProviderName)
        {
            GenomeMappingPostfix = genomeMappingPrefix;
        }

        public string GenomeMappingPostfix
        {
            get;
            private set;
        }
    }
}
