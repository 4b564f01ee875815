/*
 * Internal contract that draws a measurement through a metric-to-client matrix and holds optional
 * custom draw parameters.
 */
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base {
	interface IMeasurementDraw {
		void DrawMeasurement(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement);
		CustomDrawParameters? CustomDrawParameters { get; set; }
	}
}
