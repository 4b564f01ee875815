using System.Windows.Forms;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.FilterBox {
	/// <summary>
	/// Интерфейсная модель фильтра
	/// </summary>
	public interface IFilterBase {
		/// <summary>
		/// Название фильтра
		/// </summary>
		string Name { get; }
		
		/// <summary>
		/// Формирует элемент управления для интерактивного изменения внутренних
		/// параметров фильтра.
		/// </summary>
		/// <returns>Созданный элемент управления</returns>
		UserControl QueryControl();

		/// <summary>
		/// Создает сессию использования фильтра
		/// </summary>
		/// <param name="series">Коллекция изображений, к которой будет применяться фильтр</param>
		/// <returns>Реализованная сессия использования фильтра</returns>
		IFilterSession QuerySession(ImageSeries series);

		/// <summary>
		/// Событие, информирующее, что параметры фильтра изменились и требуется переформирование 
		/// выходного изображения.
		/// </summary>
		event System.EventHandler ParametersChanged;
	}
}
