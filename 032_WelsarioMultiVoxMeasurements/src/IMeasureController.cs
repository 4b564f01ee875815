using System.Windows.Forms;
using Welsario.Imaging.Windows;
using System.Threading;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.Measurements
{
  /// <summary>
  /// Interface for the controller which allows for project specific
  /// customization and feature configuration.
  /// </summary>
  public interface IMeasureController
  {
    /// <summary>
    /// The view which displays the image measured. This can be used for
    /// visualization of the current measurement using overlay shapes.
    /// </summary>
    IMeasureHandlerWnd CurrentWindow { get; }


    /// <summary>
    /// This dellegate must be set by the implementing class and must be a
    /// simple method which simplay calls a
    /// <see cref="IMeasurement.Start"/> method on a measurement.
    /// </summary>
    WaitCallback RepeatCallDelegate { get; set; }

    /// <summary>
    /// This is the starting point for each measurement which is applied using
    /// the mouse.
    /// </summary>
    /// <param name="sender">
    /// The object which initiated the event. This is the parameter which is
    /// used for global measurement processing and can be either the
    /// <see cref="UserControl"/> or must be the
    /// <see cref="ImageBox.ImageOverlay"/> object if the view is embedded in
    /// an <see cref="ImageBox"/>.
    /// </param>
    /// <param name="args">
    /// The mouse click event argument object.
    /// </param>
    void PerformMouseDown(object sender, MouseEventArgs args);


    /// <summary>
    /// Starts the measure. This is most probably called by
    /// <see cref="PerformMouseDown"/>
    /// </summary>
    /// <param name="measurement">
    /// The measurement which is to be started.
    /// </param>
    void StartMeasure(IMeasurement measurement);


    /// <summary>
    /// Starts editing of an already existing shape.
    /// </summary>
    /// <param name="window">The window which contains the shape.</param>
    /// <param name="shape">The shape which is to be edited.</param>
    /// <returns>
    /// The <see cref="IEditShapeMeasurement"/> which provides editing
    /// capabilities for the shape. Note that the
    /// <see cref="IEditShapeMeasurement"/> object implements
    /// <see cref="IMeasurement"/> which in turn must by controlled by calling
    /// its <see cref="IMeasurement.Start"/> method. Not however that the point
    /// data type here has a different meaning than when starting an ordinary
    /// <see cref="IMeasurement"/>.
    /// </returns>
    IEditShapeMeasurement StartEdit(IMeasureHandlerWnd window, Shape shape);
  }
}
