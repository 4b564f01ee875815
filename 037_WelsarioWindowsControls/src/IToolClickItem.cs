using System;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс пункта инструментального меню
  /// </summary>
  public interface IToolClickItem: IToolItem
  {
    /// <summary>
    /// Событие, возникающее по щелчку на данном пункте
    /// </summary>
    event EventHandler Click;
  }
}
