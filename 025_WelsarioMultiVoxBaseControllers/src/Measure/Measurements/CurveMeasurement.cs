/*
 * Point-based measurement for an open curve, drawn by CurveDraw; it adds nothing else.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class CurveMeasurement : PointsMeasurement
	{
		public CurveMeasurement(Image image) : base(image) {}
	}
}
