using System;
using System.Runtime.InteropServices;

namespace Welsario.Imaging
{
	// Members the former native half of ImageBuffer held: pitch rule, row copy, pointer scope and
	// the n-times reduction filters.
	public partial class ImageBuffer
	{
		/// <summary>
		/// Rows are packed: the pitch is width times bytes per pixel.
		/// </summary>
		public static int CalcPitch(int width, int height, PixelFormat format)
		{
			return width * format.BytesPerPixel;
		}

		/// <summary>
		/// Copies the pixels row by row; both buffers must have the same size and bytes per pixel.
		/// </summary>
		public static unsafe void Copy(IImageBuffer source, IImageBuffer dest)
		{
			if (source.Size != dest.Size)
				throw new ArgumentException("source.Size != dest.Size");
			if (source.Format.BytesPerPixel != dest.Format.BytesPerPixel)
				throw new ArgumentException("source.Format.BytesPerPixel != dest.Format.BytesPerPixel");
			int rowBytes = source.Width * source.Format.BytesPerPixel;
			byte* src = (byte*)source.Pointer.ToPointer();
			byte* dst = (byte*)dest.Pointer.ToPointer();
			for (int row = 0; row < source.Height; row++)
				Buffer.MemoryCopy(src + (long)row * source.Pitch, dst + (long)row * dest.Pitch, rowBytes, rowBytes);
		}

		private class PtrScope : IImageBufferPointerScope
		{
			private IntPtr m_Pointer;

			public PtrScope(IntPtr pointer)
			{
				m_Pointer = pointer;
			}

			public void Dispose()
			{
				m_Pointer = IntPtr.Zero;
			}
		}

		// Each destination pixel is the mean of an n x n block of source pixels, per component.
		private static unsafe void FilterBlocks(byte* src, int width, int height, int pitch, byte* dest, int destPitch, int n, int components, int kind)
		{
			int dw = width / n, dh = height / n, area = n * n;
			for (int y = 0; y < dh; y++)
				for (int x = 0; x < dw; x++)
					for (int c = 0; c < components; c++)
					{
						long sum = 0;
						for (int j = 0; j < n; j++)
						{
							byte* row = src + (long)(y * n + j) * pitch;
							for (int i = 0; i < n; i++)
							{
								int idx = (x * n + i) * components + c;
								sum += kind == 0 ? row[idx] : kind == 1 ? ((short*)row)[idx] : ((ushort*)row)[idx];
							}
						}
						int idxDest = x * components + c;
						byte* drow = dest + (long)y * destPitch;
						if (kind == 0) drow[idxDest] = (byte)(sum / area);
						else if (kind == 1) ((short*)drow)[idxDest] = (short)(sum / area);
						else ((ushort*)drow)[idxDest] = (ushort)(sum / area);
					}
		}

		private static unsafe void FilterToSmallerImage_Y(byte* src, int width, int height, int pitch, byte* dest, int destPitch, int n)
		{
			FilterBlocks(src, width, height, pitch, dest, destPitch, n, 1, 0);
		}

		private static unsafe void FilterToSmallerImage_Y2(byte* src, int width, int height, int pitch, byte* dest, int destPitch, int n)
		{
			FilterBlocks(src, width, height, pitch, dest, destPitch, n, 1, 2);
		}

		private static unsafe void FilterToSmallerImage_sY2(byte* src, int width, int height, int pitch, byte* dest, int destPitch, int n)
		{
			FilterBlocks(src, width, height, pitch, dest, destPitch, n, 1, 1);
		}

		private static unsafe void FilterToSmallerImage_BGRA(byte* src, int width, int height, int pitch, byte* dest, int destPitch, int n)
		{
			FilterBlocks(src, width, height, pitch, dest, destPitch, n, 4, 0);
		}

		private static unsafe void FilterToSmallerImage_BGR(byte* src, int width, int height, int pitch, byte* dest, int destPitch, int n)
		{
			FilterBlocks(src, width, height, pitch, dest, destPitch, n, 3, 0);
		}
	}
}
