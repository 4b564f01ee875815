/*
 * These routines implement the min/max, masking, colour test, grayscale, arithmetic, shift and
 * translate operations of ImageBase in managed code. Most of them get the buffer geometry from an
 * ImageBufferInfo block passed as an IntPtr, walk the rows by pitch, and read and write samples by
 * kind through Read and Write. The colour test and the grayscale routine get the same geometry
 * from IImageBuffer properties instead. The wrappers only pick a kind and, for arithmetic, a
 * lambda, so every rule lives in the shared cores. Every core dereferences raw pointers with no
 * bounds check, so the memory must stay in place and match its info block for the whole call.
 */
using System;

namespace Welsario.Imaging
{
	// The pixel routines the former native half of ImageBase held. Each takes a buffer pointer and
	// its ImageBufferInfo block; kind 0 is 8-bit unsigned, 1 is 16-bit signed, 2 is 16-bit unsigned.
	public partial class ImageBase
	{
		/// <summary>
		/// Read and Write branch on these kinds, and any value other than K8u or K16s is treated as
		/// 16-bit unsigned.
		/// </summary>
		private const int K8u = 0, K16s = 1, K16u = 2;

		/// <summary>
		/// Reinterprets the pointer in place without copying, so the block must stay valid and hold
		/// the six ints in struct order.
		/// </summary>
		private static unsafe ImageBufferInfo* InfoOf(IntPtr info)
		{
			return (ImageBufferInfo*)info.ToPointer();
		}

		/// <summary>
		/// Index i counts samples, not bytes, so for 16-bit kinds i = 3 reads bytes 6 and 7; signed
		/// samples are sign-extended.
		/// </summary>
		private static unsafe int Read(byte* row, int i, int kind)
		{
			return kind == K8u ? row[i] : kind == K16s ? ((short*)row)[i] : (int)((ushort*)row)[i];
		}

