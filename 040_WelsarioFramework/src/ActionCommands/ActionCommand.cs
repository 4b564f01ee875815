/*
 * Wraps an Action as a command with a settable name, icon and enable flag; Execute calls the
 * delegate without consulting CanExecute.
 */
using System;

namespace Welsario.Framework.ActionCommands
{
  public class ActionCommand : ICommandBase, ICommandWithName, ICommandWithIcon
  {
    private readonly Action action;
    private string name = "Action Command";
    private bool canExecute = true;

    public ActionCommand(Action action)
    {
      this.action = action;
    }

    public void Execute()
    {
      action();
    }

    public string Name
    {
      get { return name; }
      set
      {
        name = value;
      }
    }

    public bool CanExecute
    {
      get { return canExecute; }
      set
      {
        // Assigning the current value again returns here, so CanExecuteChanged is raised only on a
        // real change, e.g. true to false.
        if (canExecute == value)
          return;
        canExecute = value;
        if (CanExecuteChanged != null)
          CanExecuteChanged(this, new EventArgs());
      }
    }

    public event EventHandler CanExecuteChanged;
    public System.Drawing.Image Icon { get; set; }
  }
}
