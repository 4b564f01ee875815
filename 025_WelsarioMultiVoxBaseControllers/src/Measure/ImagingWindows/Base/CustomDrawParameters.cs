using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base
{
	/// <summary>
	/// Optional overrides for a drawer; null fields keep the drawer's own look.
	/// </summary>
	public partial struct CustomDrawParameters
	{
		/// <summary>
		/// рисуемый цвет
		/// </summary>
		public Color? ForegroundColor { get; set; }

		/// <summary>
		/// подложка под рисуемый цвет
		/// </summary>
		public Color? WaterColor { get; set; }

		/// <summary>
		/// стиль линии
		/// </summary>
		public DashStyle? DashStyle { get; set; }
	}
}
