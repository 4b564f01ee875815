/*
 * Binds a command-bar item to a command. The item's Enabled follows CanExecute and a click runs
 * the command. The command's icon, name and tooltip are copied once when the command offers them.
 * Item and Command expose the bound pair.
 */
using System;
using Telerik.WinControls.UI;
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.Views
{
    /// <summary>
    /// RadCommandBarActionBinder binds some item inside Rad CommandBar to an arbitrary command
    /// </summary>
    public class RadCommandBarActionBinder : IDisposable
    {
        private readonly RadCommandBarBaseItem item;
        private readonly ICommandBase command;
        
        public RadCommandBarActionBinder(RadCommandBarBaseItem item, ICommandBase command)
        {
            this.item = item;
            this.command = command;

            if (command is ICommandWithIcon && ((ICommandWithIcon)command).Icon != null)
            {
                item.Image = ((ICommandWithIcon)command).Icon;
            }
            if ((command is ICommandWithName) && !string.IsNullOrEmpty(((ICommandWithName)command).Name))
            {
                item.ToolTipText = ((ICommandWithName)command).Name;
                item.Text = ((ICommandWithName)command).Name;
            }
            item.Click += item_Click;
            // Enabled is set before subscribing, so the item starts in the right state even if
            // CanExecute never changes.
            item.Enabled = command.CanExecute;
            command.CanExecuteChanged+=RadCommandBarActionBinder_CanExecuteChanged;
        }

        public RadCommandBarBaseItem Item
        {
            get { return item; }
        }

        public ICommandBase Command
        {
            get { return command; }
        }
        void RadCommandBarActionBinder_CanExecuteChanged(object sender, EventArgs e)
        {
            item.Enabled = command.CanExecute;
        }

        void item_Click(object sender, EventArgs e)
        {
            // Checked again at click time, so a click while CanExecute is false does nothing.
            if (!command.CanExecute) return;
            command.Execute();
        }

        #region IDisposable Members

        public void Dispose()
        {
            item.Click -= item_Click;
            // Enabled is refreshed once more before unsubscribing, so the item matches CanExecute
            // at the moment of disposal but no longer tracks it afterwards.
            item.Enabled = command.CanExecute;
            command.CanExecuteChanged -= RadCommandBarActionBinder_CanExecuteChanged;
        }

        #endregion
    }
}
