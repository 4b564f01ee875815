/*
 * Tests the core imaging types: Matrix2D order and inversion, ImageBase subtraction and min/max,
 * the histogram, format conversions, reads of 16-bit values above 32767, and PixelFormat's string
 * form. Buffers are filled and read with Marshal.Copy through their Pointer, so expected values
 * are plain sample arrays in memory order.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Welsario.Imaging;

namespace Welsario.Imaging.Tests
{
	[TestFixture]
	public class ImageCoreTests
	{
		/// <summary>
		/// Builds a width-by-1 16-bit buffer. Unsigned values above 32767 are passed as their
		/// wrapped short bit pattern, as with unchecked((short)40000).
		/// </summary>
		static ImageBuffer Buffer16(bool signed, params short[] values)
		{
			var b = new ImageBuffer(values.Length, 1, signed ? PixelFormat.sY2 : PixelFormat.Y2);
			Marshal.Copy(values, 0, b.Pointer, values.Length);
			return b;
		}

		[Test]
		public void Matrix2D_OrderAndInverse()
		{
			var m = new Matrix2D();
			m.Translate(10, 0);
			m.Scale(2, 3, Order.Append);
			// translate first, then scale: (1,1) -> (11,1) -> (22,3)
			Assert.AreEqual(new PointF(22, 3), m.TransformPoint(new PointF(1, 1)));
			// TransformVector skips the translation, so (1,1) is only scaled to (2,3).
			Assert.AreEqual(new PointF(2, 3), m.TransformVector(new PointF(1, 1)));
			var inv = m.Clone();
			inv.Invert();
			var p = inv.TransformPoint(new PointF(22, 3));
			Assert.AreEqual(1f, p.X, 1e-5);
			Assert.AreEqual(1f, p.Y, 1e-5);
			// Rows (1,2) and (2,4) are proportional, with determinant 1*4 - 2*2 = 0, so Invert
			// must throw.
			Assert.Throws<ArgumentException>(() => new Matrix2D(1, 2, 2, 4, 0, 0).Invert());
		}

		[Test]
		public void ImageBase_SubtractSaturatesAndMinMaxSeeSign()
		{
			var a = new ImageBase(Buffer16(true, 100, -32000, 5));
			var b = new ImageBase(Buffer16(true, 50, 1000, 5));
			var r = new ImageBase(3, 1, PixelFormat.sY2);
			// The expected 60 shows the third argument being added: 100 - 50 + 10. Likewise,
			// -32000 - 1000 + 10 falls below short.MinValue and saturates.
			r.Subtract(a, b, 10);
			Assert.AreEqual(60, r.Data.GetValue(0, 0, ColorComponent.Y));
			Assert.AreEqual(short.MinValue, r.Data.GetValue(1, 0, ColorComponent.Y));
			// Min and Max read the samples as signed, so -32000 is the minimum and not a large
			// unsigned value.
			Assert.AreEqual(-32000, a.Min);
			Assert.AreEqual(100, a.Max);
			// An unsigned Y2 operand against signed images must be rejected.
			Assert.Throws<ArgumentException>(() => r.Subtract(a, new ImageBase(3, 1, PixelFormat.Y2), 0));
		}

		[Test]
		public void Hystogram_SignedValuesUseOffset()
		{
			// GetY takes the raw signed value, so the counts sit at an offset inside the
			// histogram: -5 counts 2 and 7 counts 1. MinY and MaxY are the extremes present.
			var h = new ImageBase(Buffer16(true, -5, -5, 7)).GetHystogram();
			Assert.AreEqual(2u, h.GetY(-5));
			Assert.AreEqual(1u, h.GetY(7));
			Assert.AreEqual(-5, h.MinY);
			Assert.AreEqual(7, h.MaxY);
		}

		[Test]
		public void Converters_YCbCrToBGR()
		{
			var src = new ImageBuffer(2, 1, PixelFormat.YCbCr);
			// Grey 128 with neutral chroma stays 128 in every channel. The second pixel, 76, 85,
			// 255, is expected as B 0, G 0, R 254.
			Marshal.Copy(new byte[] { 128, 128, 128, 76, 85, 255 }, 0, src.Pointer, 6);
			var dst = new ImageBuffer(2, 1, PixelFormat.BGR);
			ImageConverters.Convert(src, dst);
			var bgr = new byte[6];
			Marshal.Copy(dst.Pointer, bgr, 0, 6);
			CollectionAssert.AreEqual(new byte[] { 128, 128, 128, 0, 0, 254 }, bgr);
		}

		[Test]
		public void GetValues_Y2Above32767MatchesGetValue()
		{
			// 40000 in unsigned Y2 must read as 40000 through both GetValues and GetValue, not as
			// the signed -25536.
			var b = Buffer16(false, unchecked((short)40000));
			Assert.AreEqual(40000f, b.GetValues(new[] { new Point(0, 0) }, ColorComponent.Y)[0]);
			Assert.AreEqual(40000, b.GetValue(0, 0, ColorComponent.Y));
		}

		[Test]
		public void Converters_SwapRB2SecondRowAtBytePitch()
		{
			// A two-row view on a larger block, so a row offset counted in components stays inside it.
			using (var srcMem = new ImageBuffer(1, 4, PixelFormat.BGR2))
			using (var dstMem = new ImageBuffer(1, 4, PixelFormat.BGR2))
			using (var src = new ImageBuffer(1, 2, 6, PixelFormat.BGR2, srcMem.Pointer))
			using (var dst = new ImageBuffer(1, 2, 6, PixelFormat.RGB2, dstMem.Pointer))
			{
				// These views have a pitch of 6 bytes, one BGR2 pixel per row, so the second row
				// starts 6 bytes in at 4, 5, 6 and must come out swapped as 6, 5, 4.
				Marshal.Copy(new short[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, 0, srcMem.Pointer, 9);
				ImageConverters.Convert(src, dst);
				var rgb = new short[6];
				Marshal.Copy(dstMem.Pointer, rgb, 0, 6);
				CollectionAssert.AreEqual(new short[] { 3, 2, 1, 6, 5, 4 }, rgb);
			}
		}

		[Test]
		public void Converters_BGR2ToBGRSaturatesSamplesAbove32767()
		{
			var src = new ImageBuffer(1, 1, PixelFormat.BGR2);
			// The samples are unsigned: 40000 saturates to 255 like 300 does, and 200 fits, so no
			// sign wrap appears in the result.
			Marshal.Copy(new short[] { unchecked((short)40000), 200, 300 }, 0, src.Pointer, 3);
			var dst = new ImageBuffer(1, 1, PixelFormat.BGR);
			ImageConverters.Convert(src, dst);
			var bgr = new byte[3];
			Marshal.Copy(dst.Pointer, bgr, 0, 3);
			CollectionAssert.AreEqual(new byte[] { 255, 200, 255 }, bgr);
		}

		[Test]
		public void PixelFormat_StringRoundTrip()
		{
			Assert.AreEqual(PixelFormat.sY2, PixelFormat.FromString(PixelFormat.sY2.ToString()));
			// A format built from its parts must also survive ToString and FromString. BGR2 has
			// three 2-byte samples, 6 bytes per pixel.
			var custom = new PixelFormat(2, ColorCoding.YCbCr, false, true);
			Assert.AreEqual(custom, PixelFormat.FromString(custom.ToString()));
			Assert.AreEqual(6, PixelFormat.BGR2.BytesPerPixel);
		}
	}
}
