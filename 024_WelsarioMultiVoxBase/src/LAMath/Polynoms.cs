/*
 * Smooths 2D or 3D point sequences by fitting a least-squares polynomial to each coordinate
 * separately and then sampling those polynomials again. Each Fit variant splits the points into
 * per-coordinate series with ToParametric, passes each series to the MathNet polynomial fit,
 * evaluates the resulting coefficients through PolynomReconstruct, and zips the coordinates back
 * into vectors. The weighted variants pass one shared weight array to every coordinate fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework.MoreLinq;
using MathNet.Numerics;
using MathNet.Numerics.LinearRegression;

namespace Welsario.MultiVox.Base.LAMath
{
	using Math = System.Math;
	public class Polynoms
	{
		/// <summary>
		/// Evaluates a polynomial whose coefficient at index i multiplies x to the power i, which
		/// is the ascending order the MathNet fit returns. For example, coefficients 1, 2, 3 at x =
		/// 2 give 1 + 4 + 12 = 17. Points are produced lazily, and the coefficient sequence is
		/// enumerated again for every x.
		/// </summary>
		public static IEnumerable<Vector2> PolynomReconstruct(IEnumerable<double> polynom_coeffs, IEnumerable<double> xValues)
		{
			foreach (var x in xValues)
			{
				yield return
					new Vector2(x,
					            polynom_coeffs.Select((p, index) => p*Math.Pow(x, index)).Sum()
						);
			}
		}


		public static Vector3[] Fit(IEnumerable<Vector3> source,
		                            int polynomOrder,
		                            DirectRegressionMethod regressionMethod)
		{
			var vectorsX = source.ToParametric(w => w.X).ToArray();
			var vectorsY = source.ToParametric(w => w.Y).ToArray();
			var vectorsZ = source.ToParametric(w => w.Z).ToArray();
			// In each series, an element's X is the abscissa and its Y is the value being fitted,
			// and an order of k yields k + 1 coefficients.
			var px = MathNet.Numerics.Fit.Polynomial(vectorsX.Select(w => w.X).ToArray(), vectorsX.Select(w => w.Y).ToArray(), polynomOrder, regressionMethod);
			var py = MathNet.Numerics.Fit.Polynomial(vectorsY.Select(w => w.X).ToArray(), vectorsY.Select(w => w.Y).ToArray(), polynomOrder, regressionMethod);
			var pz = MathNet.Numerics.Fit.Polynomial(vectorsZ.Select(w => w.X).ToArray(), vectorsZ.Select(w => w.Y).ToArray(), polynomOrder, regressionMethod);


			// All three polynomials are evaluated at the abscissas of vectorsX, so each output
			// point samples every coordinate at the same parameter.
			var xrec = PolynomReconstruct(px, vectorsX.Select(w => w.X)).ToArray();
			var yrec = PolynomReconstruct(py, vectorsX.Select(w => w.X)).ToArray();
			var zrec = PolynomReconstruct(pz, vectorsX.Select(w => w.X)).ToArray();

			// Zip stops at the shortest sequence, so the result holds one vector per reconstructed
			// sample.
			var qq = xrec.Zip(yrec.Zip(zrec, (y, z) => new {y, z}),
			                  (x, y) => new {x, y});
			return qq.Select(q => new Vector3(q.x.Y, q.y.y.Y, q.y.z.Y)).ToArray();
		}

		public static Vector3[] FitWeighted(IEnumerable<Vector3> source, IEnumerable<double> weights, int polynomOrder)
		{
			var vectorsX = source.ToParametric(w => w.X).ToArray();
			var vectorsY = source.ToParametric(w => w.Y).ToArray();
			var vectorsZ = source.ToParametric(w => w.Z).ToArray();
			// The same weights go to each coordinate's fit, so weights needs one entry per sample
			// in every series.
			var ws = weights.ToArray();
			var px = MathNet.Numerics.Fit.PolynomialWeighted(vectorsX.Select(w => w.X).ToArray(), vectorsX.Select(w => w.Y).ToArray(), ws,
			                                polynomOrder);
			var py = MathNet.Numerics.Fit.PolynomialWeighted(vectorsY.Select(w => w.X).ToArray(), vectorsY.Select(w => w.Y).ToArray(), ws,
			                                polynomOrder);
			var pz = MathNet.Numerics.Fit.PolynomialWeighted(vectorsZ.Select(w => w.X).ToArray(), vectorsZ.Select(w => w.Y).ToArray(), ws,
			                                polynomOrder);


			var xrec = PolynomReconstruct(px, vectorsX.Select(w => w.X)).ToArray();
			var yrec = PolynomReconstruct(py, vectorsX.Select(w => w.X)).ToArray();
			var zrec = PolynomReconstruct(pz, vectorsX.Select(w => w.X)).ToArray();

			var qq = xrec.Zip(yrec.Zip(zrec, (y, z) => new {y, z}),
			                  (x, y) => new {x, y});
			return qq.Select(q => new Vector3(q.x.Y, q.y.y.Y, q.y.z.Y)).ToArray();
		}

		public static Vector2[] Fit(IEnumerable<Vector2> source,
		                            int polynomOrder,
		                            DirectRegressionMethod regressionMethod)
		{
			var vectorsX = source.ToParametric(w => w.X).ToArray();
			var vectorsY = source.ToParametric(w => w.Y).ToArray();
			// The steps match the 3D overload but use two coordinates, and the Y polynomial is
			// also evaluated at the abscissas of vectorsX.
			var px = MathNet.Numerics.Fit.Polynomial(vectorsX.Select(w => w.X).ToArray(), vectorsX.Select(w => w.Y).ToArray(), polynomOrder, regressionMethod);
			var p2x = MathNet.Numerics.Fit.Polynomial(vectorsY.Select(w => w.X).ToArray(), vectorsY.Select(w => w.Y).ToArray(), polynomOrder, regressionMethod);

			var xrec = PolynomReconstruct(px, vectorsX.Select(w => w.X)).ToArray();
			var yrec = PolynomReconstruct(p2x, vectorsX.Select(w => w.X)).ToArray();

			var p = xrec.Zip(yrec, (x, y) => new Vector2(x.Y, y.Y));
			return p.ToArray();
		}

		public static Vector2[] FitWeighted(IEnumerable<Vector2> source, IEnumerable<double> weights, int polynomOrder)
		{
			var vectorsX = source.ToParametric(w => w.X).ToArray();
			var vectorsY = source.ToParametric(w => w.Y).ToArray();
			var ws = weights.ToArray();
			// One weight array is shared by both coordinate fits.
			var px = MathNet.Numerics.Fit.PolynomialWeighted(vectorsX.Select(w => w.X).ToArray(), vectorsX.Select(w => w.Y).ToArray(), ws,
			                                polynomOrder);
			var p2x = MathNet.Numerics.Fit.PolynomialWeighted(vectorsY.Select(w => w.X).ToArray(), vectorsY.Select(w => w.Y).ToArray(), ws,
			                                 polynomOrder);

			var xrec = PolynomReconstruct(px, vectorsX.Select(w => w.X)).ToArray();
			var yrec = PolynomReconstruct(p2x, vectorsX.Select(w => w.X)).ToArray();

			var p = xrec.Zip(yrec, (x, y) => new Vector2(x.Y, y.Y));
			return p.ToArray();
		}
	}
}
