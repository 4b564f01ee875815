using System.Drawing;
using Welsario.Imaging;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Представление перегруппированных оверлейных данных, от расширенных модальностей до минимального функционала
	/// </summary>
	public interface IOverlayEngine
	{
		/// <summary>
		/// Used to size the overlay text to fit the given area.
		/// </summary>
		float GetPreferredFontSize(RectangleF area, Welsario.Imaging.Image image);
        void DrawOverlay(Graphics gr, RectangleF area, Welsario.Imaging.Image image);
	}
}
