namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Параметры команды требования проигрывания.
	/// </summary>
	public class PlayButtonControlEventArgs {
		/// <summary>
		/// Тип команды.
		/// </summary>
		public readonly PlayButtonControlEvent Command;
		/// <summary>
		/// Создает экземпляр с определенным типом команды.
		/// </summary>
		/// <param name="command">Тип команды.</param>
		public PlayButtonControlEventArgs(PlayButtonControlEvent command) { Command = command; }
	}
}
