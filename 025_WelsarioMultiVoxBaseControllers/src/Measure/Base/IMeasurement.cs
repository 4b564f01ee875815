namespace Welsario.MultiVox.BaseControllers.Measure.Base {
	/// <summary>
	/// A measurement model: the data of one measurement, drawn by its IDraw&lt;T&gt;.
	/// </summary>
	public interface IMeasurement {
	}
}
