using System;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс редактируемого текста
  /// </summary>
  interface IEditable
  {
    /// <summary>
    /// Текст
    /// </summary>
    string Text { get; set; }

    /// <summary>
    /// Событие, происходящее при изменении текста
    /// </summary>
    event System.EventHandler TextChanged;
  }
}
