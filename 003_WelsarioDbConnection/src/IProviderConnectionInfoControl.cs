/*
 * Contract for editor controls: connection fields as properties, plus two methods that exchange
 * values with a ConnectionInfo passed in.
 */
namespace Welsario.DbConnection
{
  interface IProviderConnectionInfoControl
  {
    string Server { get; set; }
    string Database { get; set; }
    string User { get; set; }
    string Password { get; set; }
    bool UseWindowsSecurity { get; set; }
    int ConnectionTimeout { get; set; }

    void GetConnectionInfo(ConnectionInfo value);
    void SetConnectionInfo(ConnectionInfo value);
  }
}
