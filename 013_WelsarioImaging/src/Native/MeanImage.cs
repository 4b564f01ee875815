using System;
using System.Linq;

namespace Welsario.Imaging.Native
{
	public static class MeanImage
	{
		/// <summary>
		/// dest = per-pixel mean of buffers (dest may be one of them); sizes must be equal.
		/// </summary>
		public static void Build(ImageBuffer dest, ImageBuffer[] buffers, bool useOmp)
		{
			if (buffers.Any(b => b.Size != dest.Size))
				throw new ArgumentException("Size must be equal");
			UnsafeNativeMethods.ImageBuffer_MeanImage(dest.ToNative(), buffers.Select(b => b.ToNative()).ToArray(), buffers.Length, useOmp);
		}
	}
}
