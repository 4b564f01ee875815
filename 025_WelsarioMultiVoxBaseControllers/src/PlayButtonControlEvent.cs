namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Тип команды для PlayButtonControlEventArgs.
	/// </summary>
	public enum PlayButtonControlEvent {
		/// <summary>
		/// Переход в начало страницы.
		/// </summary>
		Begin,
		/// <summary>
		/// Остановка.
		/// </summary>
		Stop,
		/// <summary>
		/// Проигрывание.
		/// </summary>
		Play,
		/// <summary>
		/// Переход в конец страницы.
		/// </summary>
		End
	}	
}
