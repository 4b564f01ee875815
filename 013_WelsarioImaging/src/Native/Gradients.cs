using System;

namespace Welsario.Imaging.Native
{
	/// <summary>
	/// Image gradients in YF buffers, and the VecYF layout (a YF buffer twice as wide holding an
	/// x, y pair per pixel) used by the gradient vector flow.
	/// </summary>
	public static class Gradients
	{
		/// <summary>
		/// Central differences of an sY2 or YF source (one-sided at the borders) into the YF
		/// buffers gradX and gradY.
		/// </summary>
		public static void BuildGradients(ImageBuffer source, ImageBuffer gradX, ImageBuffer gradY)
		{
			CheckYF(source.Size, gradX, gradY);
			if (source.Format == PixelFormat.sY2)
				UnsafeNativeMethods.ImageBuffer_Gradients_sY2(source.ToNative(), gradX.ToNative(), gradY.ToNative());
			else if (source.Format == PixelFormat.YF)
				UnsafeNativeMethods.ImageBuffer_Gradients_YF(source.ToNative(), gradX.ToNative(), gradY.ToNative());
			else
				throw new ArgumentException("Format not supported:" + source.Format);
		}

		public static void PackTo_VecYF(ImageBuffer dest, ImageBuffer gradX, ImageBuffer gradY)
		{
			CheckVec(dest, gradX, gradY);
			UnsafeNativeMethods.ImageBuffer_YFXY_PackTo_VecYF(dest.ToNative(), gradX.ToNative(), gradY.ToNative());
		}

		public static void UnpackTo_YFXY(ImageBuffer source, ImageBuffer gradX, ImageBuffer gradY)
		{
			CheckVec(source, gradX, gradY);
			UnsafeNativeMethods.ImageBuffer_VecYF_UnpackTo_YFXY(source.ToNative(), gradX.ToNative(), gradY.ToNative());
		}

		/// <summary>
		/// dest = sqrt(gradX^2 + gradY^2), all YF.
		/// </summary>
		public static void Magnitude_YF(ImageBuffer dest, ImageBuffer gradX, ImageBuffer gradY)
		{
			CheckYF(dest.Size, gradX, gradY);
			if (dest.Format != PixelFormat.YF)
				throw new ArgumentException("Format must be YF");
			UnsafeNativeMethods.ImageBuffer_Gradients_Magnitude_YF(dest.ToNative(), gradX.ToNative(), gradY.ToNative());
		}

		private static void CheckVec(ImageBuffer vec, ImageBuffer gradX, ImageBuffer gradY)
		{
			if (vec.Format != PixelFormat.YF)
				throw new ArgumentException("Format must be YF");
			CheckYF(new System.Drawing.Size(vec.Width / 2, vec.Height), gradX, gradY);
		}

		private static void CheckYF(System.Drawing.Size size, ImageBuffer gradX, ImageBuffer gradY)
		{
			if (gradX.Size != size || gradY.Size != size)
				throw new ArgumentException("Size must be equal");
			if (gradX.Format != PixelFormat.YF || gradY.Format != PixelFormat.YF)
				throw new ArgumentException("Format must be YF");
		}
	}
}
