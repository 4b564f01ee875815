using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Режим выбора элементов древоообразного контрола с помощью мыши
  /// </summary>
  enum SelectionMode
  {
    /// <summary>
    /// Удаление всей предыдущей выборки и выбор текущего элемента
    /// </summary>
    Replace,
    /// <summary>
    /// Добавлят текущий элемент к предыдущей выборке
    /// </summary>
    Add,
    /// <summary>
    /// Вычитает текущий элемент из предыдущей выборки
    /// </summary>
    Subtract
  }

  /// <summary>
  /// Тип заливки для <see cref="RoundedButton"/>
  /// </summary>
  enum FillType
  {
    /// <summary>
    /// Равномерный цвет
    /// </summary>
    Normal = 0,
    /// <summary>
    /// Линейный градиент
    /// </summary>
    Linear = 1,
    /// <summary>
    /// Радиальный градинет
    /// </summary>
    Radial = 2
  }


  /// <summary>
  /// Состояние кнопки
  /// </summary>
  enum SkinnedButtonStatus
  {
    /// <summary>
    /// Кнопка нажата
    /// </summary>
    DOWN,
    /// <summary>
    /// Над кнопкой наведен курсор 'указатель'
    /// </summary>
    PRE,
    /// <summary>
    /// Кнопка отжата
    /// </summary>
    UP,
    /// <summary>
    /// Кнопка уже нажата, и над ней наведен курсор 'указатель'
    /// </summary>
    PRECHECKED,
  }
}
