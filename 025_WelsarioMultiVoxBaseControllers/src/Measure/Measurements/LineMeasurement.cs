/*
 * Point-based line measurement; InfinityLength is a flag stored with its points.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class LineMeasurement : PointsMeasurement
	{
		public LineMeasurement(Image image) : base(image) {}

		public bool InfinityLength { get; set; }
	}
}
