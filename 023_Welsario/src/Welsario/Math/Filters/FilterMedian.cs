using System;
using Welsario.Imaging;

namespace Welsario.Math.Filters
{
    /// <summary>
    /// Holds no state; only the static median filter.
    /// </summary>
    public class FilterMedian
    {
        /// <summary>
        /// Each sample becomes the median of the kernelSize x kernelSize window around it (edge
        /// pixels repeated); colour components are filtered apart.
        /// </summary>
        public static void FilterImage(ImageBuffer source, ImageBuffer dest, int kernelSize)
        {
            FilterPlanes.CheckPair(source, dest);
            int width = source.Width, height = source.Height, r = System.Math.Max(kernelSize, 1) / 2;
            float[][] planes = FilterPlanes.Read(source);
            float[] window = new float[(2 * r + 1) * (2 * r + 1)];
            for (int c = 0; c < planes.Length; c++)
            {
                if (FilterPlanes.IsAlpha(source.Format, c))
                    continue;
                float[] p = planes[c], result = new float[p.Length];
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        int n = 0;
                        for (int j = -r; j <= r; j++)
                            for (int i = -r; i <= r; i++)
                                window[n++] = p[System.Math.Min(System.Math.Max(y + j, 0), height - 1) * width + System.Math.Min(System.Math.Max(x + i, 0), width - 1)];
                        Array.Sort(window);
                        result[y * width + x] = window[n / 2];
                    }
                planes[c] = result;
            }
            FilterPlanes.Write(planes, dest);
        }
    }
}
