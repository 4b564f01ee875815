/*
 * Runs an Action guarded by an optional predicate and carries a UId string for identification; a
 * null predicate counts as always executable.
 */
using System;

namespace Welsario.Framework.ActionCommands
{
  public class CommonCommand : ICommandBase, IUIdCommand
  {
    private readonly Action execute;
    private readonly Func<bool> canExecute;

    public CommonCommand(Action execute, Func<bool> canExecute)
    {
      this.execute = execute;
      this.canExecute = canExecute;
    }

    public CommonCommand(Action execute)
      : this(execute, () => true)
    {
    }

    #region Implementation of ICommandBase

    /// <summary>
    /// Выполнить команду
    /// </summary>
    public void Execute()
    {
      // The predicate is evaluated again here, so a call made while it returns false does nothing.
      if (CanExecute)
        execute();
    }

    /// <summary>
    /// Команду можно выполнить
    /// </summary>
    public bool CanExecute
    {
      get { return canExecute == null || canExecute(); }
    }

    /// <summary>
    /// Для принудительного вызвова определения выполняемости команды
    /// </summary>
    public void InvalidateCanExecuteState()
    {
      // CanExecute is computed on every read, so subscribers learn of a change only when a caller
      // invokes this method.
      if (CanExecuteChanged != null)
        CanExecuteChanged(this, new EventArgs());
    }

    public event EventHandler CanExecuteChanged;

    #endregion

    public string UId { get; set; }
  }
}
