using System;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.LutListController.Base {
	/// <summary>
	/// Интерфейс контейнера, "знающего" о своем Lut'е
	/// </summary>
	public interface ILutContainer {
		/// <summary>
		/// Ссылка на Lut
		/// </summary>
		LutF Lut { get; }
		/// <summary>
		/// Модальность
		/// </summary>
		string Modality { get; }
		/// <summary>
		/// событие, раскрывающее изменение Lut
		/// </summary>
		event EventHandler LutChanged;
	}
}
