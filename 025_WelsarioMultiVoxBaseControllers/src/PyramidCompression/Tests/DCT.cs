/*
 * Computes a one-dimensional discrete cosine transform and its inverse by direct O(N²) summation.
 * The weight is sqrt(1/N) for u = 0 and sqrt(2/N) otherwise. The forward pass multiplies by 0.5 ×
 * 4 = 2 and the inverse by 0.5, so the factors cancel. Running CompressDCT and then InverseDCT
 * reproduces the input up to rounding. An empty array yields an empty result.
 */
using Welsario.Framework.MoreLinq;
using NUnit.Framework;
using System;
using System.Linq;

namespace Welsario.MultiVox.BaseControllers.PyramidCompression.Tests
{
	using Math = System.Math;
    class DCT
    {
        public double[] CompressDCT(double[] arr)
        {
            var N = arr.Length;

            double pi = 3.14159265358979323846264;

            var _s1divN = Math.Sqrt(1.0 / N);
            var _s2divN = Math.Sqrt(2.0 / N);

            Func<int, double> cu = u => u == 0 ? _s1divN : _s2divN;

            Func<int, double> su = u => 0.5 * cu(u) * Enumerable.Range(0, N).Select(i => arr[i] * cos((2 * i + 1) * u * pi / (2 * N))).Sum();

            // The 4.0 here times the 0.5 in su gives an overall factor of 2, which the inverse's
            // 0.5 undoes.
            return Enumerable.Range(0, N).Select(u => 4.0 * su(u)).ToArray();
        }

        public double[] InverseDCT(double[] arr)
        {
            var N = arr.Length;

            double pi = 3.14159265358979323846264;

            var _s1divN = Math.Sqrt(1.0 / N);
            var _s2divN = Math.Sqrt(2.0 / N);

            Func<int, double> cu = u => u == 0 ? _s1divN : _s2divN;

            // Each output sample sums every weighted coefficient, so the whole inverse also costs
            // N² cosine evaluations.
            Func<int, double> si = i => 0.5 * Enumerable.Range(0, N).Select(u => cu(u) * arr[u] * cos((2 * i + 1) * u * pi / (2 * N))).Sum();

            return Enumerable.Range(0, N).Select(i => si(i)).ToArray();
        }

        readonly Func<double, double> cos = x => Math.Cos(x);
    }
}
