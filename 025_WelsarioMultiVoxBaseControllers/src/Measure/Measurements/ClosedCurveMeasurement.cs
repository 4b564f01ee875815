/*
 * Point-based measurement for a closed curve; ShowPoints is a flag stored alongside the points.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class ClosedCurveMeasurement : PointsMeasurement
	{
		public ClosedCurveMeasurement(Image image) : base(image) {}

        public bool ShowPoints { get; set; }
	}
}
