using System;

namespace Welsario.MultiVox.Base.LAMatrix
{
	/// <summary>
	/// Dense double matrix held by the native library. Sizes are given as columns, then rows, so
	/// new Matrix(1, n) is a column of n values; data is row by row.
	/// </summary>
	public class Matrix : IDisposable
	{
		private IntPtr handle;
		private readonly int columns;
		private readonly int rows;

		public Matrix(int columns, int rows) : this(columns, rows, new double[columns * rows])
		{
		}

		public Matrix(int columns, int rows, double[] data)
		{
			this.columns = columns;
			this.rows = rows;
			handle = UnsafeNativeMethods.Matrix_Load_D(rows, columns, data);
		}

		public void Load(double[] data)
		{
			UnsafeNativeMethods.Matrix_Load_Data_D(handle, data);
		}

		public void Store(double[] data)
		{
			UnsafeNativeMethods.Matrix_GetData(handle, data);
		}

		/// <summary>
		/// A new matrix holding the inverse; a singular matrix gives NaN values.
		/// </summary>
		public Matrix Invert()
		{
			var result = new Matrix(rows, columns);
			UnsafeNativeMethods.Matrix_Invert(handle, result.handle);
			return result;
		}

		/// <summary>
		/// c = a * b; c must be made with the product's size.
		/// </summary>
		public static void Multiply(Matrix a, Matrix b, Matrix c)
		{
			if (a.columns != b.rows || c.rows != a.rows || c.columns != b.columns)
				throw new ArgumentException("Matrix sizes do not match");
			UnsafeNativeMethods.Matrix_Multiply(a.handle, b.handle, c.handle);
		}

		public void Dispose()
		{
			if (handle != IntPtr.Zero)
			{
				UnsafeNativeMethods.Matrix_Close(handle);
				handle = IntPtr.Zero;
			}
		}
	}
}
