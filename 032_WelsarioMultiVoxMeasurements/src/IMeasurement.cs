using System;
using Welsario.Imaging.Overlay;
using System.Drawing;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Interface for all measurements.
  /// </summary>
  public interface IMeasurement
  {
    /// <summary>
    /// Status of the measurement which could be incomplete, complete, ...
    /// </summary>
    /// <value>
    /// The <see cref="MeasureStatus"/> of the measurement.
    /// </value>
    MeasureStatus Status { get; }

    /// <summary>
    /// Starts the measurement.
    /// </summary>
    /// <param name="window">
    /// The <see cref="IMeasureHandlerWnd"/> for which the measurement is to be
    /// started.
    /// </param>
    /// <param name="point">
    /// Initial point of the measurement.
    /// </param>
    void Start(IMeasureHandlerWnd window, Point point);

    /// <summary>
    /// Cleanup after measurement.
    /// </summary>
    void Finish();

    /// <summary>
    /// Gets the shapes.
    /// </summary>
    /// <value>
    /// The shapes which are to be drawn as overlay.
    /// </value>
    Shape[] Shapes { get; }

    /// <summary>
    /// Occurs when <see cref="Status"/> has changed.
    /// </summary>
    event EventHandler<MeasureStatusChangedArgs> StatusChanged;
  }
}
