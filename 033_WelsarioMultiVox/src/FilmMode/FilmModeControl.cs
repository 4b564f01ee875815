using System.Windows.Forms;
using Welsario.MultiVox.Mode2D;

namespace Welsario.MultiVox.FilmMode
{
	/// <summary>
	/// The film mode's view: the film panel, whose sheet shows the current film, filling the control.
	/// </summary>
	public class FilmModeControl : UserControl
	{
		private readonly FilmPanel filmPanel = new FilmPanel();

		public SheetView SheetView { get { return filmPanel.SheetView; } }

		public FilmModeControl()
		{
			filmPanel.Dock = DockStyle.Fill;
			Controls.Add(filmPanel);
		}
	}
}