		/// <summary>
		/// Saturates v to the sample type before storing, e.g. for K8u 300 becomes 255 and -5
		/// becomes 0.
		/// </summary>
		private static unsafe void Write(byte* row, int i, int kind, int v)
		{
			if (kind == K8u) row[i] = (byte)Math.Max(0, Math.Min(255, v));
			else if (kind == K16s) ((short*)row)[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, v));
			else ((ushort*)row)[i] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, v));
		}

		/// <summary>
		/// Scans width * components samples per row, so every channel counts and row padding is
		/// skipped; a buffer with no samples returns int.MinValue for max and int.MaxValue for min.
		/// </summary>
		private static unsafe int Extreme(IntPtr data, IntPtr info, int kind, bool max)
		{
			ImageBufferInfo* inf = InfoOf(info);
			int result = max ? int.MinValue : int.MaxValue;
			int samples = inf->width * inf->components;
			for (int y = 0; y < inf->height; y++)
			{
				byte* row = (byte*)data.ToPointer() + (long)y * inf->pitch;
				for (int i = 0; i < samples; i++)
				{
					int v = Read(row, i, kind);
					result = max ? Math.Max(result, v) : Math.Min(result, v);
				}
			}
			return result;
		}

		/// <summary>
		/// Each wrapper fixes kind and direction; the names without 16sc or 16uc read 8-bit
		/// unsigned samples.
		/// </summary>
		private static int _ippiMin(IntPtr data, IntPtr info) { return Extreme(data, info, K8u, false); }
		private static int _16sc_ippiMin(IntPtr data, IntPtr info) { return Extreme(data, info, K16s, false); }
		private static int _16uc_ippiMin(IntPtr data, IntPtr info) { return Extreme(data, info, K16u, false); }
		private static int _ippiMax(IntPtr data, IntPtr info) { return Extreme(data, info, K8u, true); }
		private static int _16sc_ippiMax(IntPtr data, IntPtr info) { return Extreme(data, info, K16s, true); }
		private static int _16uc_ippiMax(IntPtr data, IntPtr info) { return Extreme(data, info, K16u, true); }

		// Pixels whose mask byte is zero are cleared; the others keep their value.
		private static unsafe void MaskCore(IntPtr data, IntPtr info, IntPtr mask, IntPtr maskInfo)
		{
			ImageBufferInfo* inf = InfoOf(info);
			ImageBufferInfo* minf = InfoOf(maskInfo);
			for (int y = 0; y < inf->height; y++)
			{
				byte* row = (byte*)data.ToPointer() + (long)y * inf->pitch;
				// The mask is read as one byte per pixel, but its rows step by the mask's own
				// pitch, so the two buffers may be padded differently; zeroing every byte of a
				// pixel makes the core independent of the sample type.
				byte* mrow = (byte*)mask.ToPointer() + (long)y * minf->pitch;
				for (int x = 0; x < inf->width; x++)
					if (mrow[x] == 0)
						for (int b = 0; b < inf->bytesPerPixel; b++)
							row[x * inf->bytesPerPixel + b] = 0;
			}
		}

		/// <summary>
		/// All four mask variants share this byte-wise core and give the same result for any sample
		/// type.
		/// </summary>
		private static void _ippiMask(IntPtr data, IntPtr info, IntPtr mask, IntPtr maskInfo) { MaskCore(data, info, mask, maskInfo); }
		private static void _8u_ippiMask(IntPtr data, IntPtr info, IntPtr mask, IntPtr maskInfo) { MaskCore(data, info, mask, maskInfo); }
		private static void _16s_ippiMask(IntPtr data, IntPtr info, IntPtr mask, IntPtr maskInfo) { MaskCore(data, info, mask, maskInfo); }
		private static void _16s_ippiMask2(IntPtr data, IntPtr info, IntPtr mask, IntPtr maskInfo) { MaskCore(data, info, mask, maskInfo); }

		// A colour image is one where some pixel's components differ.
		private static unsafe bool IsColorCore(IImageBuffer data, int kind)
		{
			int comps = data.Format.Components;
			// Only the first three components are compared, so BGRA alpha is ignored and a
			// one-component buffer never counts as colour.
			int colour = Math.Min(comps, 3);
			for (int y = 0; y < data.Height; y++)
			{
				byte* row = (byte*)data.Pointer.ToPointer() + (long)y * data.Pitch;
				for (int x = 0; x < data.Width; x++)
				{
					// Returns at the first differing pixel, so only a grey image costs a full
					// scan.
					int first = Read(row, x * comps, kind);
					for (int c = 1; c < colour; c++)
						if (Read(row, x * comps + c, kind) != first)
							return true;
				}
			}
			return false;
		}

		private static bool _8u_ippiIsColorImage(IImageBuffer data) { return IsColorCore(data, K8u); }
		private static bool _16s_ippiIsColorImage(IImageBuffer data) { return IsColorCore(data, K16s); }

		// comp 0..2 takes that component (B, G, R); any other value (Y) takes the mean of the three.
		private static unsafe void ToGrayscaleCore(IImageBuffer source, IImageBuffer dest, int comp, int kind)
		{
			int comps = source.Format.Components;
			for (int y = 0; y < source.Height; y++)
			{
				byte* srow = (byte*)source.Pointer.ToPointer() + (long)y * source.Pitch;
				byte* drow = (byte*)dest.Pointer.ToPointer() + (long)y * dest.Pitch;
				for (int x = 0; x < source.Width; x++)
				{
					// The mean truncates, e.g. (10 + 11 + 13) / 3 = 11; this path needs three
					// source components, and dest gets one sample per pixel at index x.
					int v = comp >= 0 && comp < 3
						? Read(srow, x * comps + comp, kind)
						: (Read(srow, x * comps, kind) + Read(srow, x * comps + 1, kind) + Read(srow, x * comps + 2, kind)) / 3;
					Write(drow, x, kind, v);
				}
			}
		}

		private static void _ippiToGrayscale(IImageBuffer source, IImageBuffer dest, int comp) { ToGrayscaleCore(source, dest, comp, K8u); }
		private static void _16_ippiToGrayscale(IImageBuffer source, IImageBuffer dest, int comp) { ToGrayscaleCore(source, dest, comp, K16u); }

		// dest = op(a, b) per sample, saturated to the sample type.
		private static unsafe void Binary(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, IntPtr dest, IntPtr destInfo, int kind, Func<int, int, int> op)
		{
			ImageBufferInfo* ai = InfoOf(aInfo);
			// With b == IntPtr.Zero the routine is unary: bi aliases ai and op gets 0 as its
			// second argument, which the Add and shift lambdas ignore.
			ImageBufferInfo* bi = b == IntPtr.Zero ? ai : InfoOf(bInfo);
			ImageBufferInfo* di = InfoOf(destInfo);
			// The sample count comes from dest, and a and b are read at the same indices, so each
			// must hold at least as many samples per row.
			int samples = di->width * di->components;
			for (int y = 0; y < di->height; y++)
			{
				byte* arow = (byte*)a.ToPointer() + (long)y * ai->pitch;
				byte* brow = b == IntPtr.Zero ? null : (byte*)b.ToPointer() + (long)y * bi->pitch;
				byte* drow = (byte*)dest.ToPointer() + (long)y * di->pitch;
				for (int i = 0; i < samples; i++)
					Write(drow, i, kind, op(Read(arow, i, kind), brow == null ? 0 : Read(brow, i, kind)));
			}
		}

		/// <summary>
		/// Add saturates through Write, e.g. 8-bit 250 + 10 stores 255.
		/// </summary>
		private static void _ippiAdd(IntPtr src, IntPtr srcInfo, int value, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K8u, (a, b) => a + value); }
		private static void _16s_ippiAdd(IntPtr src, IntPtr srcInfo, int value, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K16s, (a, b) => a + value); }
		private static void _16u_ippiAdd(IntPtr src, IntPtr srcInfo, int value, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K16u, (a, b) => a + value); }

		/// <summary>
		/// The offset is added before saturation, e.g. 8-bit 10 - 30 stores 0 with offset 0 but 108
		/// with offset 128.
		/// </summary>
		private static void _ippiSubtract(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, int offset, IntPtr dest, IntPtr destInfo) { Binary(a, aInfo, b, bInfo, dest, destInfo, K8u, (x, y) => x - y + offset); }
		private static void _16s_ippiSubtract(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, int offset, IntPtr dest, IntPtr destInfo) { Binary(a, aInfo, b, bInfo, dest, destInfo, K16s, (x, y) => x - y + offset); }
		private static void _16u_ippiSubtract(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, int offset, IntPtr dest, IntPtr destInfo) { Binary(a, aInfo, b, bInfo, dest, destInfo, K16u, (x, y) => x - y + offset); }

		private static void _ippiMin2(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, IntPtr dest, IntPtr destInfo) { Binary(a, aInfo, b, bInfo, dest, destInfo, K8u, Math.Min); }
		private static void _16s_ippiMin2(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, IntPtr dest, IntPtr destInfo) { Binary(a, aInfo, b, bInfo, dest, destInfo, K16s, Math.Min); }
		private static void _16u_ippiMin2(IntPtr a, IntPtr aInfo, IntPtr b, IntPtr bInfo, IntPtr dest, IntPtr destInfo) { Binary(a, aInfo, b, bInfo, dest, destInfo, K16u, Math.Min); }

		// Shifts keep the bits of the sample type (no saturation), as a bit shift does.
		private static void _ippiShiftLeft(IntPtr src, IntPtr srcInfo, short n, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K8u, (a, b) => (a << n) & 0xFF); }
		/// <summary>
		/// The cast wraps the value into the signed range before Write sees it, e.g. 0x4000
		/// &lt;&lt; 1 becomes -32768, and for 8-bit 0xC0 &lt;&lt; 1 masks to 0x80.
		/// </summary>
		private static void _16s_ippiShiftLeft(IntPtr src, IntPtr srcInfo, short n, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K16s, (a, b) => (short)(a << n)); }
		private static void _16u_ippiShiftLeft(IntPtr src, IntPtr srcInfo, short n, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K16u, (a, b) => (a << n) & 0xFFFF); }
		/// <summary>
		/// The K16s shift is arithmetic, so -8 &gt;&gt; 1 = -4.
		/// </summary>
		private static void _ippiShiftRight(IntPtr src, IntPtr srcInfo, short n, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K8u, (a, b) => a >> n); }
		private static void _16s_ippiShiftRight(IntPtr src, IntPtr srcInfo, short n, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K16s, (a, b) => a >> n); }
		private static void _16u_ippiShiftRight(IntPtr src, IntPtr srcInfo, short n, IntPtr dest, IntPtr destInfo) { Binary(src, srcInfo, IntPtr.Zero, IntPtr.Zero, dest, destInfo, K16u, (a, b) => a >> n); }

		// Source pixel (x, y) lands on output pixel (x + offsetX, y + offsetY); output pixels no
		// source pixel reaches are cleared.
		private static unsafe void ShiftToCore(IntPtr src, IntPtr srcInfo, IntPtr dest, IntPtr destInfo, int offsetX, int offsetY)
		{
			ImageBufferInfo* si = InfoOf(srcInfo);
			ImageBufferInfo* di = InfoOf(destInfo);
			// The source is stepped with dest's bytesPerPixel, so both buffers must share a pixel
			// layout, while their sizes may differ.
			int bpp = di->bytesPerPixel;
			for (int y = 0; y < di->height; y++)
			{
				byte* drow = (byte*)dest.ToPointer() + (long)y * di->pitch;
				// Each output pixel looks back to its source pixel, e.g. offsetX = 2 clears output
				// columns 0 and 1 and puts source column 0 in column 2; negative offsets move the
				// content left or up.
				int sy = y - offsetY;
				for (int x = 0; x < di->width; x++)
				{
					int sx = x - offsetX;
					bool inside = sy >= 0 && sy < si->height && sx >= 0 && sx < si->width;
					byte* sp = inside ? (byte*)src.ToPointer() + (long)sy * si->pitch + sx * bpp : null;
					for (int b = 0; b < bpp; b++)
						drow[x * bpp + b] = inside ? sp[b] : (byte)0;
				}
			}
		}

		private static void _ippiShiftTo(IntPtr src, IntPtr srcInfo, IntPtr dest, IntPtr destInfo, int offsetX, int offsetY) { ShiftToCore(src, srcInfo, dest, destInfo, offsetX, offsetY); }
		private static void _8u_ippiShiftTo(IntPtr src, IntPtr srcInfo, IntPtr dest, IntPtr destInfo, int offsetX, int offsetY) { ShiftToCore(src, srcInfo, dest, destInfo, offsetX, offsetY); }
		private static void _16s_ippiShiftTo(IntPtr src, IntPtr srcInfo, IntPtr dest, IntPtr destInfo, int offsetX, int offsetY) { ShiftToCore(src, srcInfo, dest, destInfo, offsetX, offsetY); }
		private static void _16s_ippiShiftTo2(IntPtr src, IntPtr srcInfo, IntPtr dest, IntPtr destInfo, int offsetX, int offsetY) { ShiftToCore(src, srcInfo, dest, destInfo, offsetX, offsetY); }
	}
}
