using System;
using System.Drawing;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Интерфейс пункта инструментального меню с возможностью добавления дочерних элементов
  /// </summary>
  public interface IToolNewItem : IToolItem
  {
    /// <summary>
    /// Добавляет дочерний элемент, маркированный состоянием "вкл/выкл"
    /// </summary>
    /// <param name="Text">Текст</param>
    /// <param name="icon">Иконка</param>
    /// <param name="guid">GUID элемента</param>
    /// <returns>Элемент с указанным состоянием</returns>
    IToolCommonCheckedItem AddCheckedItem(string Text, Image icon, Guid guid);
    /// <summary>
    /// Добавляет дочерний элемент, который может выполнит действие по щелчку
    /// </summary>
    /// <param name="Text">Текст</param>
    /// <param name="icon">Иконка</param>
    /// <param name="guid">GUID элемента</param>
    /// <returns>Элемент с указанным состоянием</returns>
    IToolCommonClickItem AddClickItem(string Text, Image icon, Guid guid);
    /// <summary>
    /// Добавляет дочерний элемент, который сам может содержать дочерние элементы
    /// </summary>
    /// <param name="Text">Текст</param>
    /// <param name="icon">Иконка</param>
    /// <param name="guid">GUID элемента</param>
    /// <returns>Элемент с указанным состоянием</returns>
    IToolNewItem AddGroupItem(string Text, Image icon, Guid guid);
  }
}
