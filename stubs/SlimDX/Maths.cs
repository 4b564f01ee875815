// Stand-in for SlimDX (not served): Vector3 and Matrix (row vectors, row-major M11..M44, as in
// Direct3D), computed through System.Numerics, which uses the same conventions.
using System.Runtime.InteropServices;
using N = System.Numerics;

namespace SlimDX
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>Transforms the point (w = 1) and divides by the resulting w.</summary>
		public static Vector3 TransformCoordinate(Vector3 coordinate, Matrix transformation)
		{
			N.Matrix4x4 m = transformation;
			var v = N.Vector4.Transform(new N.Vector4(coordinate.X, coordinate.Y, coordinate.Z, 1f), m);
			return new Vector3(v.X / v.W, v.Y / v.W, v.Z / v.W);
		}

		public override string ToString()
		{
			return string.Format("X:{0} Y:{1} Z:{2}", X, Y, Z);
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Matrix
	{
		public float M11, M12, M13, M14;
		public float M21, M22, M23, M24;
		public float M31, M32, M33, M34;
		public float M41, M42, M43, M44;

		public static Matrix Identity
		{
			get { return N.Matrix4x4.Identity; }
		}

		public static Matrix Multiply(Matrix left, Matrix right)
		{
			return N.Matrix4x4.Multiply(left, right);
		}

		/// <summary>Inverts this matrix in place; a singular matrix becomes all NaN.</summary>
		public void Invert()
		{
			N.Matrix4x4 result;
			N.Matrix4x4.Invert(this, out result);
			this = result;
		}

		public static Matrix operator *(Matrix left, Matrix right)
		{
			return Multiply(left, right);
		}

		public static implicit operator N.Matrix4x4(Matrix m)
		{
			return new N.Matrix4x4(m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
				m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44);
		}

		public static implicit operator Matrix(N.Matrix4x4 m)
		{
			return new Matrix
			{
				M11 = m.M11, M12 = m.M12, M13 = m.M13, M14 = m.M14,
				M21 = m.M21, M22 = m.M22, M23 = m.M23, M24 = m.M24,
				M31 = m.M31, M32 = m.M32, M33 = m.M33, M34 = m.M34,
				M41 = m.M41, M42 = m.M42, M43 = m.M43, M44 = m.M44
			};
		}
	}
}
