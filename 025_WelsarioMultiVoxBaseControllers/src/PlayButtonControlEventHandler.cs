namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Обработчик аргументов управления проигрыванием.
	/// </summary>
	public delegate void PlayButtonControlEventHandler(PlayButtonControlEventArgs args);
}
