/*
 * The backends a ConnectionInfo can target, including an AMQP message broker.
 */
namespace Welsario.DbConnection
{
  public enum DatabaseProvider
  {
    MsSqlServer,
    Oracle9i,
    Oracle10g,
    Cache,
    MsSqlLocalDB,
    AMQP
  }
}
