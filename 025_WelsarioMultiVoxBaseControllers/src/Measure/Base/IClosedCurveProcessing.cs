/*
 * Computes an optional average and an area for a closed-curve measurement.
 */
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Measure.Base {
	public interface IClosedCurveProcessing {
		float? GetAverage(ClosedCurveMeasurement closedCurveMeasurement);
		float GetArea(ClosedCurveMeasurement closedCurveMeasurement);
	}
}
