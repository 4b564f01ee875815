namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Обработчик изменения доступности.
	/// </summary>
	/// <param name="enabled">Новое состояние доступности.</param>
	public delegate void EnabledChanged(bool enabled);
}
