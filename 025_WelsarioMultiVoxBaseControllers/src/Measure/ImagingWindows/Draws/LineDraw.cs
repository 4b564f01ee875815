/*
 * Draws a line measurement from its first two points with the inherited black and light-green
 * pens. When InfinityLength is set, the segment is first extended in metric coordinates to the
 * edges of the image. The image extent is its pixel size times its scale. The endpoints are then
 * mapped to client coordinates and stroked twice, black under green.
 */
using System;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Measurements;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
    class LineDraw : PointsBaseDraw, IDraw<LineMeasurement>
    {
        protected override void Draw(Graphics graphics, Matrix2D metricToClient, PointsMeasurement pmeasurement)
        {
            // The base passes a PointsMeasurement, so it is cast here; Points must hold at least
            // two entries.
            LineMeasurement measurement = (LineMeasurement)pmeasurement;
            PointF from = measurement.Points[0].ToPointF();
            PointF to = measurement.Points[1].ToPointF();

            if (measurement.InfinityLength)
                {
                    float width = measurement.Image.Width *
                        measurement.Image.Scale.Width;
                    float height = measurement.Image.Height *
                        measurement.Image.Scale.Height;

                    float dx = to.X - from.X;
                    float dy = to.Y - from.Y;

                    // A horizontal line spans the full width. If both points coincide, dx and dy
                    // are both zero and this branch is taken, so a horizontal line is drawn.
                    if (dy == 0)
                    {
                        from = new PointF(0, from.Y);
                        to = new PointF(width, from.Y);
                    }
                    else if (dx == 0)
                    {
                        from = new PointF(from.X, 0);
                        to = new PointF(from.X, height);
                    }
                    else
                    {
                        // Treats the line as from + t·(dx, dy) and narrows t to the range where x
                        // stays in [0, width] and y stays in [0, height]. E.g. width 100, height
                        // 50, from (10,10), to (20,20): x gives t in [-1, 9], y narrows it to [-1,
                        // 4], so the line runs from (0,0) to (50,50).
                        float min = 0;
                        float max = 0;

                        if (dx > 0)
                        {
                            min = -from.X / dx;
                            max = (width - from.X) / dx;
                        }
                        else
                        {
                            min = (width - from.X) / dx;
                            max = -from.X / dx;
                        }

                        if (dy > 0)
                        {
                            min = System.Math.Max(-from.Y / dy, min);
                            max = System.Math.Min((height - from.Y) / dy, max);
                        }
                        else
                        {
                            min = System.Math.Max((height - from.Y) / dy, min);
                            max = System.Math.Min(-from.Y / dy, max);
                        }

                        // to is computed first because both lines use the original from; reversing
                        // the order would scale from the already-clipped point.
                        to = new PointF(from.X + dx * max, from.Y + dy * max);
                        from = new PointF(from.X + dx * min, from.Y + dy * min);
                    }
                }

                PointF[] points = new PointF[] { from, to };
                metricToClient.TransformPoints(points);
                var state = graphics.BeginContainer();
                graphics.InterpolationMode = InterpolationMode.High;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawLine(backPen, points[0], points[1]);
                graphics.DrawLine(forePen, points[0], points[1]);
                graphics.EndContainer(state);
        }
    }
}
