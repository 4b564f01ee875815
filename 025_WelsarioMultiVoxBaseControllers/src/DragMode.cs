namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// Режим перетаскивания (изменения) области визуализации изображения.
	/// </summary>
	public enum DragMode
	{
	    /// <summary>
		/// Режим не определен.
		/// </summary>
		None,
		/// <summary>
		/// Изменяется масштаб области визуализации изображения.
		/// </summary>
		Zoom,
		/// <summary>
		/// Изменяется смещение области визуализации изображения.
		/// </summary>
		Shift,
		/// <summary>
		/// Изменяется угол поворота области визуализации изображения.
		/// </summary>
		Rotate
	}
}
