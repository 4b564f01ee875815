using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Общий интерфейс для элемента управления
  /// </summary>
  public interface ICommonControl : IWin32Window, ISizeContainer
  {
    /// <summary>
    /// Родительский элемент управления для данного элемента
    /// </summary>
    Control Parent { get; }
    ///<summary>
    /// Курсор мыши
    ///</summary>
    /// <remarks>
    ///<para>По умолчанию DefaultCursor</para>
    ///<para>Пр установке null устанавливается DefaultCursor</para>
    /// </remarks>
    Cursor Cursor { get; set; }
  
    /// <summary>
    /// Событие, когда нажимается какая-либо клавиша, если элемент управления находится в фокусе.
    /// </summary>
    event KeyEventHandler KeyDown;
    /// <summary>
    /// Событие, когда отпускается клавиша, если элемент управления находится в фокусе.
    /// </summary>
    event KeyEventHandler KeyUp;
    /// <summary>
    /// Событие, когда прокручивается колесико мыши, если элемент управления находится в фокусе.
    /// </summary>
    event MouseEventHandler MouseWheel;
    /// <summary>
    /// Событие, когда указатель мыши находится на элементе управления и нажимается кнопка мыши.
    /// </summary>
    event MouseEventHandler MouseDown;
    /// <summary>
    /// Событие, возникающее при отпускании кнопки мыши, когда указатель находится над элементом элемента управления.
    /// </summary>
    event MouseEventHandler MouseUp;
    /// <summary>
    /// Событие, возникающее при перемещении указателя мыши над элементом управления.
    /// </summary>
    event MouseEventHandler MouseMove;
    /// <summary>
    /// Событие, вызываемое при двойном щелчке объекта управления.
    /// </summary>
    event MouseEventHandler MouseDoubleClick;
    
    /// <summary>
    /// Контекстное меню <see cref="ContextMenuStrip"/> компонента
    /// </summary>
    ContextMenuStrip ContextMenuStrip { get; set; }


    /// <summary>
    /// Вычисляет положение указанной точки экрана в координатах клиента.
    /// </summary>
    /// <param name="p">Объект <see cref="Point"/>, который представляет расположение экрана, предназначенное для вычисления.</param>
    /// <returns>Объект <see cref="Point"/>, представляющий конвертированное расположение p в координатах клиента.</returns>
    Point PointToClient(Point p);
    /// <summary>
    /// Конвертирует координаты в клиентской области данного компонента в координаты на экране.
    /// </summary>
    /// <param name="p">Объект <see cref="Point"/>, который представляет координаты клиента, предназначенные для преобразования.</param>
    /// <returns>Объект <see cref="Point"/>, представляющий конвертированные координаты клиента 
    /// в координаты экрана</returns>
    Point PointToScreen(Point p);

    /// <summary>
    /// Аннулирует своб область дисплея.
    /// </summary>
    void Invalidate();
    /// <summary>
    /// Аннулирует выбранную область, добавляя ее к области обновления дисплея элемента, 
    /// к области которого добавляемый.
    /// </summary>
    /// <param name="rect">Объект <see cref="Rectangle"/>, представляющий область, которую следует аннулировать.</param>
    void Invalidate(Rectangle rect);
    /// <summary>
    /// Вызывает немедленную перерисовку всего компонетна.
    /// </summary>
    void Update();
    
    /// <summary>
    /// Событие, когда компонент теряет фокус ввода.
    /// </summary>
    event System.EventHandler LostFocus;
    /// <summary>
    /// Пробует установить фокус ввода на объект.
    /// </summary>
    /// <returns><value>true</value>, если элемент управления получает фокус; в противном случае - <value>false</value>.</returns>
    bool Focus();
  }
}
