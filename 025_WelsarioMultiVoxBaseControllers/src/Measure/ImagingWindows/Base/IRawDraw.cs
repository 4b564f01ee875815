/*
 * Public contract for drawing a measurement onto Graphics through a metric-to-client matrix.
 */
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base {
	public interface IRawDraw {
		void Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement);
	}
}
