namespace Welsario.Math.MV3DMath
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Welsario.Imaging;

    /// <summary>
    /// Pixel statistics of an image in an area or along an outline. Points are in pixel
    /// coordinates (pixel index x at X = x); values go through the modality LUT when one is given.
    /// </summary>
    public static class ImageStatMethods2
    {
        /// <summary>
        /// Average and dispersion (standard deviation) of the pixels whose centres lie inside the
        /// closed polygon of the points or on its border. Both stay unchanged when no pixel is in it.
        /// </summary>
        public static void CalcAverageDispersionArea(IImageBuffer data, ModalityLut lut, PointF[] points, ref float average, ref float dispersion)
        {
            if (points == null || points.Length == 0)
                return;

            var stat = new Stat();
            using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(data))
            {
                ImageBuffer buffer = scope.Buffer;
                ForArea(buffer, points, (x, y) => stat.Add(Value(buffer, lut, x, y)));
            }
            stat.Result(ref average, ref dispersion);
        }

        /// <summary>
        /// Average and dispersion (standard deviation) of the pixels the polyline of the points
        /// passes through, each pixel of a segment taken once.
        /// </summary>
        public static void CalcAverageDispersionOutline(IImageBuffer data, ModalityLut lut, PointF[] points, ref float average, ref float dispersion)
        {
            if (points == null || points.Length == 0)
                return;

            var stat = new Stat();
            using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(data))
            {
                ImageBuffer buffer = scope.Buffer;
                ForOutline(buffer, points, true, (x, y) => stat.Add(Value(buffer, lut, x, y)));
            }
            stat.Result(ref average, ref dispersion);
        }

        /// <summary>
        /// Histogram of the stored pixel values inside the area (as CalcAverageDispersionArea):
        /// bin i counts value offset + i, offset is the smallest value and count the number of
        /// pixels. Callers apply the modality rescale to the bins themselves.
        /// </summary>
        public static uint[] CalcHistogramArea(IImageBuffer data, ModalityLut lut, PointF[] points, ref int offset, ref int count)
        {
            var values = new List<int>();
            if (points != null && points.Length > 0)
                using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(data))
                {
                    ImageBuffer buffer = scope.Buffer;
                    ForArea(buffer, points, (x, y) => values.Add(buffer.GetValue(x, y, ColorComponent.Y)));
                }
            count = values.Count;
            if (values.Count == 0)
                return new uint[0];
            int min = int.MaxValue, max = int.MinValue;
            foreach (int v in values)
            {
                min = System.Math.Min(min, v);
                max = System.Math.Max(max, v);
            }
            offset = min;
            var histogram = new uint[max - min + 1];
            foreach (int v in values)
                histogram[v - min]++;
            return histogram;
        }

        /// <summary>
        /// Values along the polyline of the points at even steps of at most one pixel, through
        /// the modality LUT.
        /// </summary>
        public static float[] CalcDistributionOutline(IImageBuffer data, ModalityLut lut, PointF[] points)
        {
            var values = new List<float>();
            if (points != null && points.Length > 0)
                using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(data))
                {
                    ImageBuffer buffer = scope.Buffer;
                    ForOutline(buffer, points, false, (x, y) => values.Add((float)Value(buffer, lut, x, y)));
                }
            return values.ToArray();
        }

        /// <summary>
        /// Pixels whose centres lie inside the closed polygon or on its border (scan lines).
        /// </summary>
        private static void ForArea(ImageBuffer buffer, PointF[] points, Action<int, int> pixel)
        {
            const float eps = 1e-3f;
            float minY = float.MaxValue, maxY = float.MinValue;
            foreach (PointF p in points)
            {
                minY = System.Math.Min(minY, p.Y);
                maxY = System.Math.Max(maxY, p.Y);
            }

            var crossings = new List<float>();
            int y0 = System.Math.Max(0, (int)System.Math.Ceiling(minY - eps));
            int y1 = System.Math.Min(buffer.Height - 1, (int)System.Math.Floor(maxY + eps));
            for (int y = y0; y <= y1; y++)
            {
                // Rows on the top or bottom border are cut just inside it, so border pixels count.
                float yy = System.Math.Min(System.Math.Max(y, minY + eps), maxY - eps);
                crossings.Clear();
                for (int i = 0; i < points.Length; i++)
                {
                    PointF a = points[i];
                    PointF b = points[(i + 1) % points.Length];
                    if ((a.Y <= yy) != (b.Y <= yy))
                        crossings.Add(a.X + (yy - a.Y) * (b.X - a.X) / (b.Y - a.Y));
                }
                crossings.Sort();
                for (int i = 0; i + 1 < crossings.Count; i += 2)
                {
                    int x0 = System.Math.Max(0, (int)System.Math.Ceiling(crossings[i] - eps));
                    int x1 = System.Math.Min(buffer.Width - 1, (int)System.Math.Floor(crossings[i + 1] + eps));
                    for (int x = x0; x <= x1; x++)
                        pixel(x, y);
                }
            }
        }

        /// <summary>
        /// Pixels along each segment at steps of at most one pixel; with once, a pixel is not
        /// repeated right after itself. Points outside the buffer are skipped.
        /// </summary>
        private static void ForOutline(ImageBuffer buffer, PointF[] points, bool once, Action<int, int> pixel)
        {
            Point last = new Point(int.MinValue, int.MinValue);
            for (int i = 0; i == 0 || i < points.Length - 1; i++)
            {
                PointF a = points[i];
                PointF b = points[System.Math.Min(i + 1, points.Length - 1)];
                int steps = (int)System.Math.Ceiling(System.Math.Max(System.Math.Abs(b.X - a.X), System.Math.Abs(b.Y - a.Y)));
                // Each later segment starts where the one before ended.
                for (int s = i == 0 ? 0 : 1; s <= steps; s++)
                {
                    float t = steps == 0 ? 0f : (float)s / steps;
                    Point p = new Point((int)System.Math.Round(a.X + (b.X - a.X) * t), (int)System.Math.Round(a.Y + (b.Y - a.Y) * t));
                    if ((once && p == last) || p.X < 0 || p.Y < 0 || p.X >= buffer.Width || p.Y >= buffer.Height)
                        continue;
                    last = p;
                    pixel(p.X, p.Y);
                }
            }
        }

        private static double Value(ImageBuffer buffer, ModalityLut lut, int x, int y)
        {
            int v = buffer.GetValue(x, y, ColorComponent.Y);
            if (lut == null)
                return v;
            if (lut.LutType == ModalityLutType.Linear)
                return (double)v * lut.Slope + lut.Intercept;
            return lut[v];
        }

        /// <summary>
        /// Running mean and variance (Welford).
        /// </summary>
        private class Stat
        {
            private int count;
            private double mean;
            private double m2;

            public void Add(double v)
            {
                count++;
                double d = v - mean;
                mean += d / count;
                m2 += d * (v - mean);
            }

            public void Result(ref float average, ref float dispersion)
            {
                if (count == 0)
                    return;
                average = (float)mean;
                dispersion = (float)System.Math.Sqrt(m2 / count);
            }
        }
    }
}
