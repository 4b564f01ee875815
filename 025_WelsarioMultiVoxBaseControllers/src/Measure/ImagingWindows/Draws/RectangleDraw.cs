/*
 * Draws a rotated rectangle measurement as a closed outline. RectPoints builds the five corner
 * points, the first repeated last, in metric coordinates from the rectangle's centre, size and
 * angle. Draw maps each point to client coordinates and strokes the path with DrawLines. Custom
 * parameters can set the back colour (black if unset), a dash style for both pens, and a
 * foreground colour; the foreground stroke is skipped when that colour is not given. Without
 * custom parameters, black 4-pixel and light-green 2-pixel field pens are used.
 */
using System;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Measurements;
using System.Drawing.Drawing2D;
using System.Linq;
using Welsario.MultiVox.Base.LAMath;
using LAMath = Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
    class RectangleDraw : DrawBase<RectangleMeasurement>, IDisposable, IDrawWithCustom
    {
        private readonly Pen backPen = new Pen(Brushes.Black, 4);
        private readonly Pen forePen = new Pen(Brushes.LightGreen, 2);

        /// <summary>
        /// Corners are built around the origin and then carried into place by the inverse of a
        /// matrix that combines a shift by minus the centre with Rotate(angle). E.g. angle 0,
        /// centre (5,5), width 4, height 2 give (3,4), (7,4), (7,6), (3,6), (3,4).
        /// </summary>
        private LAMath.Vector2[] RectPoints(LAMath.LARectangle rectangle)
        {
            var matrix = Matrix3x3.Translate(-rectangle.Center.X, -rectangle.Center.Y) * Matrix3x3.Rotate(rectangle.Angle);
            matrix = matrix.Invert();
            return (new[] {
                        new LAMath.Vector2(-rectangle.Width / 2, -rectangle.Height / 2),
                        new LAMath.Vector2(rectangle.Width / 2, -rectangle.Height / 2), 
                        new LAMath.Vector2(rectangle.Width / 2, rectangle.Height / 2),
                        new LAMath.Vector2(-rectangle.Width / 2, rectangle.Height / 2),
                        new LAMath.Vector2(-rectangle.Width / 2, -rectangle.Height / 2)
                    }).Select(w => w * matrix).ToArray();
        }

        protected override void Draw(Graphics graphics, Matrix2D metricToClient, RectangleMeasurement measurement)
        {
            // The container keeps the quality settings local to this call.
            var state = graphics.BeginContainer();
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Each corner is transformed separately into client coordinates; the repeated fifth
            // point lets DrawLines close the outline.
            PointF[] points = RectPoints(measurement.Rectangle).Select(w => metricToClient.TransformPoint(w.ToPointF())).ToArray();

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
