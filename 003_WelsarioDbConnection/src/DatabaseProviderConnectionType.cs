/*
 * Connection variants per provider; Unknown (-1) lets ConnectionInfo derive a variant from its
 * provider.
 */
namespace Welsario.DbConnection
{
  public enum DatabaseProviderConnectionType
  {
    Unknown = -1,
    MsSqlServer,
    Oracle9i_Direct,
    Oracle9i_TNS,
    Oracle10g_Direct,
    Oracle10g_TNS,
    Cache,
    MsSqlLocalDB,
    RabbitMQ
  }
}
