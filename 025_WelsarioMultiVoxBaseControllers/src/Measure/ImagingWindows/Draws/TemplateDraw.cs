/*
 * Draws a template measurement by setting the Graphics transform to the shape's Transform followed
 * by the metric-to-client matrix, then stroking each stored path in its paired colour inside a
 * container that restores the caller's state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
	using Math = System.Math;
	public class TemplateDraw : IDraw<TemplateMeasurement>, IRawDraw, System.IDisposable
	{
		void IRawDraw.Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
		{
            DrawF(graphics, metricToClient, measurement);
        }

		protected void DrawF(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
		{
			TemplateMeasurement shape = (TemplateMeasurement) measurement;
			GraphicsContainer container = graphics.BeginContainer();
			graphics.InterpolationMode = InterpolationMode.High;
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			// Working on a clone leaves the shape's own Transform unchanged when the view matrix
			// is appended.
			Matrix transform = shape.Transform.Clone();
			transform.Multiply(metricToClient.QueryMatrix(), MatrixOrder.Append);
			graphics.Transform = transform;
			// The length of the (m11, m12) pair is the path-to-pixel scale; 2/scale keeps strokes
			// near 2 px, capped at 1 unit: scale 4 gives 0.5, scale 1 gives 1, zero gives 1.
			float width = (float)Math.Sqrt(transform.Elements[0]*transform.Elements[0] + transform.Elements[1]*transform.Elements[1]);
			width       = Math.Min(1, width != 0 ? 2/width : 1);
			foreach (var graph in shape.GraphicData)
			{
				using (Pen pen = new Pen(graph.Value, width))
				{
					graphics.DrawPath(pen, graph.Key);
				}
			}
			graphics.EndContainer(container);
		}

		public void Dispose()
		{
		}
	}
}
