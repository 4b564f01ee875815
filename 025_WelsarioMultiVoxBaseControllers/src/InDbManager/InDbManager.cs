/*
 * Opens a modal presets manager and wraps a checklist dialog for choosing items. ListSelector
 * shows ItemsSelectDialog owned by a given WPF window and returns its selection only when the
 * dialog is confirmed. InDbManagerController exposes a command that shows a wait cursor and builds
 * a PresetsManager over a new Presets model. It makes the host's control the owner through its
 * native handle and then blocks in ShowDialog until the window closes.
 */
using System.Windows;
using System.Windows.Interop;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.BaseControllers.InDbManager.CheckListDialog;
using Welsario.MultiVox.BaseControllers.InDbManager.Model;
using Welsario.MultiVox.BaseControllers.InDbManager.Base;
using Welsario.MultiVox.BaseControllers.PresetsManager;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.EVAExpert;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace Welsario.MultiVox.BaseControllers.InDbManager
{
    class ListSelector : IListSelector
    {
        private readonly Window parentWindow;

        public ListSelector(Window parentWindow)
        {
            this.parentWindow = parentWindow;
        }
        #region Implementation of IListSelector

        public string[] SelectItems(System.Collections.Generic.IEnumerable<string> items)
        {
            var ccd = new ItemsSelectDialog(items) { Owner = parentWindow };
            var r = ccd.ShowDialog(); 
            // ShowDialog returns a nullable bool, so both false and null give a null result rather
            // than an empty array.
            if (r == true)
            {
                return ccd.SelectedItems;
            }
            return null;
        }

        #endregion
    }

    public class InDbManagerController
    {
        public readonly ActionCommand ShowDbManagerCommand;
        public InDbManagerController()
        {

            ShowDbManagerCommand = new ActionCommand(ShowManager) { Name = Resources.String_PresetsManager};
        }

        private void ShowManager()
        {
            Cursor.Current = Cursors.WaitCursor;
            var m = new PresetsManager.PresetsManager(new Model.Presets());
            new WindowInteropHelper(m).Owner = DependencyInjection.Get<IHost>().ParentControl.Handle;
            m.ShowDialog();
        }
    }
}
