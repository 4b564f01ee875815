using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Представляет кнопки для проигрывания.
	/// </summary>
	public partial interface IPlayButtonsControl {
		/// <summary>
		/// Событие требования проигрывания.
		/// </summary>
		event PlayButtonControlEventHandler PlayEvent;
	}
}
