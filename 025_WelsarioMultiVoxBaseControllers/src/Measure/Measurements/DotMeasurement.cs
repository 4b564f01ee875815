/*
 * Single-point measurement: the image it belongs to and one position in metric coordinates, drawn
 * by DotDraw as a cross.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class DotMeasurement : IMeasureOnImage
	{
		public DotMeasurement(Image image)
		{
			Image = image;
		}

		public Image Image { get; private set; }
		public Vector2 Position { get; set; }
	}
}
