/*
 * Builds overlay draw parameters from fixed settings. The configured overlay font is cloned, a
 * bold font 1.5 times its size is derived from it, and a brush is made in the configured colour.
 * All three are created once, shared by every returned parameter set, and released together in
 * Dispose.
 */
using System.Drawing;
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.MultiVox.Configuration;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	public class ScreenOverlayDrawParametersProvider : IOverlayDrawParametersProvider
	{
		private readonly Font overlayFont;
		private readonly Brush overlayBrush;
		private readonly Font largeFont;

		public ScreenOverlayDrawParametersProvider()
		{
			overlayFont = (Font) SerializableSettings<LocalSettings>.Instance.OverlayFont.Clone();
			largeFont = new Font(overlayFont.FontFamily, overlayFont.Size * 1.5f, FontStyle.Bold);
			overlayBrush = new SolidBrush(SerializableSettings<LocalSettings>.Instance.OverlayColor);
		}

		public OverlayDrawParameters GetOverlayParameters(Point location, Size size, Graphics gr)
		{
			Rectangle rectangle = new Rectangle(location, size);
			// Leaves a 10 px margin; for example, a 400×300 area at (0,0) becomes 380×280 at
			// (10,10).
			rectangle.Inflate(-10, -10);

			return new OverlayDrawParameters
			{
				DrawBrush = overlayBrush,
				WaterBrush = Brushes.Black,
				DrawFont = overlayFont,
				LargeDrawFont = largeFont,
				Graphics = gr,
				Size = rectangle.Size,
				Location = rectangle.Location
			};
		}

		public void Dispose()
		{
			overlayBrush.Dispose();
			overlayFont.Dispose();
			largeFont.Dispose();
		}
	}
}
