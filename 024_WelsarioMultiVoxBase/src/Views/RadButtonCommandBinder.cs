/*
 * Keeps a RadButton's Enabled flag in step with a command's CanExecute and runs the command on
 * click. Icon, text and tooltip are copied once in the constructor when the command provides them;
 * later changes to them are not followed.
 */
using System;
using Telerik.WinControls.UI;
using Welsario.Framework.ActionCommands;

namespace Welsario.MultiVox.Base.Views
{    
    /// <summary>
    /// RadButtonCommandBinder performs binding between RadButton and some arbitrary command
    /// </summary>
    public class RadButtonCommandBinder : IDisposable
    {
        private readonly RadButton button;
        private readonly ICommandBase command;

        public RadButtonCommandBinder(RadButton button, ICommandBase command)
        {
            this.button = button;
            this.command = command;
            command.CanExecuteChanged += cec_CanExecuteChanged;
            this.button.Enabled = command.CanExecute;
            if (command is ICommandWithIcon && ((ICommandWithIcon)command).Icon != null)
            {
                button.Image = ((ICommandWithIcon)command).Icon;
            }
            if ((command is ICommandWithName) && !string.IsNullOrEmpty(((ICommandWithName)command).Name))
            {
                button.ButtonElement.ToolTipText = ((ICommandWithName)command).Name;
                button.Text = ((ICommandWithName)command).Name;
            }
            this.button.Click += button_Click;
        }

        void button_Click(object sender, EventArgs e)
        {
            // CanExecute is checked again at click time, so a click runs nothing while CanExecute
            // is false.
            if (!command.CanExecute) return;
            command.Execute();
        }

        void cec_CanExecuteChanged(object sender, EventArgs e)
        {
            this.button.Enabled = command.CanExecute;
        }

        #region IDisposable Members

        /// <summary>
        /// Only unsubscribes; the button keeps the image, text and enabled state it last had.
        /// </summary>
        public void Dispose()
        {
            button.Click -= button_Click;
            command.CanExecuteChanged -= cec_CanExecuteChanged;
        }

        #endregion
    }
}
