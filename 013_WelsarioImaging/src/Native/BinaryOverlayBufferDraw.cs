using System;
using System.Drawing;

namespace Welsario.Imaging.Native
{
	/// <summary>
	/// Draws binary overlays (one mask bit per overlay in a Y or Y2 buffer) into image buffers.
	/// </summary>
	public static class BinaryOverlayBufferDraw
	{
		/// <summary>
		/// Sets dest (Y, same size) to 255 where overlay holds a bit whose entry in visible is true;
		/// other pixels keep their value.
		/// </summary>
		public static unsafe void OverlayOROperation(IImageBuffer overlay, ImageBuffer dest, bool[] visible)
		{
			if (overlay.Size != dest.Size)
				throw new ArgumentException("Size must be equal");
			if (dest.Format != PixelFormat.Y)
				throw new ArgumentException("Format must be Y");
			int mask = 0;
			for (int i = 0; i < visible.Length; i++)
				if (visible[i])
					mask |= 1 << i;
			using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(overlay))
			{
				ImageBuffer source = scope.Buffer;
				bool wide = source.Format.BytesPerPixel == 2;
				for (int y = 0; y < dest.Height; y++)
				{
					byte* s = (byte*)source.Pointer.ToPointer() + (long)y * source.Pitch;
					byte* d = (byte*)dest.Pointer.ToPointer() + (long)y * dest.Pitch;
					for (int x = 0; x < dest.Width; x++)
						if (((wide ? ((ushort*)s)[x] : s[x]) & mask) != 0)
							d[x] = 255;
				}
			}
		}

		/// <summary>
		/// ORs color, weighted by the Y mask (0..255), into the BGR or BGRA pixels of dest.
		/// </summary>
		public static unsafe void DrawOR(ImageBuffer mask, ImageBuffer dest, Color color)
		{
			if (mask.Size != dest.Size)
				throw new ArgumentException("Size must be equal");
			if (mask.Format != PixelFormat.Y || (dest.Format != PixelFormat.BGR && dest.Format != PixelFormat.BGRA))
				throw new ArgumentException("Format not supported:" + dest.Format);
			int bpp = dest.Format.BytesPerPixel;
			for (int y = 0; y < dest.Height; y++)
			{
				byte* m = (byte*)mask.Pointer.ToPointer() + (long)y * mask.Pitch;
				byte* d = (byte*)dest.Pointer.ToPointer() + (long)y * dest.Pitch;
				for (int x = 0; x < dest.Width; x++, d += bpp)
				{
					int w = m[x];
					if (w == 0)
						continue;
					d[0] |= (byte)(color.B * w / 255);
					d[1] |= (byte)(color.G * w / 255);
					d[2] |= (byte)(color.R * w / 255);
				}
			}
		}
	}
}
