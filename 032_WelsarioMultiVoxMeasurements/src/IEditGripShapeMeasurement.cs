namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Interface for all measurement classes that allow for editing of a
  /// measurement result when the user mouse-over, marks, clicks and drags
  /// grip-points.
  /// </summary>
  public interface IEditGripShapeMeasurement : IEditShapeMeasurement
  {
    /// <summary>
    /// Gets the edit grip index.
    /// </summary>
    /// <value>
    /// The edit grip index.
    /// </value>
    int? EditGripIndex { get; }
  }
}
