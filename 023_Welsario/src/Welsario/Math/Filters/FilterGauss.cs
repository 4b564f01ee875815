/*
 * Blurs every non-alpha channel of an image with a separable binomial kernel and writes the result
 * to a second buffer. Each plane is read as floats, blurred horizontally into a temporary array,
 * then vertically back into the same plane.
 */
using System;
using System.Drawing.Imaging;
using Welsario.Imaging;

namespace Welsario.Math.Filters
{
    public class FilterGauss
    {
        public FilterGauss()
        {
        }

        /// <summary>
        /// Gaussian (binomial) smoothing with a kernelSize x kernelSize mask, e.g. 3 gives
        /// [1 2 1]/4 along each axis and 5 gives [1 4 6 4 1]/16; edge pixels are repeated. An even
        /// size is taken as the next odd one.
        /// </summary>
        public static void FilterImage(ImageBuffer source, ImageBuffer dest, int kernelSize)
        {
            FilterPlanes.CheckPair(source, dest);
            // OR-ing with 1 rounds an even size up to the next odd one, so 4 becomes 5; anything
            // below 1 becomes 1, which gives the kernel [1] and no smoothing.
            int size = System.Math.Max(kernelSize, 1) | 1;
            float[] kernel = new float[size];
            kernel[0] = 1;
            // Builds a row of Pascal's triangle in place. Walking i downward means each addition
            // still sees the previous row's value, so size 5 yields 1 4 6 4 1.
            for (int n = 1; n < size; n++)
                for (int i = n; i > 0; i--)
                    kernel[i] += kernel[i - 1];
            // Row n of the triangle sums to 2^n, so this division makes the weights total 1. For
            // size 5 the sum is 16.
            float sum = (float)System.Math.Pow(2, size - 1);
            for (int i = 0; i < size; i++)
                kernel[i] /= sum;

            int width = source.Width, height = source.Height, r = size / 2;
            float[][] planes = FilterPlanes.Read(source);
            for (int c = 0; c < planes.Length; c++)
            {
                // Alpha planes are skipped, so they are written out unchanged.
                if (FilterPlanes.IsAlpha(source.Format, c))
                    continue;
                float[] p = planes[c], t = new float[p.Length];
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        float v = 0;
                        for (int i = -r; i <= r; i++)
                            v += kernel[i + r] * p[y * width + System.Math.Min(System.Math.Max(x + i, 0), width - 1)];
                        t[y * width + x] = v;
                    }
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        float v = 0;
                        for (int i = -r; i <= r; i++)
                            v += kernel[i + r] * t[System.Math.Min(System.Math.Max(y + i, 0), height - 1) * width + x];
                        // Overwriting p is safe because this pass reads only t.
                        p[y * width + x] = v;
                    }
            }
            FilterPlanes.Write(planes, dest);
        }
    }
}
