/*
 * Circle marker on an image: a centre Position and a Radius, with no checks on either value.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class MarkerCircleMeasurement : IMeasureOnImage
	{
		public MarkerCircleMeasurement(Image image)
		{
			Image       = image;
		}

		public Image          Image       { get; private set; }
		public Vector2 Position    { get; set; }
		public double  Radius      { get; set; }
	}
}
