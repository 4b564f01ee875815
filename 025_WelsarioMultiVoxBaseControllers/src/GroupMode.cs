namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Способ компоновки элементов вывода изображений.
	/// </summary>
	public enum GroupMode {
		/// <summary>
		/// Способ компоновки не определен.
		/// </summary>
		None,
		/// <summary>
		/// Простая компоновка.
		/// </summary>
		Simple,
		/// <summary>
		/// Компоновка изображений в линию.
		/// </summary>
		Row,
		/// <summary>
		/// Компоновка с учетом номера обследования.
		/// </summary>
		ExamTab,
		/// <summary>
		/// Компоновка изображений страницей.
		/// </summary>
		Sheet,
		/// <summary>
		/// Использование пользовательского макета при компоновке.
		/// </summary>
		Custom
	}
}
