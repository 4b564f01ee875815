/*
 * A combo box that fills itself with the sorted LocalDB instance names the first time it is
 * dropped down while empty. The query is posted to the current synchronization context, so it runs
 * after the drop-down event, and the list is never refreshed once it has items.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

using CodePlex.SqlServer.LocalDB.API;
using Welsario.Windows.Forms;

namespace Welsario.DbConnection.Controls
{
  public class LocalDBInstanceNameBox : ComboBox
  {
    protected override void OnCreateControl()
    {
      base.OnCreateControl();
    }

    protected override void OnDropDown(EventArgs e)
    {
      // Drop-downs made before a posted load finishes each post another load; clearing before
      // AddRange keeps duplicates out.
      if (Items.Count == 0)
      {
        var sc = SynchronizationContext.Current;

        sc.Post((object state) =>
        {
          using (new WaitCursor(this.TopLevelControl))
          {
            var instances = LocalDBAPI.GetInstances();

            var items = new List<string>(instances);

            items.Sort();

            Items.Clear();
            Items.AddRange(items.ToArray());
          }
        }
          , null);
      }

      base.OnDropDown(e);
    }
  }
} //end of Welsario.DbConnection.Controls namespace
