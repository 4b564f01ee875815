/*
 * Draws a polygon measurement as straight segments that close back to the first point. With no
 * custom parameters, a 4-pixel black stroke is drawn under a 2-pixel light-green one. Custom
 * parameters set the back colour (black if unset) and an optional dash that applies to both pens.
 * The foreground stroke is drawn only when a foreground colour is given.
 */
using System;
using System.Drawing;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.Imaging;
using System.Linq;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
    class PolygonDraw : DrawBase<PolygonMeasurement>, IDisposable, IDrawWithCustom
    {
        private readonly Pen backPen = new Pen(Brushes.Black, 4);
        private readonly Pen forePen = new Pen(Brushes.LightGreen, 2);
        
        protected override void Draw(Graphics graphics, Matrix2D metricToClient, PolygonMeasurement closedCurve)
        {
            PointF[] points = closedCurve.Points.Select(w => w.ToPointF()).ToArray();

            // At least two points are needed to draw any segment.
            if (points.Length < 2)
            {
                return;
            }

            // Appends the first point so DrawLines closes the shape. E.g. A, B, C becomes A, B, C,
            // A, which is three segments; two points give A, B, A, a single line traced back and
            // forth.
            Array.Resize(ref points, points.Length + 1);
            points[points.Length - 1] = points[0];

            metricToClient.TransformPoints(points);
            var state = graphics.BeginContainer();
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Quality settings are applied inside the container and undone by EndContainer.
            if (CustomDrawParameters != null)
            {
                using (var backPen = new Pen(CustomDrawParameters.Value.WaterColor ?? Color.Black, 4))
                {
                    if (CustomDrawParameters.Value.DashStyle != null) backPen.DashStyle = CustomDrawParameters.Value.DashStyle.Value;
                    graphics.DrawLines(backPen, points);
                    if (CustomDrawParameters.Value.ForegroundColor != null)
                    {
                        // Reads ForegroundColor from this local copy of the nullable struct's
                        // value.
                        var fcd = CustomDrawParameters.Value;
                        using (var forePen = new Pen(fcd.ForegroundColor.Value, 2))
                        {
                            if (CustomDrawParameters.Value.DashStyle != null) forePen.DashStyle = CustomDrawParameters.Value.DashStyle.Value;
                            graphics.DrawLines(forePen, points);
                        }
                    }
                }
            }
            else
            {
                graphics.DrawLines(backPen, points);
                graphics.DrawLines(forePen, points);
            }

            graphics.EndContainer(state);
        }

        public CustomDrawParameters? CustomDrawParameters { get; set; }

        public void Dispose()
        {
            backPen.Dispose();
            forePen.Dispose();
        }
    }
}
