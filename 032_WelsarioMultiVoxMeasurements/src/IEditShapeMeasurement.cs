using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Interface for all measurement classes which support editing an already
  /// existing shape.
  /// </summary>
  public interface IEditShapeMeasurement : IMeasurement
  {
    /// <summary>
    /// Sets the shape.
    /// </summary>
    /// <value>
    /// The shape.
    /// </value>
    Shape Shape { set; }
  }
}
