using System;
using System.Collections.Generic;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Base.NinjectExtensions
{
    /// <summary>
    /// Интерфейс класса, который, размещает LayoutWindow в определеном месте и изменяет его параметры (например размер)
    /// </summary>
    public interface IWindowArrange
    {
        /// <summary>
        /// Метод для устаноки окна в определенном месте
        /// </summary>
        /// <param name="window">Окно которое необходимо разместить</param>
        /// <returns>Объекты-события, которые после их закрытия - окно размещается в предыдущем положении</returns>
        IEnumerable<IDisposable> ArrangeWindow(LayoutWnd window);
    }
}
