using System;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using System.Drawing;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
    /// <summary>
    /// Draws a crosshair at the marker position and a circle of the measurement's radius, both in
    /// client coordinates.
    /// </summary>
    class MarkerCircleDraw : IDraw<MarkerCircleMeasurement>, IDisposable
    {
        private readonly Pen backPen = new Pen(Brushes.Black, 4);
        private readonly Pen forePen = new Pen(Brushes.LightGreen, 2);

        void IRawDraw.Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
        {
            MarkerCircleMeasurement localMeasurement = (MarkerCircleMeasurement)measurement;

            // The radius goes through TransformVector rather than TransformPoint, so only scale
            // applies and translation is left out. The X and Y sizes can differ, which turns the
            // circle into an ellipse.
            PointF center = metricToClient.TransformPoint(localMeasurement.Position.ToPointF());
            PointF sizeVector = new PointF((float)localMeasurement.Radius, (float)localMeasurement.Radius);
            PointF size = metricToClient.TransformVector(sizeVector);

            // The container keeps the smoothing settings from leaking into later drawing on the
            // same Graphics.
            var state = graphics.BeginContainer();
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // The black arms run 10 pixels each way and the green ones 9, so a dark rim shows
            // around the green cross.
            graphics.DrawLine(backPen, center.X - 10, center.Y, center.X + 10, center.Y);
            graphics.DrawLine(backPen, center.X, center.Y - 10, center.X, center.Y + 10);
            graphics.DrawLine(forePen, center.X - 9, center.Y, center.X + 9, center.Y);
            graphics.DrawLine(forePen, center.X, center.Y - 9, center.X, center.Y + 9);
            // The 4-pixel black pen is drawn before the 2-pixel green pen, which leaves a 1-pixel
            // dark outline on each side.
            graphics.DrawEllipse(backPen, center.X - size.X, center.Y - size.Y,
                       (size.X * 2), (size.Y * 2));
            graphics.DrawEllipse(forePen, center.X - size.X, center.Y - size.Y,
                       (size.X * 2), (size.Y * 2));

            graphics.EndContainer(state);
        }

        public void Dispose()
        {
            backPen.Dispose();
            forePen.Dispose();
        }
    }
}
