/*
 * Keeps a WinForms button in step with a command: the constructor copies the command's enabled
 * state, icon and name onto the button and subscribes to both sides. Clicks run the command only
 * while it can execute. Dispose removes both handlers, so the command's event no longer references
 * this binder.
 */
using System;
using System.Windows.Forms;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Framework.ActionCommands;

namespace Welsario.Windows.Controls.ActionCommands.Bindings
{
	public class ButtonCommandBinder : IDisposable
	{
		private readonly Button button;
		private readonly ICommandBase command;

		public ButtonCommandBinder(Button button, ICommandBase command)
		{
			this.button = button;
			this.command = command;

			command.CanExecuteChanged += cec_CanExecuteChanged;

			button.Enabled = command.CanExecute;

			if (command is ICommandWithIcon && ((ICommandWithIcon) command).Icon != null)
			{
				button.Image = ((ICommandWithIcon) command).Icon;
			}

			if (command is ICommandWithName 
			    && !String.IsNullOrEmpty(((ICommandWithName) command).Name))
			{
				button.Text = ((ICommandWithName) command).Name;
			}

			button.Click += button_Click;
		}

		private void button_Click(object sender, EventArgs e)
		{
			// CanExecute is read again at click time because Enabled only reflects the last
			// CanExecuteChanged notification.
			if (!command.CanExecute)
			{
				return;
			} 

			command.Execute();
		}

		private void cec_CanExecuteChanged(object sender, EventArgs e)
		{
			button.Enabled = command.CanExecute;
		}

		public void Dispose()
		{
			button.Click -= button_Click;
			command.CanExecuteChanged -= cec_CanExecuteChanged;
		}
	}
}
