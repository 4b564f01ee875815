/*
 * A measurement that also exposes the image it belongs to.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Measure.Base {
	public interface IMeasureOnImage : IMeasurement {
		Image Image { get; }
	}
}
