/*
 * WithName wraps any command in a private adapter that adds a fixed name and otherwise delegates
 * Execute and CanExecute to the wrapped command.
 */
using System;

namespace Welsario.Framework.ActionCommands
{
  public static class Extensions
  {
    class CommandBounder : ICommandWithName, ICommandBase
    {
      readonly ICommandBase command;
      readonly string name;

      public CommandBounder(ICommandBase command, string name)
      {
        this.name = name;
        this.command = command;
      }

      #region Implementation of ICommandWithName

      public string Name
      {
        get { return name; }
      }

      #endregion

      #region Implementation of ICommandBase

      public void Execute()
      {
        command.Execute();
      }

      public bool CanExecute
      {
        get { return command.CanExecute; }
      }

      event EventHandler InternalCanExecuteChange;

      public event EventHandler CanExecuteChanged
      {
        add
        {
          // The wrapped command is subscribed only while the adapter has handlers: the first add
          // subscribes, and the remove that leaves none unsubscribes; no lock is taken.
          if (InternalCanExecuteChange == null)
            command.CanExecuteChanged += command_CanExecuteChanged;
          InternalCanExecuteChange += value;
        }
        remove
        {
          InternalCanExecuteChange -= value;
          if (InternalCanExecuteChange == null)
            command.CanExecuteChanged -= command_CanExecuteChanged;
        }
      }

      /// <summary>
      /// Re-raises with the adapter as sender, so listeners see the named command rather than the
      /// wrapped one.
      /// </summary>
      void command_CanExecuteChanged(object sender, EventArgs e)
      {
        if (InternalCanExecuteChange != null)
          InternalCanExecuteChange(this, new EventArgs());
      }

      #endregion
    }

    public static ICommandWithName WithName(this ICommandBase command, string name)
    {
      return new CommandBounder(command, name);
    }
  }
}
