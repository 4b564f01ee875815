using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welsario.Imaging
{
	/// <summary>
	/// Whether a new transform is applied before (Prepend) or after (Append) the existing one.
	/// </summary>
	public enum Order
	{
		Prepend = 0,
		Append = 1
	}

	/// <summary>
	/// Affine 2D transform, elements m11, m12, m21, m22, dx, dy as in System.Drawing.Drawing2D.Matrix:
	/// a point (x, y) maps to (x*m11 + y*m21 + dx, x*m12 + y*m22 + dy). Operations default to Prepend.
	/// Computed in managed code, so it needs no GDI+ handle.
	/// </summary>
	[Serializable]
	public class Matrix2D : IDisposable, ICloneable
	{
		private double m11, m12, m21, m22, dx, dy;

		public Matrix2D()
			: this(1, 0, 0, 1, 0, 0)
		{
		}

		public Matrix2D(float m11, float m12, float m21, float m22, float dx, float dy)
		{
			Set(m11, m12, m21, m22, dx, dy);
		}

		private void Set(double a, double b, double c, double d, double e, double f)
		{
			// Kept at float precision, as the elements are read and stored.
			m11 = (float)a; m12 = (float)b; m21 = (float)c; m22 = (float)d; dx = (float)e; dy = (float)f;
		}

		public float[] Elements
		{
			get { return new float[] { (float)m11, (float)m12, (float)m21, (float)m22, (float)dx, (float)dy }; }
		}

		public bool IsIdentity
		{
			get { return m11 == 1 && m12 == 0 && m21 == 0 && m22 == 1 && dx == 0 && dy == 0; }
		}

		/// <summary>
		/// Prepend: this = matrix * this (matrix acts first); Append: this = this * matrix.
		/// </summary>
		public void Multiply(Matrix2D matrix)
		{
			Multiply(matrix, Order.Prepend);
		}

		public void Multiply(Matrix2D matrix, Order order)
		{
			if (order == Order.Prepend)
				MultiplyCore(matrix.m11, matrix.m12, matrix.m21, matrix.m22, matrix.dx, matrix.dy, m11, m12, m21, m22, dx, dy);
			else
				MultiplyCore(m11, m12, m21, m22, dx, dy, matrix.m11, matrix.m12, matrix.m21, matrix.m22, matrix.dx, matrix.dy);
		}

		// this = A * B, row-vector convention (A acts first).
		private void MultiplyCore(double a11, double a12, double a21, double a22, double ax, double ay,
			double b11, double b12, double b21, double b22, double bx, double by)
		{
			Set(a11 * b11 + a12 * b21, a11 * b12 + a12 * b22,
				a21 * b11 + a22 * b21, a21 * b12 + a22 * b22,
				ax * b11 + ay * b21 + bx, ax * b12 + ay * b22 + by);
		}

		public void Translate(float offsetX, float offsetY)
		{
			Translate(offsetX, offsetY, Order.Prepend);
		}

		public void Translate(float offsetX, float offsetY, Order order)
		{
			Multiply(new Matrix2D(1, 0, 0, 1, offsetX, offsetY), order);
		}

		public void Scale(float scaleX, float scaleY)
		{
			Scale(scaleX, scaleY, Order.Prepend);
		}

		public void Scale(float scaleX, float scaleY, Order order)
		{
			Multiply(new Matrix2D(scaleX, 0, 0, scaleY, 0, 0), order);
		}

		/// <summary>
		/// Rotation by an angle in degrees, clockwise on a y-down screen.
		/// </summary>
		public void Rotate(float angle)
		{
			Rotate(angle, Order.Prepend);
		}

		public void Rotate(float angle, Order order)
		{
			double r = angle * Math.PI / 180.0;
			Matrix2D rot = new Matrix2D();
			rot.Set(Math.Cos(r), Math.Sin(r), -Math.Sin(r), Math.Cos(r), 0, 0);
			Multiply(rot, order);
		}

		/// <summary>
		/// Replaces the matrix by its inverse; a singular matrix throws ArgumentException.
		/// </summary>
		public void Invert()
		{
			double det = m11 * m22 - m12 * m21;
			if (det == 0 || double.IsNaN(det) || double.IsInfinity(det))
				throw new ArgumentException("Matrix is not invertible.");
			Set(m22 / det, -m12 / det, -m21 / det, m11 / det,
				(m21 * dy - m22 * dx) / det, (m12 * dx - m11 * dy) / det);
		}

		public PointF TransformPoint(PointF point)
		{
			return new PointF((float)(point.X * m11 + point.Y * m21 + dx), (float)(point.X * m12 + point.Y * m22 + dy));
		}

		/// <summary>
		/// Like TransformPoint without the translation.
		/// </summary>
		public PointF TransformVector(PointF vector)
		{
			return new PointF((float)(vector.X * m11 + vector.Y * m21), (float)(vector.X * m12 + vector.Y * m22));
		}

		public void TransformPoints(PointF[] points)
		{
			for (int i = 0; i < points.Length; i++)
				points[i] = TransformPoint(points[i]);
		}

		public void TransformPoints(Point[] points)
		{
			for (int i = 0; i < points.Length; i++)
			{
				PointF p = TransformPoint(points[i]);
				points[i] = new Point((int)Math.Round(p.X), (int)Math.Round(p.Y));
			}
		}

		public void TransformVectors(PointF[] vectors)
		{
			for (int i = 0; i < vectors.Length; i++)
				vectors[i] = TransformVector(vectors[i]);
		}

		/// <summary>
		/// A new GDI+ matrix with the same elements; the caller disposes it.
		/// </summary>
		public Matrix QueryMatrix()
		{
			float[] e = Elements;
			return new Matrix(e[0], e[1], e[2], e[3], e[4], e[5]);
		}

		public Matrix2D Clone()
		{
			Matrix2D m = new Matrix2D();
			m.Set(m11, m12, m21, m22, dx, dy);
			return m;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public override bool Equals(object obj)
		{
			Matrix2D m = obj as Matrix2D;
			return m != null && m.m11 == m11 && m.m12 == m12 && m.m21 == m21 && m.m22 == m22 && m.dx == dx && m.dy == dy;
		}

		public override int GetHashCode()
		{
			return m11.GetHashCode() ^ m12.GetHashCode() * 3 ^ m21.GetHashCode() * 5 ^ m22.GetHashCode() * 7 ^ dx.GetHashCode() * 11 ^ dy.GetHashCode() * 13;
		}

		public void Dispose()
		{
		}
	}
}
