using System;
using Welsario.Framework;
using Welsario.Imaging;

namespace Welsario.Math.MV3DMath
{
    /// <summary>
    /// Joins two overlapping frames, a top one and a bottom one below it (e.g. two parts of a long
    /// leg or spine): finds the shift (x, y, in top pixels) and rotation alpha (degrees) of the
    /// bottom frame for which the overlap differs least, and blends the top frame over the join.
    /// </summary>
    public class MergeImagesProcessor
    {
        private readonly float[] top, bottom;
        private readonly int topWidth, topHeight, bottomWidth, bottomHeight;
        private readonly double[] alphaRange, xRange, yRange;
        private readonly int stride;
        private readonly IProgress progress;

        /// <summary>
        /// The ranges are {min, max}; quality 1 (fast) to 4 (fine) sets how densely the overlap is
        /// sampled.
        /// </summary>
        public MergeImagesProcessor(ImageBuffer top, ImageBuffer bottom, double[] alphaRange, double[] xShiftRange, double[] yShiftRange, int quality, IProgress progress)
        {
            this.top = ImageSubtract.GrayPlane(top);
            this.bottom = ImageSubtract.GrayPlane(bottom);
            topWidth = top.Width; topHeight = top.Height;
            bottomWidth = bottom.Width; bottomHeight = bottom.Height;
            this.alphaRange = alphaRange;
            xRange = xShiftRange;
            yRange = yShiftRange;
            stride = System.Math.Max(1, System.Math.Min(topWidth, topHeight) / (32 * System.Math.Max(quality, 1)));
            this.progress = progress;
        }

        /// <summary>
        /// Mean absolute difference over the overlap between the top frame and the bottom frame
        /// placed by the shift and rotation (a MergeImagesFunctionDelegate); MaxValue without
        /// overlap.
        /// </summary>
        public double Difference(double x_shift, double y_shift, double alpha)
        {
            double r = alpha * System.Math.PI / 180, cos = System.Math.Cos(r), sin = System.Math.Sin(r);
            double sum = 0;
            int count = 0;
            for (int y = System.Math.Max(0, (int)y_shift); y < topHeight; y += stride)
                for (int x = 0; x < topWidth; x += stride)
                {
                    double u = x - x_shift, v = y - y_shift;
                    int bx = (int)System.Math.Round(u * cos + v * sin), by = (int)System.Math.Round(-u * sin + v * cos);
                    if (bx < 0 || by < 0 || bx >= bottomWidth || by >= bottomHeight)
                        continue;
                    sum += System.Math.Abs(top[y * topWidth + x] - bottom[by * bottomWidth + bx]);
                    count++;
                }
            return count < 16 ? double.MaxValue : sum / count;
        }

        /// <summary>
        /// Matrix mapping bottom frame pixels to the joined image (top frame pixels): a grid search
        /// over the shift ranges, then steps halved around the best point, rotation included.
        /// </summary>
        public Matrix2D GetResiultMatrix()
        {
            const int grid = 16;
            double sx = (xRange[1] - xRange[0]) / grid, sy = (yRange[1] - yRange[0]) / grid, sa = (alphaRange[1] - alphaRange[0]) / 4;
            double bestX = 0, bestY = yRange[0], bestA = 0, best = double.MaxValue;
            if (progress != null)
            {
                progress.Minimum = 0;
                progress.Maximum = grid + 1 + 8;
                progress.Value = 0;
            }
            for (int j = 0; j <= grid; j++)
            {
                for (int i = 0; i <= grid; i++)
                {
                    double d = Difference(xRange[0] + i * sx, yRange[0] + j * sy, 0);
                    if (d < best) { best = d; bestX = xRange[0] + i * sx; bestY = yRange[0] + j * sy; }
                }
                Step();
            }
            for (int level = 0; level < 8 && (sx > 0.25 || sy > 0.25); level++, sx /= 2, sy /= 2, sa /= 2)
            {
                double cx = bestX, cy = bestY, ca = bestA;
                for (int a = -1; a <= 1; a++)
                    for (int j = -1; j <= 1; j++)
                        for (int i = -1; i <= 1; i++)
                        {
                            double x = Clamp(cx + i * sx, xRange), y = Clamp(cy + j * sy, yRange), al = Clamp(ca + a * sa, alphaRange);
                            double d = Difference(x, y, al);
                            if (d < best) { best = d; bestX = x; bestY = y; bestA = al; }
                        }
                Step();
            }
            Matrix2D m = new Matrix2D();
            m.Rotate((float)bestA);
            m.Translate((float)bestX, (float)bestY, Order.Append);
            return m;
        }

        private void Step()
        {
            if (progress == null)
                return;
            if (progress.Cancel)
                throw new CancelException();
            progress.Increment(1);
        }

        private static double Clamp(double v, double[] range)
        {
            return v < range[0] ? range[0] : v > range[1] ? range[1] : v;
        }

        /// <summary>
        /// Writes the top frame (source) into the joined image dest, whose rows from
        /// firstImageStart on already hold the bottom frame: above that row the top frame is
        /// copied, over the rest of its height it fades linearly into the bottom frame.
        /// </summary>
        public static void InterpolateResultImage(ImageBuffer source, ImageBuffer dest, int firstImageStart)
        {
            if (source.Format != dest.Format)
                throw new ArgumentException("Format must be equal");
            float[][] src = Filters.FilterPlanes.Read(source);
            float[][] dst = Filters.FilterPlanes.Read(dest);
            int width = System.Math.Min(source.Width, dest.Width), height = System.Math.Min(source.Height, dest.Height);
            int start = System.Math.Max(0, firstImageStart);
            for (int y = 0; y < height; y++)
            {
                float t = y < start || start >= source.Height ? 0 : (float)(y - start) / (source.Height - start);
                for (int x = 0; x < width; x++)
                    for (int c = 0; c < src.Length; c++)
                        dst[c][y * dest.Width + x] = src[c][y * source.Width + x] * (1 - t) + dst[c][y * dest.Width + x] * t;
            }
            Filters.FilterPlanes.Write(dst, dest);
        }
    }
}
