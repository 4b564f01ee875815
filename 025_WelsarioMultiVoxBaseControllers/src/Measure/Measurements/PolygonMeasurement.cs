/*
 * Point-based polygon measurement; it adds nothing beyond its constructor.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class PolygonMeasurement : PointsMeasurement
	{
		public PolygonMeasurement(Image image) : base(image) {}
	}
}
