/*
 * Rectangle measurement tied to an image, storing one LARectangle; the image is fixed at
 * construction while the rectangle can be replaced.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class RectangleMeasurement : IMeasureOnImage
	{
		public RectangleMeasurement(Image image)
		{
			Image = image;
		}

		public Image           Image           { get; private set; }
		public LARectangle Rectangle { get; set; }
	}
}
