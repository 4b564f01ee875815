using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Interface for all measurements that are pluggable into the measurement
  /// capabilities added by <see cref="MultiVox.Controls"/> into the GUI.
  /// </summary>
  public interface IPluggableMeasurement
  {
    /// <summary>
    /// Starts the measurement.
    /// </summary>
    /// <param name="controller">The controller.</param>
    void StartMeasurement(IMeasureController controller);

    /// <summary>
    /// The icon which is used to indicate the current measurement.
    /// </summary>
    Image Icon { get; }

    /// <summary>
    /// The name of the measurement. This is used to identify the measurement
    /// within the user interface.
    /// </summary>
    string Name { get; }
  }
}
