/*
 * Builds a 4x4 transform from three rotation angles plus a translation, and splits such a matrix
 * back into angles and translation. EulerRotateMatrix fills the rotation terms and then transposes
 * them, and DecomposeEuler transposes its input first, so both methods read the same layout.
 */
using System;

namespace Welsario.MultiVox.Base.LAMath
{
	using Math = System.Math;
	public static class Euler
	{
		public static Matrix4x4 EulerBuild(double alpha, double beta, double gamma, Vector3 translate)
		{
			// The product is rotation times translation, and swapping the factors would give a
			// different matrix because matrix products don't commute.
			return EulerRotateMatrix(alpha, beta, gamma)*Matrix4x4.Translate(translate);
		}

		public static Matrix4x4 EulerRotateMatrix(double alpha, double beta, double gamma)
		{
			var ca = Math.Cos(alpha);
			var cb = Math.Cos(beta);
			var cc = Math.Cos(gamma);

			var sa = Math.Sin(alpha);
			var sb = Math.Sin(beta);
			var sc = Math.Sin(gamma);

			var m11 = cb*cc;
			var m12 = cb*sc;
			var m13 = -sb;

			var m21 = sa*sb*cc - ca*sc;
			var m22 = sa*sb*sc + ca*cc;
			var m23 = sa*cb;

			var m31 = ca*sb*cc + sa*sc;
			var m32 = ca*sb*sc - sa*cc;
			var m33 = ca*cb;
			return (new Matrix4x4(
				m11, m12, m13, m21, m22, m23, m31, m32, m33,
				0, 0, 0)
			       ).Transpose();
		}

		public static void DecomposeEuler(Matrix4x4 m,
		                                  out double alpha,
		                                  out double beta,
		                                  out double gamma,
		                                  out Vector3 translate)
		{
			m = m.Transpose();

			alpha = Math.Atan2(m.M23, m.M33);
			var c2 = Math.Sqrt(m.M11*m.M11 + m.M12*m.M12);
			// The second atan2 argument is never negative, so beta always lands in [-pi/2, pi/2].
			beta = Math.Atan2(-m.M13, c2);
			var s1 = Math.Sin(alpha);
			var c1 = Math.Cos(alpha);
			// Expanding the terms above, the two arguments reduce to sin(gamma) and cos(gamma)
			// because sin squared plus cos squared of alpha is one.
			gamma = Math.Atan2(s1*m.M31 - c1*m.M21, c1*m.M22 - s1*m.M32);
			translate = new Vector3(m.M14, m.M24, m.M34);
		}
	}
}
