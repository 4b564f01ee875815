using System;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс пункта инструментального меню, который имеет состояния "вкл/выкл"
  /// </summary>
  public interface IToolCheckedItem : IToolItem
  {
    /// <summary>
    /// Состояние "вкл/выкл"
    /// </summary>
    bool Checked { get; set; }
    /// <summary>
    /// Событие на изменение свойства <see cref="Checked"/>
    /// </summary>
    event EventHandler CheckedChanged;
  }
}
