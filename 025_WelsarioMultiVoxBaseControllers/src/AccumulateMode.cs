namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// Режим выделения изображений.
	/// </summary>
	public enum AccumulateMode
	{
		/// <summary>
		/// Выделяется центральное изображение.
		/// </summary>
		Middle,
		/// <summary>
		/// Выделяется минимальное изображение.
		/// </summary>
		Minimum
	}
}
