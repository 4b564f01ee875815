using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base {
	/// <summary>
	/// Drawer of measurements of type T; bound per type and looked up by IDrawFabric.
	/// </summary>
	public interface IDraw<T> : IRawDraw where T : IMeasurement {
	}
}
