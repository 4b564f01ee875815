using System;

namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Комманда, описывающая стоимостную операцию
  /// </summary>
  public interface ICommandBase
  {
    /// <summary>
    /// Выполнить команду
    /// </summary>
    void Execute();

    /// <summary>
    /// Команду можно выполнить
    /// </summary>
    bool CanExecute { get; }

    /// <summary>
    /// Триггер изменения выполняемости
    /// </summary>
    event EventHandler CanExecuteChanged;
  }
}
