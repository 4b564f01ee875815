/*
 * Draws two vertical lines at the measurement's X1 and X2. Each line runs from y 0 to the image
 * height in metric units, the pixel height times the vertical scale, so it spans the whole image.
 * Both black strokes come before both green strokes. Unlike the other drawers, this one leaves the
 * graphics quality settings as the caller set them.
 */
using System;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Measurements;
using IMeasurement = Welsario.MultiVox.BaseControllers.Measure.Base.IMeasurement;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
    class VLinesDraw : IDraw<VLinesMeasurement>, IDisposable
    {
        private readonly Pen backPen = new Pen(Brushes.Black, 4);
        private readonly Pen forePen = new Pen(Brushes.LightGreen, 2);

        void IRawDraw.Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement amesure)
        {
            VLinesMeasurement measurement = (VLinesMeasurement)amesure;

            // Without an image there is no height to span, so nothing is drawn.
            if (measurement.Image == null)
            {
                return;
            }

            float height = measurement.Image.Height * measurement.Image.Scale.Height;
            // Endpoints are built in metric coordinates and mapped to client points one by one.
            PointF v11 = metricToClient.TransformPoint(new PointF((float)measurement.X1, 0));
            PointF v12 = metricToClient.TransformPoint(new PointF((float)measurement.X1, height));

            PointF v21 = metricToClient.TransformPoint(new PointF((float)measurement.X2, 0));
            PointF v22 = metricToClient.TransformPoint(new PointF((float)measurement.X2, height));

            // Drawing both black lines first keeps a black stroke from covering the green of the
            // other line where the lines are close or overlap.
            graphics.DrawLine(backPen, v11, v12);
            graphics.DrawLine(backPen, v21, v22);
            graphics.DrawLine(forePen, v11, v12);
            graphics.DrawLine(forePen, v21, v22);
        }


        public void Dispose()
        {
            backPen.Dispose();
            forePen.Dispose();
        }
    }
}
