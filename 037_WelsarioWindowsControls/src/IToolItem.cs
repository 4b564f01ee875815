namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Общий интерфейс пункта инструментального меню (панели, меню или элемента управления)
  /// </summary>
  public interface IToolItem
  {
  }

  /// <summary>
  /// Пункт, выполняющий действие по щелчку, с управлением видимостью и доступностью
  /// </summary>
  public interface IToolCommonClickItem : IToolClickItem, IToolEnabledItem, IToolVisibleItem
  {
  }

  /// <summary>
  /// Пункт с состоянием "вкл/выкл", с управлением видимостью и доступностью
  /// </summary>
  public interface IToolCommonCheckedItem : IToolCheckedItem, IToolEnabledItem, IToolVisibleItem
  {
  }

  /// <summary>
  /// Пункт с текстом, с управлением видимостью и доступностью
  /// </summary>
  public interface IToolCommonTextItem : IToolTextItem, IToolEnabledItem, IToolVisibleItem
  {
  }
}
