using System.Drawing;

namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Interface for all measurements which are not editable. As soon as such a
  /// measurement has reached <see cref="MeasureStatus.Complete"/> it cannot be
  /// further changed.
  /// </summary>
  public interface ISimpleMeasurement : IMeasurement
  {
    /// <summary>
    /// Gets or sets a value indicating whether the result of the
    /// measurement should be displayed within the overlay or not.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [display result]; otherwise, <c>false</c>.
    /// </value>
    bool ShapeShowResults { get; set; }

    /// <summary>
    /// Gets or sets the color to overwrite. This overwrites the color used for
    /// synthetic drawing of the measurement.
    /// </summary>
    /// <value>The color to overwrite.</value>
    /// <seealso cref="Rectangle"/> for an example implementation.
    Color? OverwriteColor { get; set; }
  }
}
