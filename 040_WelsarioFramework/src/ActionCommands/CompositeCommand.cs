/*
 * Treats several commands as one: it can execute when at least one child can, executing runs each
 * child that can, in order, and any child's change is re-raised with the composite as sender.
 */
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Framework.ActionCommands
{
  public class CompositeCommand : ICommandBase
  {
    readonly ICommandBase[] commands;

    public CompositeCommand(IEnumerable<ICommandBase> commands)
    {
      // Null elements are rejected before copying; an empty sequence gives a command that reports
      // CanExecute false and runs nothing.
      if (commands.Any(w => w == null))
        throw new System.InvalidOperationException("Command can't be zero");
      this.commands = commands.ToArray();
    }

    #region Implementation of ICommandBase

    public void Execute()
    {
      foreach (var command in commands)
        if (command.CanExecute)
          command.Execute();
    }

    public bool CanExecute
    {
      get { return commands.Any(w => w.CanExecute); }
    }

    event System.EventHandler canExecuteChanged;

    public event System.EventHandler CanExecuteChanged
    {
      add
      {
        lock (this)
        {
          // Children are subscribed only when the first handler arrives and unsubscribed when the
          // last one leaves, both under the same lock, so an unobserved composite leaves no
          // handlers on its children.
          if (canExecuteChanged == null)
            foreach (var c in commands)
              c.CanExecuteChanged += command_CanExecuteChanged;
          canExecuteChanged += value;
        }
      }
      remove
      {
        lock (this)
        {
          canExecuteChanged -= value;
          if (canExecuteChanged == null)
            foreach (var c in commands)
              c.CanExecuteChanged -= command_CanExecuteChanged;
        }
      }
    }

    void command_CanExecuteChanged(object sender, System.EventArgs e)
    {
      if (canExecuteChanged != null)
        canExecuteChanged(this, new System.EventArgs());
    }

    #endregion
  }
}
