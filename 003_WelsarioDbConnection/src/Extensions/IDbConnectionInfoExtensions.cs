/*
 * Formats a connection description by replacing {Key} placeholders in a format string with values
 * parsed from the connection's SQL connection string.
 */
using System;
using System.Data.OracleClient;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data.Common;
using Welsario.Framework.Configuration;
using InterSystems.Data.CacheClient;

namespace Welsario.DbConnection.Extensions {
  public static class IDbConnectionInfoExtensions {
    public static string ToString(this IDbConnectionInfo connInfo, string format) {
      string res;
      try {
        DbConnectionStringBuilder dbStringBuilder = null;

        // The provider name is matched as text; MsSqlLocalDB, AMQP and any other name return the
        // name itself without formatting.
        switch (connInfo.DatabaseProviderName) {
          case "Oracle9i":
          case "Oracle10g":
            dbStringBuilder = new OracleConnectionStringBuilder(connInfo.SqlConnectionString);
            break;

          case "Cache":
            dbStringBuilder = new CacheConnectionStringBuilder(connInfo.SqlConnectionString);
            break;

          case "MsSqlServer":
            dbStringBuilder = new SqlConnectionStringBuilder(connInfo.SqlConnectionString);
            break;

          default:
            return connInfo.DatabaseProviderName;
        }

        // Matches braces around letters, digits and spaces. Example: "{Data Source}" becomes the
        // builder's Data Source value, while a key the builder lacks stays as written.
        var fieldRegex = new Regex(@"{[0-9a-zA-Z ]+}", RegexOptions.Singleline);
        res = fieldRegex.Replace(format, m => {
          var key = m.Value.Trim(new Char[] { ' ', '{', '}' });
          return dbStringBuilder.ContainsKey(key) ? dbStringBuilder[key].ToString() : m.Value;
        });
      } catch (Exception ex) {
        res = ex.ToString();
      }
      return res;
    }
  }
} //end of Welsario.DbConnection.Extensions namespace
