/*
 * Wraps an action as a command with a display name, passing the action and the optional
 * can-execute check to CommonCommand, and raises PropertyChanged whenever Name is set so that
 * bound views can refresh.
 */
using System;
using System.ComponentModel;

namespace Welsario.Framework.ActionCommands
{
    public class CommandWithName : CommonCommand, Welsario.Framework.ActionCommands.ICommandWithName, INotifyPropertyChanged
    {
        private string name;

        public CommandWithName(Action execute, Func<bool> canExecute) : base(execute, canExecute)
        {
        }

        public CommandWithName(Action execute) : this(execute, null)
        {

        }

        #region ICommandWithName Properties

        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;

                // This is raised on every assignment, even when the new name equals the old one.
                OnPropertyChanged("Name");
            }
        }

        protected void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
