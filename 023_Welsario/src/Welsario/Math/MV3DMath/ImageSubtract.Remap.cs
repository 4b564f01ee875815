using System;
using Welsario.Imaging;
using Welsario.Math.Filters;

namespace Welsario.Math.MV3DMath
{
    public partial class ImageSubtract
    {
        /// <summary>
        /// dest(x, y) = source(mapX(x, y), mapY(x, y)): the YF maps hold source coordinates per
        /// destination pixel. With interpolate the four nearest source pixels are weighted
        /// (bilinear), else the nearest one is taken. Pixels mapped outside the source keep their
        /// value in dest.
        /// </summary>
        public static void RemapImage(ImageBuffer source, ImageBuffer dest, ImageBuffer mapX, ImageBuffer mapY, bool interpolate)
        {
            if (source.Format != dest.Format)
                throw new ArgumentException("Format must be equal");
            if (mapX.Size != dest.Size || mapY.Size != dest.Size)
                throw new ArgumentException("Size must be equal");
            if (mapX.Format != PixelFormat.YF || mapY.Format != PixelFormat.YF)
                throw new ArgumentException("Format must be YF");
            float[][] src = FilterPlanes.Read(source);
            float[][] dst = FilterPlanes.Read(dest);
            float[] mx = FilterPlanes.Read(mapX)[0], my = FilterPlanes.Read(mapY)[0];
            int sw = source.Width, sh = source.Height;
            for (int i = 0; i < mx.Length; i++)
            {
                float x = mx[i], y = my[i];
                if (!(x >= 0 && y >= 0 && x <= sw - 1 && y <= sh - 1))
                    continue;
                for (int c = 0; c < src.Length; c++)
                {
                    float[] p = src[c];
                    if (!interpolate)
                    {
                        dst[c][i] = p[(int)(y + 0.5f) * sw + (int)(x + 0.5f)];
                        continue;
                    }
                    int x0 = (int)x, y0 = (int)y;
                    int x1 = System.Math.Min(x0 + 1, sw - 1), y1 = System.Math.Min(y0 + 1, sh - 1);
                    float fx = x - x0, fy = y - y0;
                    float top = p[y0 * sw + x0] * (1 - fx) + p[y0 * sw + x1] * fx;
                    float bottom = p[y1 * sw + x0] * (1 - fx) + p[y1 * sw + x1] * fx;
                    dst[c][i] = top * (1 - fy) + bottom * fy;
                }
            }
            FilterPlanes.Write(dst, dest);
        }

        /// <summary>
        /// result[x] = mean of column x over all rows (colour pixels as the mean of B, G and R);
        /// result holds at least Width values.
        /// </summary>
        public static void MeanByColums(ImageBuffer source, float[] result)
        {
            float[] gray = GrayPlane(source);
            int width = source.Width, height = source.Height;
            for (int x = 0; x < width; x++)
            {
                double sum = 0;
                for (int y = 0; y < height; y++)
                    sum += gray[y * width + x];
                result[x] = (float)(sum / height);
            }
        }

        /// <summary>
        /// result[y] = mean of row y over all columns (colour pixels as the mean of B, G and R):
        /// the image collapsed to one column; result holds at least Height values.
        /// </summary>
        public static void CalcColumnByRowAverage(ImageBuffer source, float[] result)
        {
            float[] gray = GrayPlane(source);
            int width = source.Width, height = source.Height;
            for (int y = 0; y < height; y++)
            {
                double sum = 0;
                for (int x = 0; x < width; x++)
                    sum += gray[y * width + x];
                result[y] = (float)(sum / width);
            }
        }

        internal static float[] GrayPlane(ImageBuffer source)
        {
            float[][] planes = FilterPlanes.Read(source);
            if (planes.Length == 1)
                return planes[0];
            float[] gray = new float[planes[0].Length];
            for (int i = 0; i < gray.Length; i++)
                gray[i] = (planes[0][i] + planes[1][i] + planes[2][i]) / 3;
            return gray;
        }
    }
}
