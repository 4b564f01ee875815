/*
 * Converts full-range YCbCr pixels to RGB-ordered bytes row by row. It reads bytes 0 to 2 of each
 * source pixel and writes bytes 0 to 2 of each destination pixel, and each buffer steps by its own
 * bytes per pixel.
 */
using System;

namespace Welsario.Imaging
{
	public unsafe partial class ImageConverters
	{
		// Full-range YCbCr (JPEG / DICOM YBR_FULL) to RGB order, 8 bits per component.
		private static void ConvertYCbCrToRGBCore(ImageBuffer source, ImageBuffer dest)
		{
			if (source.Size != dest.Size)
				throw new ArgumentException("source.Size != dest.Size");
			int sbpp = source.Format.BytesPerPixel, dbpp = dest.Format.BytesPerPixel;
			for (int row = 0; row < source.Height; row++)
			{
				byte* s = (byte*)source.Pointer.ToPointer() + (long)row * source.Pitch;
				byte* d = (byte*)dest.Pointer.ToPointer() + (long)row * dest.Pitch;
				for (int col = 0; col < source.Width; col++, s += sbpp, d += dbpp)
				{
					// Chroma is centred on 128, so Y=100 and Cr=228 give
					// d[0]=round(100+140.2)=240.
					double y = s[0], cb = s[1] - 128.0, cr = s[2] - 128.0;
					d[0] = Clamp(y + 1.402 * cr);
					d[1] = Clamp(y - 0.344136 * cb - 0.714136 * cr);
					d[2] = Clamp(y + 1.772 * cb);
				}
			}
		}

		private static byte Clamp(double v)
		{
			return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
		}
	}
}
