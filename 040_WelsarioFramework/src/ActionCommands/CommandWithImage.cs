using System;
using System.Drawing;

namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Комманда, описывающая стоимостную операцию и содержащая иконку
  /// </summary>
  public class CommandWithImage : CommandWithName, ICommandWithIcon
  {
    /// <summary>
    /// A null canExecute means the command can always run.
    /// </summary>
    public CommandWithImage(Action execute, Func<bool> canExecute)
      : base(execute, canExecute)
    {
    }

    /// <summary>
    /// The base class has no parameterless constructor, so the delegates are passed up.
    /// </summary>
    public CommandWithImage(Action execute)
      : this(execute, null)
    {
    }

    #region Implementation of ICommandWithIcon

    /// <summary>
    /// Иконка команды
    /// </summary>
    public Image Icon { get; set; }

    #endregion
  }
}
