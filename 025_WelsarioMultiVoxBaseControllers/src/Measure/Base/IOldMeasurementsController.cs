/*
 * Gives access to a MeasurementsController instance.
 */
namespace Welsario.MultiVox.BaseControllers.Measure.Base {
	public interface IOldMeasurementsController {
		MeasurementsController MeasurementsController { get; }
	}
}
