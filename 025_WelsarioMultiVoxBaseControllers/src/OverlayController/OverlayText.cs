/*
 * Returns overlay texts with the old engine. It refreshes the cached info boxes for an image and
 * converts each into an OverlayBox, using a corner position derived from the box bounds. A null
 * image yields an empty array.
 */
using System.Collections.Generic;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	public interface IOverlayTextRetrieve
	{
		OverlayBox[] GetOverlayText(Image image);
	}

	class OverlayTextRetrieve : IOverlayTextRetrieve
	{
		public OverlayBox[] GetOverlayText(Image image)
		{
			if (image == null)
				return new OverlayBox[0];
			var infoBoxes = OverlayCache.GetBoxes(image);
			foreach (var infoBox in infoBoxes)
				infoBox.SetTextFromInfo(image.InfoEx, null);

			var list = new List<OverlayBox>();
			foreach (var infoBox in infoBoxes)
				list.Add(new OverlayBox { BoxText = infoBox.Text, Position = ToPosition(infoBox.Bounds) });
			return list.ToArray();
		}

		/// <summary>
		/// Compares the bounds exactly with 0 and 1, in the order shown. For example, (0.6, 0.8) to
		/// (1, 1) fails the first two tests and gives BottomRight. Anything touching no listed
		/// corner pair is Centre.
		/// </summary>
		private static OverlayBoxPosition ToPosition(RectangleF rectangleF)
		{
			if (rectangleF.Left == 0 && rectangleF.Top == 0)
				return OverlayBoxPosition.TopLeft;
			if (rectangleF.Right == 1 && rectangleF.Top == 0)
				return OverlayBoxPosition.TopRight;
			if (rectangleF.Right == 1 && rectangleF.Bottom == 1)
				return OverlayBoxPosition.BottomRight;
			if (rectangleF.Left == 0 && rectangleF.Bottom == 1)
				return OverlayBoxPosition.BottomLeft;
			return OverlayBoxPosition.Centre;
		}
	}
}
