namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс пункта инструментального меню, который перерисовывает свой текст
  /// </summary>
  public interface IToolTextItem : IToolItem
  {
    /// <summary>
    /// Текст
    /// </summary>
    string Text { get; set; }

    /// <summary>
    /// Событие изменения текста
    /// </summary>
    event System.EventHandler TextChanged;
  }
}
