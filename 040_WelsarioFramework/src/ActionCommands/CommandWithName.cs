using System;

namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Комманда, описывающая стоимостную операцию и содержащая имя
  /// </summary>
  public class CommandWithName : ICommandWithName
  {
    /// <summary>
    /// Name is set separately through the property, and it is null until assigned.
    /// </summary>
    private readonly Action execute;
    private readonly Func<bool> canExecute;

    public CommandWithName(Action execute, Func<bool> canExecute)
    {
      this.execute = execute;
      this.canExecute = canExecute;
    }

    public CommandWithName(Action execute)
      : this(execute, null)
    {
    }

    #region Implementation of ICommandBase

    /// <summary>
    /// Выполнить команду
    /// </summary>
    public void Execute()
    {
      // Execute does not check CanExecute.
      execute();
    }

    /// <summary>
    /// Команду можно выполнить
    /// </summary>
    public bool CanExecute
    {
      // The delegate is evaluated on every read, so the value can change without any event.
      // InvalidateCanExecuteState announces such changes.
      get { return canExecute == null || canExecute(); }
    }

    /// <summary>
    /// Для принудительного вызвова определения выполняемости команды
    /// </summary>
    public void InvalidateCanExecuteState()
    {
      if (CanExecuteChanged != null)
        CanExecuteChanged(this, new EventArgs());
    }

    public event EventHandler CanExecuteChanged;

    #endregion

    #region Implementation of ICommandWithName

    public string Name { get; set; }

    #endregion
  }
}
