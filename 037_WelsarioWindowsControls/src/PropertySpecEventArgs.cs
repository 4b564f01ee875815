using System.Drawing.Design;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Делегат для события Запроса спецификации свойств
  /// </summary>
  public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
