/*
 * Draws a points measurement as a smooth cardinal spline through all its points, a 4-pixel black
 * stroke under a 2-pixel light-green one. The pens are protected, so subclasses such as LineDraw
 * reuse them in their own Draw overrides. Dispose releases both pens.
 */
using System;
using System.Linq;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using System.Drawing;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.Imaging;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
    class PointsBaseDraw : DrawBase<PointsMeasurement>, IDisposable
    {
        protected readonly Pen backPen = new Pen(Brushes.Black, 4);
        protected readonly Pen forePen = new Pen(Brushes.LightGreen, 2);

        protected override void Draw(Graphics graphics, Matrix2D metricToClient, PointsMeasurement measurement)
        {
            // Converts the metric points to client coordinates in place before drawing.
            PointF[] points = measurement.Points.Select(w => w.ToPointF()).ToArray();
            metricToClient.TransformPoints(points);

            // Rendering quality changes stay inside the container and are undone by EndContainer.
            var state = graphics.BeginContainer();
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.DrawCurve(backPen, points);
            graphics.DrawCurve(forePen, points);
            graphics.EndContainer(state);
        }

        public void Dispose()
        {
            backPen.Dispose();
            forePen.Dispose();
        }
    }
}
