namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Комманда, описывающая стоимостную операцию и содержащая имя
  /// </summary>
  public interface ICommandWithName : ICommandBase
  {
    /// <summary>
    /// Получить имя команды
    /// </summary>
    string Name { get; }
  }
}
