/*
 * Starts a typed measure or edits an existing measurement; both return something finishable.
 */
namespace Welsario.MultiVox.BaseControllers.Measure.Base {
	public interface IMeasureController {
		IMeasure<T> StartMeasure<T>() where T : IMeasurement;
		IFinishable Edit(IMeasurement measurement);
	}
}
