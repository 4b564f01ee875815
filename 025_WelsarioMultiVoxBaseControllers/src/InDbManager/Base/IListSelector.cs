using System.Collections.Generic;

namespace Welsario.MultiVox.BaseControllers.InDbManager.Base {
	/// <summary>
	/// Интерфейс выбора item'ов из списка
	/// </summary>
	public interface IListSelector {
		/// <summary>
		/// Метод выбора item'ов для загрузки
		/// </summary>
		/// <param name="items">Список элементов</param>
		/// <returns>Выбранные элементы</returns>
		string[] SelectItems(IEnumerable<string> items);
	}
}
