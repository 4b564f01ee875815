using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.FilterBox {
	/// <summary>
	/// Интерфейсная модель сессии использования фильтра
	/// </summary>
	public interface IFilterSession {
		/// <summary>
		/// Коллекция изображений, к которой относится сессия
		/// </summary>
		ImageSeries Series { get; }
		
		/// <summary>
		/// Метод фильтрации изображения.
		/// </summary>
		/// <param name="sourceImage">Изображение, к которому необходимо применить фильтр</param>
		/// <param name="destBuffer">Буфер получения результата</param>
		void FilterImage(Image sourceImage, ImageBuffer destBuffer);
	}
}
