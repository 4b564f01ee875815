using System.Drawing;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	/// <summary>
	/// Everything an overlay script needs for one draw call: brushes, fonts, the target area and
	/// the Graphics to draw on.
	/// </summary>
	public class OverlayDrawParameters
	{
		/// <summary>
		/// Цвет для рисования текста
		/// </summary>
		public Brush DrawBrush { get; set; }

		/// <summary>
		/// Цвет для рисования тени текста
		/// </summary>
		public Brush WaterBrush { get; set; }

		/// <summary>
		/// Шриф для рисования текста
		/// </summary>
		public Font DrawFont { get; set; }

		/// <summary>
		/// Крупный шрифт для рисования текста
		/// </summary>
		public Font LargeDrawFont { get; set; }

		/// <summary>
		/// Ширина на которую предстоит рисовать
		/// </summary>
		public int Width
		{
			get { return Size.Width; }
		}

		/// <summary>
		/// Высота на которую предстоит рисовать
		/// </summary>
		public int Height
		{
			get { return Size.Height; }
		}

		/// <summary>
		/// Размер области на которую предстоит рисовать
		/// </summary>
		public Size Size { get; set; }

		/// <summary>
		/// Смешение области рисования относительно верхнего левого угла
		/// </summary>
		public Point Location { get; set; }

		/// <summary>
		/// Средство для рисования
		/// </summary>
		public Graphics Graphics { get; set; }
	}
}
