using System.Drawing;

namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Комманда, описывающая стоимостную операцию и содержащая иконку
  /// </summary>
  public interface ICommandWithIcon
  {
    /// <summary>
    /// Иконка команды
    /// </summary>
    Image Icon { get; set; }
  }
}
