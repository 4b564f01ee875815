/*
 * Pairs a closed-curve measurement with the contour type it serves as.
 */
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	public class Contour {
		public ClosedCurveMeasurement ClosedCurveMeasurement { get; set; }
		public ContourType ContourType { get; set; }
	}
}
