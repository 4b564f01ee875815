namespace Welsario.Framework.ActionCommands
{
  /// <summary>
  /// Интерфейс, показывающий, что команда имеет UId, для идентификации
  /// </summary>
  public interface IUIdCommand
  {
    /// <summary>
    /// Уникальный идентификатор команды (чисто для идетификации, отображать не стоит).
    /// </summary>
    string UId { get; }
  }
}
