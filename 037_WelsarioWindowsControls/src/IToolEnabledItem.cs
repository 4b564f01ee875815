using System;
#pragma warning disable
namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс пункта управляющего доступным состоянием
  /// </summary>
  public interface IToolEnabledItem : IToolItem
  {
    /// <summary>
    /// Управляет, доступен ли данный пункт
    /// </summary>
    bool Enabled { get; set; }
    /// <summary>
    /// Событие, генерируемое при вызове <see cref="Enabled"/>
    /// </summary>
    event EventHandler EnabledChanged;
  }
}
