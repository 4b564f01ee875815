using System.Collections.Generic;

namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Provides any number of <see cref="IPluggableMeasurement"/> which
  /// integrates a new measurement into the GUI of the
  /// <see cref="MultiVox.Measurements.MeasurementSettingsMSControl"/> which is
  /// part of the
  /// <see cref="MultiVox.Application.MultiVoxForm"/>.
  /// more than one provider may be registered with the multi vox settings to
  /// provide any number of customized measurements. 
  /// </summary>
  public interface IPluggableMeasurementsProvider
  {
    /// <summary>
    /// Provides a set of new measurements.
    /// </summary>
    /// <returns>Any number of measurements which may be empty.</returns>
    IEnumerable<IPluggableMeasurement> ProvideMeasurements();
  }
}
