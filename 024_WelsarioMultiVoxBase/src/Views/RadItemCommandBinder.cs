/*
 * Binds a clickable item to a command. The item's Enabled follows CanExecute, its Text takes the
 * command's name when that name is non-empty, and a click runs the command. Dispose detaches both
 * handlers.
 */
using System;
using Welsario.Framework.ActionCommands;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Welsario.MultiVox.Base.Views
{
    public class RadItemCommandBinder : IDisposable
    {
        private readonly RadItem radItem;
        private readonly ICommandBase command;

        public RadItem RadItem
        {
            get
            {
                return radItem;
            }
        }

        public RadItemCommandBinder(RadItem radItem, ICommandBase command)
        {
            this.radItem = radItem;
            this.command = command;
            radItem.Enabled = command.CanExecute;
            command.CanExecuteChanged += ceni_CanExecuteChanged;
            // Only a command implementing ICommandWithName with a non-empty name replaces the
            // item's text. Otherwise the text the item already has stays.
            if (command is ICommandWithName && !string.IsNullOrEmpty(((ICommandWithName)command).Name))
            {
                radItem.Text = ((ICommandWithName)command).Name;
            }
                
            radItem.Click += menuItem_Click;
        }

        /// <summary>
        /// CanExecute is read again at click time. A command that became unavailable without
        /// raising CanExecuteChanged is therefore not executed, and the item is disabled instead.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            radItem.Enabled = command.CanExecute;
            if (radItem.Enabled)
            {
                command.Execute();
            }
        }

        private void ceni_CanExecuteChanged(object sender, EventArgs e)
        {
            radItem.Enabled = command.CanExecute;
        }

        public void Dispose()
        {
            radItem.Click -= menuItem_Click;
            command.CanExecuteChanged -= ceni_CanExecuteChanged;
        }
    }
}
