/*
 * Gets the script's four corner texts for an image without drawing anything. It locks the shared
 * script engine and runs an interpreter on the selector's script. The overlay data comes from an
 * empty parameter provider, an empty location and size, and no Graphics. It returns the boxes in
 * the order TopLeft, BottomLeft, TopRight, BottomRight.
 */
using System.Collections.Generic;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	class TextRetrieve : IOverlayTextRetrieve
	{
		private readonly IOverlaySourceSelector sourceSelector;
		private readonly IOverlayDataProvider overlayDataProvider;
		private readonly OverlayScriptEngine scriptEngine;

		public TextRetrieve(OverlayScriptEngine scriptEngine, IOverlaySourceSelector sourceSelector,
			IOverlayDataProvider overlayDataProvider)
		{
			this.scriptEngine = scriptEngine;
			this.sourceSelector = sourceSelector;
			this.overlayDataProvider = overlayDataProvider;
		}

		public OverlayBox[] GetOverlayText(Image image)
		{
			var list = new List<OverlayBox>(4);
			// Locking on the engine serialises text retrieval among all users that share this
			// engine instance.
			lock (scriptEngine)
				using (var interpreter = new OverlayInterpreter(scriptEngine, sourceSelector.GetScript(image)))
				{
					var data = overlayDataProvider.GetOverlayData(image, new EmptyDrawParametersProvider(),
						Point.Empty, Size.Empty, null);
					list.Add(new OverlayBox { BoxText = interpreter.GetLeftTopText(data), Position = OverlayBoxPosition.TopLeft });
					list.Add(new OverlayBox { BoxText = interpreter.GetLeftBottomText(data), Position = OverlayBoxPosition.BottomLeft });
					list.Add(new OverlayBox { BoxText = interpreter.GetRightTopText(data), Position = OverlayBoxPosition.TopRight });
					list.Add(new OverlayBox { BoxText = interpreter.GetRightBottomText(data), Position = OverlayBoxPosition.BottomRight });
					sourceSelector.GetScript(image);
				}
			return list.ToArray();
		}
	}
}
