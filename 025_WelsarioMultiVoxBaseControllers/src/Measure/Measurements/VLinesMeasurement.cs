/*
 * Measurement tied to an image holding two X values, X1 and X2, with no order enforced between
 * them.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class VLinesMeasurement : IMeasureOnImage
	{
		public VLinesMeasurement(Image image)
		{
			Image = image;
		}

		public Image Image { get; private set; }
		public double X1 { get; set; }
		public double X2 { get; set; }
	}
}
