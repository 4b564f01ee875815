namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Делегат на добавление элементов во всплывающем списке в зависимости от текста пользователя
  /// </summary>
  /// <param name="text">Введенный пользователем текст</param>
  /// <returns>Массив отображающихся объектов </returns>
  public delegate object[] ItemListDelegate(string text);
}
