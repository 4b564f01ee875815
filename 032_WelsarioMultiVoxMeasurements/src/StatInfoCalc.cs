/*
 * Computes the mean and dispersion of image values along a shape's outline or inside its enclosed
 * area. CalcStatInfo screens out shape kinds that have no statistics and keeps only the requested
 * values. Calc flattens the shape into path points, rescales them into pixel positions and passes
 * them to ImageStatMethods2, returning nulls when points can't be obtained or fall outside the
 * image.
 */
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Math.MV3DMath;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Measurements
{
    public static class StatInfoCalc
    {
        public static StatInfo CalcStatInfo(Image image, Shape shape, bool calcE, bool calcD)
        {
            // These kinds return null rather than a StatInfo with empty values.
            if (shape is Arrow || shape is TextBox || shape is Angle || shape is Ellipsoid)
                return null;

            float? average;
            float? dispersion;
            Calc(image, shape, out average, out dispersion);

            var ret = new StatInfo();
            // A value that was not requested stays at the StatInfo default.
            if (calcE)
                ret.Average = average;
            if (calcD)
                ret.Dispersion = dispersion;

            return ret;
        }

        public static void Calc(Image image, Shape shape, out float? average, out float? dispersion)
        {
            bool area = false;
            PointF[] points = new PointF[0];
            // Closed shapes are treated as areas, and only for them is a failure to build the
            // outline turned into null results.
            if (shape is Polygon || shape is RectangleArea || shape is ClosedCurve)
            {
                area = true;
                try
                {
                    using (GraphicsPath gp = shape.GetOutline(RectangleF.Empty))
                    {
                        points = gp.PathPoints;
                    }
                }
                catch
                {
                    average = null;
                    dispersion = null;
                    return;
                }
            }
            if (shape is Curve || shape is Polyline || shape is Line)
            {
                using (GraphicsPath gp = shape.GetOutline(RectangleF.Empty))
                {
                    points = gp.PathPoints;
                }
            }
            
            // Shapes in neither group, such as Dot, keep the empty array and get nulls.
            if (points.Length == 0)
            {
                average = null;
                dispersion = null;
                return;
            }

            //Переводим точки из клиентской метрики в картиночную
            var transformToMetric = new Matrix2D();
            transformToMetric.Scale(image.Scale.Width, image.Scale.Height);
            transformToMetric.Invert();
            transformToMetric.TransformPoints(points);

            float avValue = 0;
            float dispValue = 0;

            if (!CheckPoints(image, points))
            {
                average = null;
                dispersion = null;
                return;
            }
           
            if (area)
            {
                ImageStatMethods2.CalcAverageDispersionArea(image.Data, image.Lut.ModalityLut, points, ref avValue, ref dispValue);
                average = avValue;
                dispersion = dispValue;
            }
            else
            {
                ImageStatMethods2.CalcAverageDispersionOutline(image.Data, image.Lut.ModalityLut, points, ref avValue, ref dispValue);
                average = avValue;
                dispersion = dispValue;
            }
        }

        /// <summary>
        /// Every point must lie within [0, Width-1] by [0, Height-1], and one outlier rejects the
        /// shape. For example, width 512 allows x up to 511.0.
        /// </summary>
        public static bool CheckPoints(Image image, PointF[] points)
        {
            float width = image.Width - 1;
            float height = image.Height - 1;
            foreach (var p in points)
            {
                if (p.X < 0 || p.Y < 0)
                    return false;
                else if(p.X > width || p.Y > height)
                    return false;
            }

            return true;
        }

        
    }
}
