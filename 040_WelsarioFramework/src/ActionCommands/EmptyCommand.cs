/*
 * A placeholder command that does nothing, always reports CanExecute false and carries only a
 * settable name.
 */
using System;

namespace Welsario.Framework.ActionCommands
{
  public class EmptyCommand : ICommandBase, ICommandWithName
  {
    public void Execute()
    {
    }

    public string Name
    {
      get;
      set;
    }

    public bool CanExecute
    {
      get { return false; }
    }

    public event EventHandler CanExecuteChanged;
  }
}
