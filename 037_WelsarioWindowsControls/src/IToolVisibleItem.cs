using System;
#pragma warning disable

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс пункта, считающегося видимым и управляющего своим видимым состоянием
  /// </summary>
  public interface IToolVisibleItem : IToolItem
  {
    /// <summary>
    /// Видимость пункта
    /// </summary>
    bool Visible { get; set; }

    /// <summary>
    /// Событие, генерирующеся при изменении состояния <see cref="Visible"/>
    /// </summary>
    event EventHandler VisibleChanged;
  }
}
