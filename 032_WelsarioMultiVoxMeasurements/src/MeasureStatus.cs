namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Type which describes the status of a measurement.
  /// </summary>
  public enum MeasureStatus
  {
    /// <summary>
    /// Measurement is complete
    /// </summary>
    Complete,

    /// <summary>
    /// Measurement is in shape creation
    /// </summary>
    ShapeCreation,

    /// <summary>
    /// Measurement is in edit mode
    /// </summary>
    Edit,

    /// <summary>
    /// No measurement is in progress
    /// </summary>
    None,

    /// <summary>
    /// Measurement has been finished
    /// </summary>
    Finished
  }
}
