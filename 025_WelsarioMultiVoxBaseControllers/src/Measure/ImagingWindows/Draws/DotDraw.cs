/*
 * Draws a dot measurement as a small cross at its position, mapped from metric to client
 * coordinates. Each arm is drawn twice: a wide black stroke first, then a narrower light-green
 * stroke over it, which leaves a black rim around the green cross.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
	internal class DotDraw : IDraw<DotMeasurement>, IRawDraw, System.IDisposable
	{
		/// <summary>
		/// Outline pen, 4 px wide; both pens belong to this instance and are released in Dispose.
		/// </summary>
		private readonly Pen backPen = new Pen(Brushes.Black, 4);
		private readonly Pen forePen = new Pen(Brushes.LightGreen, 2);

		void IRawDraw.Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
		{
			DotMeasurement dotMeasurement = (DotMeasurement) measurement;
			PointF clientPoint = metricToClient.TransformPoint(dotMeasurement.Position.ToPointF());
			// The container keeps the smoothing settings below local to this call; EndContainer
			// restores the caller's Graphics state.
			GraphicsContainer container = graphics.BeginContainer();
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			// Black arms reach 10 px each way, e.g. a point at (50, 20) gives a horizontal stroke
			// from x=40 to x=60.
			graphics.DrawLine(backPen, clientPoint.X - 10, clientPoint.Y, clientPoint.X + 10, clientPoint.Y);
			graphics.DrawLine(backPen, clientPoint.X, clientPoint.Y - 10, clientPoint.X, clientPoint.Y + 10);

			// Green arms reach 9 px and are half as wide, so 1 px of black shows at each end and
			// along each side.
			graphics.DrawLine(forePen, clientPoint.X - 9, clientPoint.Y, clientPoint.X + 9, clientPoint.Y);
			graphics.DrawLine(forePen, clientPoint.X, clientPoint.Y - 9, clientPoint.X, clientPoint.Y + 9);

			graphics.EndContainer(container);
		}

		public void Dispose()
		{
			backPen.Dispose();
			forePen.Dispose();
		}
	}
}
