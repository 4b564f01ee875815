/*
 * Draws a closed-curve measurement as a smooth closed spline through its points in client
 * coordinates. With no custom parameters, a 4-pixel black pen is drawn under a 2-pixel light-green
 * pen, giving an outlined stroke. Custom parameters can replace the colours and dash style. Points
 * can optionally be marked with red circles.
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
    class ClosedCurveDraw : DrawBase<ClosedCurveMeasurement>, IDisposable, IDrawWithCustom
    {
        private readonly Pen backPen = new Pen(Brushes.Black, 4);
        private readonly Pen forePen = new Pen(Brushes.LightGreen, 2);
        
        protected override void Draw(Graphics graphics, Matrix2D metricToClient, ClosedCurveMeasurement closedCurve)
        {
            // Points start in metric coordinates; TransformPoints later converts them to client
            // coordinates in place.
            PointF[] points = closedCurve.Points.Select(w => w.ToPointF()).ToArray();

            // Fewer than two points cannot form a curve, so nothing is drawn.
            if (points.Length < 2)
            {
                return;
            }

            metricToClient.TransformPoints(points);
            // The container confines the interpolation and smoothing changes; EndContainer
            // restores the caller's settings.
            var state = graphics.BeginContainer();
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Custom path: the back pen uses WaterColor, or black if it is unset, and only the
            // back pen takes the dash style. The foreground stroke is drawn only when
            // ForegroundColor is set.
            if (CustomDrawParameters != null)
            {
                using (var backPen = new Pen(CustomDrawParameters.Value.WaterColor ?? Color.Black, 4))
                {
                    if (CustomDrawParameters.Value.DashStyle != null) backPen.DashStyle = CustomDrawParameters.Value.DashStyle.Value;
                    graphics.DrawClosedCurve(backPen, points);

                    if (CustomDrawParameters.Value.ForegroundColor != null)
                    {
                        using (var forePen = new Pen(CustomDrawParameters.Value.ForegroundColor.Value, 2))
                        {
                            graphics.DrawClosedCurve(forePen, points);
                        }
                    }
                }
            }
            else
            {
                graphics.DrawClosedCurve(backPen, points);
                graphics.DrawClosedCurve(forePen, points);
            }

            // Each point gets an 8-pixel red circle centred on it, so its size stays fixed in
            // client pixels at any zoom.
            if (closedCurve.ShowPoints)
            {
                foreach (var prc in points)
                {
                    graphics.DrawEllipse(Pens.Red, prc.X - 4, prc.Y - 4, 8, 8);
                }
            }

            graphics.EndContainer(state);
        }

        public CustomDrawParameters? CustomDrawParameters { get; set; }

        /// <summary>
        /// Disposes only the field pens; pens created for custom parameters are disposed by their
        /// using blocks.
        /// </summary>
        public void Dispose()
        {
            backPen.Dispose();
            forePen.Dispose();
        }
    }
}
