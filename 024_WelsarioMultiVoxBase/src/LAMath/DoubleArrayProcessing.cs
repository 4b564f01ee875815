/*
 * Rescales and smooths one-dimensional double arrays. Each method returns a new array and leaves
 * its input unchanged.
 */
using System;
using System.Linq;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    public static class DoubleArrayProcessing
    {
        /// <summary>
        /// Maps the values linearly onto [0, 1]; for example, [2, 4, 6] becomes [0, 0.5, 1]. A
        /// constant array becomes all zeros because the factor falls back to 1, and an empty array
        /// throws from Max.
        /// </summary>
        public static double[] Normalize(this double[] array)
        {
            var result = new double[array.Length];

            double max = array.Max();
            double min = array.Min();
            double factor = max == min ? 1 : 1/(max - min);

            for (int i = 0; i < array.Length; ++i)
            {
                result[i] = (array[i] - min)*factor;
            }

            return result;
        }

        /// <summary>
        /// Gaussian blur with weights exp(-(k/radius)^2) for offsets k from -dr to dr, where dr is
        /// the truncated radius plus one, so radius 1.5 gives 5 taps. The weights are divided by
        /// their sum, so a constant array stays constant. Positions outside the array reuse the
        /// first or last value, and radius must be nonzero.
        /// </summary>
        public static double[] Smooth(this double[] array, double radius)
        {
            int n = array.Length;
            int dr = (int)radius + 1;
            int ffsize = dr*2 + 1;

            var filter = new double[ffsize];
            double filterNorm = 0;

            for (int i = 0; i < ffsize; ++i)
            {
                double power = (i - dr)/radius;
                filter[i] = System.Math.Exp(-1*power*power);
                filterNorm += filter[i];
            }

            for (int i = 0; i < ffsize; ++i)
            {
                filter[i] /= filterNorm;
            }

            var filteredArray = new double[n];
            for (int i = 0; i < n; ++i)
            {
                filteredArray[i] = 0;
                for (int j = -dr; j <= dr; j++)
                {
                    if (i + j >= 0 && i + j < n)
                        filteredArray[i] += array[i + j]*filter[j + dr];
                    else if (i + j < 0)
                    {
                        filteredArray[i] += array[0]*filter[j + dr];
                    }
                    else
                    {
                        filteredArray[i] += array[n - 1]*filter[j + dr];
                    }
                }
            }

            return filteredArray;
        }
    }
}
