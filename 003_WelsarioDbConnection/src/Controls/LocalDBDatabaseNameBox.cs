/*
 * A combo box that lists the user databases of a SQL Server LocalDB instance and loads them only
 * when the list is opened. Names are cached per combination of server, user and password. On a
 * cache miss, OnDropDown posts LoadItems to the current synchronization context; LoadItems starts
 * the instance if needed, runs sp_databases, drops the four system databases, then sorts, caches
 * and shows the rest. Changing ServerName clears the shown items but keeps the cache.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

using CodePlex.SqlServer.LocalDB.API;
using Welsario.Windows.Forms;

namespace Welsario.DbConnection.Controls
{
  public class LocalDBDatabaseNameBox : ComboBox
  {
    private string m_ServerName;

    [Browsable(false)]
    [DefaultValue(null)]
    public string ServerName
    {
      get { return m_ServerName; }
      set
      {
        // Items are cleared only when the name actually changes, so assigning the same server
        // again keeps the list.
        if (m_ServerName != value)
        {
          Items.Clear();
        }

        m_ServerName = value;
      }
    }

    [Browsable(false)]
    public string UserName
    {
      get { return m_UserName; }
      set
      {
        if (value == null) { throw new ArgumentNullException("value"); }

        m_UserName = value;
      }
    }

    private string m_UserName = "";

    [Browsable(false)]
    public string Password
    {
      get { return m_Password; }
      set
      {
        if (value == null) { throw new ArgumentNullException("value"); }

        m_Password = value;
      }
    }

    private string m_Password = "";

    private Dictionary<string, List<string>> m_DatabaseNames = new Dictionary<string, List<string>>();


    /// <summary>
    /// Example: server "v11" with an empty user and password gives the key "v11".
    /// </summary>
    private string GetDatabaseNamesDictionaryKey()
    {
      return ServerName + UserName + Password;
    }

    /// <summary>
    /// With no server set, nothing is loaded. On a cache miss the list is filled by a later posted
    /// call, after base.OnDropDown has run.
    /// </summary>
    protected override void OnDropDown(EventArgs e)
    {
      if (m_ServerName != null)
      {
        if (!m_DatabaseNames.ContainsKey(GetDatabaseNamesDictionaryKey()))
        {
          // On the UI thread this is the Windows Forms context, so LoadItems runs later on that
          // same thread.
          var sc = SynchronizationContext.Current;
          sc.Post(LoadItems, null);
        }
        else
        {
          SetItems();
        }
      }

      base.OnDropDown(e);
    }

    private void SetItems()
    {
      Items.Clear();

      foreach (var item in m_DatabaseNames[GetDatabaseNamesDictionaryKey()])
      {
        Items.Add(item);
      }
    }

    private void LoadItems(object state)
    {
      using (new WaitCursor(this.TopLevelControl))
      {
        // Checked again because repeated drop-downs can queue several loads before the first one
        // caches its result.
        if (!m_DatabaseNames.ContainsKey(GetDatabaseNamesDictionaryKey()))
        {
          var instanceInfo = LocalDBAPI.GetInstanceInfo(m_ServerName);

          // A stopped instance is started before any connection is attempted.
          if (!instanceInfo.IsRunning)
          {
            LocalDBAPI.StartInstance(m_ServerName);
          }

          var excludedDatabases = new string[] { "master", "model", "msdb", "tempdb" };
          var names = new List<string>();

          try
          {
            // An empty user name selects integrated security; otherwise SQL login credentials are
            // used.
            if (m_UserName == "")
            {
              var connS = new SqlConnectionStringBuilder { DataSource = $@"(localdb)\{m_ServerName}", IntegratedSecurity = true }.ConnectionString;
              names.AddRange(GetDatabaseNames(connS).Except(excludedDatabases));
            }
            else
            {
              var connS = new SqlConnectionStringBuilder { DataSource = $@"(localdb)\{m_ServerName}", UserID = m_UserName, Password = m_Password }.ConnectionString;
              names.AddRange(GetDatabaseNames(connS).Except(excludedDatabases));
            }
          }
          catch (Exception x)
          {
            // A wrapped SqlException with number 18456 shows the invalid-account message, other
            // wrapped errors are silent, and unwrapped errors show their message. Nothing is
            // cached, so the next drop-down tries again.
            if (x.InnerException != null)
            {
              if (x.InnerException is SqlException)
              {
                if (((SqlException)x.InnerException).Number == 18456)
                {
                  ErrorBox.Show("Properties.Resources.String_InvalidAccount");
                }
              }
            }
            else
            {
              ErrorBox.Show(x.Message +
                    (x.InnerException == null ? "" : "\r\n\r\n" + x.InnerException.Message));
            }
            return;
          }

          // The names are sorted before caching, so later cache hits show them in order as well.
          names.Sort();

          m_DatabaseNames.Add(GetDatabaseNamesDictionaryKey(), names);
        }

        SetItems();
      }
    }

    /// <summary>
    /// A lazy iterator: the connection opens only when enumeration starts and closes when it ends
    /// or is disposed, and AddRange enumerates it fully.
    /// </summary>
    static IEnumerable<string> GetDatabaseNames(string connectionString)
    {
      using (var connection = new SqlConnection(connectionString))
      {
        connection.Open();
        using (var command = connection.CreateCommand())
        {
          command.CommandText = "sp_databases";
          command.CommandType = System.Data.CommandType.StoredProcedure;
          using (var reader = command.ExecuteReader())
          {
            while (reader.Read())
            {
              string name = (string)reader["DATABASE_NAME"];
              yield return name;
            }
          }
        }
      }
    }
  }

}
