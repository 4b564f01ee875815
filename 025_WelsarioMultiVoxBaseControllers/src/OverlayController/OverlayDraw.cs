/*
 * Draws overlays with the old engine, using the info boxes OverlayCache returns for an image and a
 * private clone of the configured overlay font. Before measuring or drawing, it refreshes each
 * box's text from the image's InfoEx with no window. Text sizing and drawing therefore always work
 * on the image's current data.
 */
using System;
using System.Drawing;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.OverlayController2;
using Image = Welsario.Imaging.Image;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	public interface IOverlayDraw: IDisposable
	{
		float GetPrefferedFontSize(Graphics gr, Rectangle area, Image image);
		void DrawOverlays(Graphics graphics, Rectangle actualDigitsArea, Image image);
		void SetFont(Font font);
	}

	class OverlayDraw : IOverlayDraw
	{
		Font font = (Font)SerializableSettings<LocalSettings>.Instance.OverlayFont.Clone();

		/// <summary>
		/// Returns the smallest size any box prefers, capped at 48. With no boxes, the cap itself
		/// comes back. For example, boxes preferring 20 and 14 give 14.
		/// </summary>
		public float GetPrefferedFontSize(Graphics gr, Rectangle area, Image image)
		{
			var infoBoxes = OverlayCache.GetBoxes(image);
			
			float preferedSize = 48;
			foreach (var infoBox in infoBoxes)
			{
				infoBox.SetTextFromInfo(image.InfoEx, null);
				var preferedFontSize = infoBox.GetPreferredFontSize(gr, area, font.FontFamily);
				if(preferedFontSize < preferedSize)
					preferedSize = preferedFontSize;
			}

			return preferedSize;
		}

		public void DrawOverlays(Graphics gr, Rectangle area, Image image)
		{
			var overlays = OverlayCache.GetBoxes(image);
			if (overlays != null)
			{
				foreach (var infoBox in overlays)
				{
					infoBox.SetTextFromInfo(image.InfoEx, null);
					infoBox.Draw(gr, area, font);
				}
			}
		}

		public void SetFont(Font font)
		{
			// Disposes only its own copy and then clones the argument, so the caller keeps
			// ownership of the font it passed in.
			this.font.Dispose();
			this.font = (Font)font.Clone();
		}

		public void Dispose()
		{
			font.Dispose();
		}
	}
}
