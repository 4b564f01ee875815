/*
 * Draws overlays with the script-based engine. Drawing fetches the script for the image, builds
 * overlay data from the data provider and its own custom parameter provider, and lets a new
 * OverlayInterpreter draw it. Font sizing asks a TextRetrieve, built on the same engine, selector
 * and provider, for the four corner texts. It fits each text into the area scaled by
 * PreferedOverlayBoxSize. SetFont swaps the parameter provider's font, and Dispose releases that
 * provider.
 */
using System.Drawing;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Image = Welsario.Imaging.Image;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	class OverlayDraw : IOverlayDraw
	{
		private readonly OverlayScriptEngine scriptEngine;
		private readonly IOverlaySourceSelector sourceSelector;
		private readonly IOverlayDataProvider overlayDataProvider;
		private readonly IOverlayTextRetrieve textRetrieve;
		CustomOverlayDrawParametersProvider customOverlayDrawParametersProvider = new CustomOverlayDrawParametersProvider();

		public OverlayDraw(OverlayScriptEngine scriptEngine, IOverlaySourceSelector sourceSelector, IOverlayDataProvider overlayDataProvider)
		{
			this.scriptEngine = scriptEngine;
			this.sourceSelector = sourceSelector;
			this.overlayDataProvider = overlayDataProvider;
			this.textRetrieve = new TextRetrieve(scriptEngine, sourceSelector, overlayDataProvider);
		}

		public float GetPrefferedFontSize(Graphics gr, Rectangle area, Image image)
		{
			// Returns the smallest fitting size across the boxes, capped at 48.
			float preferedSize = 48;
			var boxes = textRetrieve.GetOverlayText(image);
			foreach (var box in boxes)
			{
				var preferedFontSize = GetPreferredFontSize(gr, new Size((int)(area.Size.Width * SerializableSettings<LocalSettings>.Instance.PreferedOverlayBoxSize), (int)(area.Size.Height * SerializableSettings<LocalSettings>.Instance.PreferedOverlayBoxSize)),
					customOverlayDrawParametersProvider.Font.FontFamily, box.BoxText);
				if (preferedFontSize < preferedSize)
					preferedSize = preferedFontSize;
			}

			return preferedSize;
		}

		/// <summary>
		/// Starting from 2, grows the size in 0.5 steps while the next size still fits both width
		/// and height, stopping at 48. Null or empty text returns 48. For example, if 10.5 is too
		/// wide, the loop breaks with 10 and returns 10. If 2.5 already fails, 2 is returned
		/// without being measured.
		/// </summary>
		private float GetPreferredFontSize(Graphics g, Size destSize, FontFamily fontFamily, string boxText)
		{
			if(boxText == null || boxText.Length == 0)
				return 48;
			float curFontSize = 2;
			while (true)
			{
				using (var f = new Font(fontFamily, curFontSize + 1 / 2f))
				{
					// Measure using the test font size.
					SizeF textSize = g.MeasureString(boxText, f);
					if (textSize.Width > destSize.Width)
					{
						// This font is too large.
						break;
					}
					if (textSize.Height > destSize.Height)
					{
						// This font is too large.
						break;
					}

					// This font is still a viable candidate for minimum size.
					curFontSize += 1 / 2f;
				}
				if (curFontSize >= 48)
					break;
			}

			return curFontSize;
		}

		public void SetFont(Font font)
		{
			customOverlayDrawParametersProvider.Font = font;
		}

		public void DrawOverlays(Graphics gr, Rectangle area, Image image)
		{
			// A fresh interpreter is created and disposed for every draw.
			using (var interpreter = new OverlayInterpreter(scriptEngine, sourceSelector.GetScript(image)))
				interpreter.Draw(gr, overlayDataProvider.GetOverlayData(image, customOverlayDrawParametersProvider, area.Location, area.Size, gr));
		}

		public void Dispose()
		{
			customOverlayDrawParametersProvider.Dispose();
		}
	}
}
