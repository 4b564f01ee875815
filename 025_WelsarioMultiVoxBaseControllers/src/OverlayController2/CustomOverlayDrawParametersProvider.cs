/*
 * Supplies overlay draw parameters from a font and colour that can be replaced after construction,
 * starting from the configured overlay font and colour. The setters dispose the GDI objects they
 * replace. The font setter clones the font and pairs it with a bold face 1.5 times larger. The
 * colour setter builds a new solid brush. The returned parameters share these objects, so callers
 * must not dispose them.
 */
using System.Drawing;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.OverlayController;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	public class CustomOverlayDrawParametersProvider : IOverlayDrawParametersProvider
	{
		Font font;
		Font largeFont;
		Color overlayColor;
		Brush brush;

		public Font Font
		{
			get { return font; }
			set
			{
				if(largeFont != null)
					largeFont.Dispose();
				if (font != null)
					font.Dispose();
				font = (Font) value.Clone();
				largeFont = new Font(font.FontFamily, font.Size*1.5f, FontStyle.Bold);
			}
		}

		public Color OverlayColor
		{
			get { return overlayColor; }
			set
			{
				if(brush != null)
					brush.Dispose();
				brush = new SolidBrush(overlayColor = value);
			}
		}

		public CustomOverlayDrawParametersProvider()
		{
			Font = SerializableSettings<LocalSettings>.Instance.OverlayFont;
			OverlayColor = SerializableSettings<LocalSettings>.Instance.OverlayColor;
		}

		public OverlayDrawParameters GetOverlayParameters(Point location, Size size, Graphics gr)
		{
			Rectangle rectangle = new Rectangle(location, size);
			// Leaves a 10 px margin on each side; for example, a 300×200 area at (0,0) becomes
			// 280×180 at (10,10).
			rectangle.Inflate(-10, -10);

			return new OverlayDrawParameters
			{
				DrawBrush = brush,
				WaterBrush = Brushes.Black,
				DrawFont = font,
				LargeDrawFont = largeFont,
				Graphics = gr,
				Size = rectangle.Size,
				Location = rectangle.Location
			};
		}

		public void Dispose()
		{
			font.Dispose();
			largeFont.Dispose();
			brush.Dispose();
		}
	}
}
