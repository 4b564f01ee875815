using System;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс радиокнопки
  /// </summary>
  public interface IRadioButton
  {
    /// <summary>
    /// Значение, возвращающее, выбрана ли данная радиокнока
    /// </summary>
    bool Checked { get; set; }

    /// <summary>
    /// Событие смены состояния радиокнопок
    /// </summary>
    event EventHandler CheckedChanged;
  }
}
