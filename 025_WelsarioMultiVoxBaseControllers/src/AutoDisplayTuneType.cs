namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// Тип автоматической настройки изображения.
	/// </summary>
	public enum AutoDisplayTuneType
	{
		/// <summary>
		/// Нет автонастройки.
		/// </summary>
		None,
		/// <summary>
		/// Настройка по выделенному окну.
		/// </summary>
		ToSelectedWindow,
		/// <summary>
		/// Настройка по странице начиная с выделенного окна.
		/// </summary>
		ToPageStart
	}
}
