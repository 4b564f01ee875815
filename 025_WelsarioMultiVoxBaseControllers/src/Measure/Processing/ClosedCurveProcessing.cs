/*
 * Computes statistics for a closed-curve measurement by building a completed ClosedCurve from its
 * points. GetArea asks the curve for its area directly. GetAverage flattens the curve's outline
 * into a polygon and converts it from metric to pixel coordinates. It then averages the image
 * values inside that polygon, but only when every vertex falls within the image; otherwise it
 * returns null.
 */
using Welsario.Framework.MoreLinq;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Base.LAMath;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System;
using Welsario.Math.MV3DMath;

namespace Welsario.MultiVox.BaseControllers.Measure.Processing
{
	class ClosedCurveProcessing : IClosedCurveProcessing
	{
		public Nullable<float> GetAverage(ClosedCurveMeasurement closedCurveMeasurement)
		{
			var im = closedCurveMeasurement.Image;

			var d = new ClosedCurve { Complete = true };
			d.Vertices.AddRange(closedCurveMeasurement.Points.Select(w => w.ToPointF()));

			using (var path = d.GetOutline(new RectangleF(PointF.Empty, im.MetricSize)))
			{
				path.Flatten();

				// Dividing by the per-axis scale turns metric coordinates into pixel positions;
				// for example x = 10 with a scale width of 0.5 gives pixel column 20.
				var points = path.PathPoints.Select(p => new PointF(p.X / im.Scale.Width, p.Y / im.Scale.Height)).ToArray();

				// Coordinates are truncated before the bounds test, so an outline that leaves the
				// image by any amount yields null rather than a partial average.
				if (points.All(p => (int)p.X >= 0 && (int)p.Y >= 0 && (int)p.X < im.Width && (int)p.Y < im.Height))
				{
					using (var buff = im.Data.GetBufferScope())
					{
						float avg = 0.0f;
						float disp = 0.0f;

						ImageStatMethods2.CalcAverageDispersionArea(
							buff.Buffer, im.Lut.ModalityLut ?? new ModalityLut(0f, 1f), points, ref avg, ref disp);

						return avg;
					}
				}
			}

			return null;
		}

		public float GetArea(ClosedCurveMeasurement closedCurveMeasurement)
		{
			var d = new ClosedCurve { Complete = true };
			d.Vertices.AddRange(closedCurveMeasurement.Points.Select(w => w.ToPointF()));

			return d.GetArea(0.25f);
		}
	}
}
