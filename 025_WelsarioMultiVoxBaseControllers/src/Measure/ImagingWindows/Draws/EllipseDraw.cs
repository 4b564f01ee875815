/*
 * Draws an ellipse measurement as an outline fitted into its Rectangle, with both corners mapped
 * from metric to client coordinates. A 4 px black stroke goes first, then a 2 px stroke in the
 * measurement's own Color on top. The black pen lives as long as the drawer and is released by
 * Dispose; the coloured pen is created and disposed on each call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
	internal class EllipseDraw : IDraw<EllipseMeasurement>, IRawDraw, System.IDisposable
	{
		void IRawDraw.Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
		{
			EllipseMeasurement shape = (EllipseMeasurement) measurement;
			PointF clientPoint = metricToClient.TransformPoint(shape.Position.ToPointF());
			PointF topLeftClientPoint = metricToClient.TransformPoint(new PointF(shape.Rectangle.Left, shape.Rectangle.Top));
			PointF bottomRightClientPoint = metricToClient.TransformPoint(new PointF(shape.Rectangle.Right, shape.Rectangle.Bottom));
			GraphicsContainer container = graphics.BeginContainer();
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			// Width and height come from the client corner difference, e.g. corners (10, 20) and
			// (110, 70) give a 100 by 50 box.
			graphics.DrawEllipse(backPen, topLeftClientPoint.X, topLeftClientPoint.Y, bottomRightClientPoint.X - topLeftClientPoint.X, bottomRightClientPoint.Y - topLeftClientPoint.Y);
            using (var pen = new Pen(shape.Color, 2))
            {
                graphics.DrawEllipse(pen, topLeftClientPoint.X, topLeftClientPoint.Y, bottomRightClientPoint.X - topLeftClientPoint.X, bottomRightClientPoint.Y - topLeftClientPoint.Y);
            }

			graphics.EndContainer(container);
		}

		public void Dispose()
		{
			backPen.Dispose();
		}

		/// <summary>
		/// Outline pen shared by every call; after Dispose the drawer can no longer draw with it.
		/// </summary>
		private readonly Pen backPen = new Pen(Brushes.Black, 4);
	}
}
