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
    Finished,

    /// <summary>
    /// Measurement was finished before it was started
    /// </summary>
    Canceled,

    /// <summary>
    /// The shape was removed from the window when the measurement ended
    /// </summary>
    Removed,

    // Further states that measurements and controllers in other parts set and read
    Idle,
    Started,

    /// <summary>
    /// Same value as <see cref="Complete"/>; the plug-in measurements and controllers read it under these names
    /// </summary>
    Completed = Complete,
    Success = Complete,
    Begin = Complete,
    Injection = Complete,

    /// <summary>
    /// Same value as <see cref="Finished"/>; the calibration line reads it under this name
    /// </summary>
    End = Finished,

    /// <summary>
    /// Same value as <see cref="Canceled"/>: the lines measurement sets it as Ready before a start and
    /// after a cancel; the plug-in measurements read it under the other names
    /// </summary>
    Ready = Canceled,
    Aborted = Canceled,
    Abandoned = Canceled,
    Interrupted = Canceled
  }
}
