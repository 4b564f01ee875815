/*
 * Calls the native image routines through NativeImageBuffer descriptors that point into pinned
 * managed arrays, then reads results straight from those arrays. Each test pins its buffers for a
 * using block, runs one operation and compares every pixel. Several tests also pass a buffer of
 * the wrong size or format and expect an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Welsario.Imaging.Native;

namespace Welsario.Imaging.Native.Tests
{
	/// <summary>
	/// The 016 wrappers over libWelsario.Native(.CV).so on small pinned buffers.
	/// </summary>
	[TestFixture]
	public class NativeImageTests
	{
		/// <summary>A pinned managed array seen as a NativeImageBuffer.</summary>
		sealed class Pinned : IDisposable
		{
			/// <summary>
			/// The pinned handle keeps the array fixed, so Data stays valid only until Dispose
			/// frees it.
			/// </summary>
			GCHandle handle;
			public NativeImageBuffer Buffer;

			public Pinned(Array data, int width, int height, NativePixelFormat format)
			{
				handle = GCHandle.Alloc(data, GCHandleType.Pinned);
				// Pitch is bytes per row: element size times element count, divided by height. A
				// 2x2 byte image gets pitch 2, and a 4x1 short image gets pitch 8.
				Buffer = new NativeImageBuffer
				{
					Data = handle.AddrOfPinnedObject(),
					Width = width,
					Height = height,
					Pitch = Marshal.SizeOf(data.GetType().GetElementType()) * data.Length / height,
					Format = format
				};
			}

			public void Dispose()
			{
				handle.Free();
			}
		}

		[Test]
		public void AddSaturatesAndSubtractChecksSizes()
		{
			var a = new byte[] { 10, 200, 250, 0 };
			var b = new byte[] { 5, 100, 1, 0 };
			var r = new byte[4];
			var small = new byte[2];
			using (var pa = new Pinned(a, 2, 2, NativePixelFormat.Y))
			using (var pb = new Pinned(b, 2, 2, NativePixelFormat.Y))
			using (var pr = new Pinned(r, 2, 2, NativePixelFormat.Y))
			using (var ps = new Pinned(small, 2, 1, NativePixelFormat.Y))
			{
				// Add saturates at 255: 200 + 100 gives 255, and 250 + 1 gives 251. Subtract of b
				// minus a clamps to 0, since every b value is at most its a value.
				ArithMethods.Add(pa.Buffer, pb.Buffer, pr.Buffer);
				CollectionAssert.AreEqual(new byte[] { 15, 255, 251, 0 }, r);
				ArithMethods.Subtract(pb.Buffer, pa.Buffer, pr.Buffer);
				CollectionAssert.AreEqual(new byte[] { 0, 0, 0, 0 }, r);
				// The 2x1 result does not match the 2x2 sources, so Subtract must refuse it.
				Assert.Throws<ArgumentException>(() => ArithMethods.Subtract(pa.Buffer, pb.Buffer, ps.Buffer));
			}
		}

		[Test]
		public void BinaryThresholdMarksValuesFromThreshold()
		{
			var s = new short[] { -5, 99, 100, 3000 };
			var t = new byte[4];
			using (var ps = new Pinned(s, 4, 1, NativePixelFormat.sY2))
			using (var pt = new Pinned(t, 4, 1, NativePixelFormat.Y))
			{
				// Signed 16-bit source, 8-bit mask: values from 100 up become 255 and lower ones
				// 0, so 99 stays 0 while 100 is marked.
				ArithMethods.BinaryThreshold(ps.Buffer, pt.Buffer, 100);
				CollectionAssert.AreEqual(new byte[] { 0, 0, 255, 255 }, t);
				// Swapping the arguments gives an 8-bit source and a 16-bit target, which must be
				// rejected.
				Assert.Throws<ArgumentException>(() => ArithMethods.BinaryThreshold(pt.Buffer, ps.Buffer, 1));
			}
		}

		[Test]
		public void MinMaxKeepPerPixelExtremesAndCheckFormat()
		{
			var image = new ushort[] { 5, 700, 3 };
			var min = new ushort[] { 6, 600, 9 };
			var max = new ushort[] { 6, 600, 9 };
			var other = new short[3];
			using (var pi = new Pinned(image, 3, 1, NativePixelFormat.Y2))
			using (var pmin = new Pinned(min, 3, 1, NativePixelFormat.Y2))
			using (var pmax = new Pinned(max, 3, 1, NativePixelFormat.Y2))
			using (var po = new Pinned(other, 3, 1, NativePixelFormat.sY2))
			{
				// Min and Max update their second buffer in place, keeping per pixel the smaller
				// or larger of it and the image. Min 6, 600, 9 against 5, 700, 3 gives 5, 600, 3.
				ImageBufferMinMax.Min(pi.Buffer, pmin.Buffer);
				ImageBufferMinMax.Max(pi.Buffer, pmax.Buffer);
				CollectionAssert.AreEqual(new ushort[] { 5, 600, 3 }, min);
				CollectionAssert.AreEqual(new ushort[] { 6, 700, 9 }, max);
				// A signed sY2 target against the unsigned Y2 image is a format mismatch.
				Assert.Throws<ArgumentException>(() => ImageBufferMinMax.Min(pi.Buffer, po.Buffer));
			}
		}

		[Test]
		public void ConvertGrayscaleTakesGreenFromColourAndSaturates()
		{
			var bgr = new byte[] { 1, 2, 3, 40, 50, 60 };
			var y = new byte[2];
			var s = new short[] { -7, 300 };
			using (var pc = new Pinned(bgr, 2, 1, NativePixelFormat.BGR))
			using (var py = new Pinned(y, 2, 1, NativePixelFormat.Y))
			using (var ps = new Pinned(s, 2, 1, NativePixelFormat.sY2))
			{
				// From BGR the grey byte is the middle, green sample, 2 and 50. From signed
				// 16-bit, -7 clamps to 0 and 300 to 255.
				Convert.ConvertGrayscale(pc.Buffer, py.Buffer);
				CollectionAssert.AreEqual(new byte[] { 2, 50 }, y);
				Convert.ConvertGrayscale(ps.Buffer, py.Buffer);
				CollectionAssert.AreEqual(new byte[] { 0, 255 }, y);
			}
		}

		[Test]
		public void IntensityMapsWindowOntoBytes()
		{
			// Level 200, width 200: slope 1.275, so 100 -> 0, 250 -> 191.25, 300 -> 255.
			var s = new short[] { 50, 100, 250, 300 };
			var d = new byte[4];
			using (var ps = new Pinned(s, 4, 1, NativePixelFormat.sY2))
			using (var pd = new Pinned(d, 4, 1, NativePixelFormat.Y))
			{
				// 50 lies below the window's left edge and maps to 0 like 100. The byte for 191.25
				// is expected to be 191.
				Intensity.Process(ps.Buffer, pd.Buffer, IntensParams.FromLeftRight(100, 300));
				CollectionAssert.AreEqual(new byte[] { 0, 0, 191, 255 }, d);
			}
		}

		[Test]
		public void GaussSpreadsImpulseByBinomialMask()
		{
			// A single 16 in the centre with size 3 spreads as 16 times the 1-2-1 by 1-2-1 mask
			// divided by 16, giving 1, 2, 1 / 2, 4, 2 / 1, 2, 1.
			var s = new float[9];
			s[4] = 16;
			var d = new float[9];
			using (var ps = new Pinned(s, 3, 3, NativePixelFormat.YF))
			using (var pd = new Pinned(d, 3, 3, NativePixelFormat.YF))
			{
				GaussFilter.Filter(ps.Buffer, pd.Buffer, 3);
				CollectionAssert.AreEqual(new float[] { 1, 2, 1, 2, 4, 2, 1, 2, 1 }, d);
			}
		}

		[Test]
		public void CannyMarksStepEdge()
		{
			// Columns 0 to 3 are 0 and columns 4 to 7 are 200, so there is a vertical step between
			// columns 3 and 4.
			var s = new byte[8 * 8];
			for (int y = 0; y < 8; y++)
				for (int x = 4; x < 8; x++) s[y * 8 + x] = 200;
			var d = new byte[8 * 8];
			using (var ps = new Pinned(s, 8, 8, NativePixelFormat.Y))
			using (var pd = new Pinned(d, 8, 8, NativePixelFormat.Y))
			{
				Canny.Filter(ps.Buffer, pd.Buffer, 50, 100, 3, true);
				// Rows 0 and 7 are left out, so the image border does not count. The edge may land
				// on either side of the step, so only the larger of columns 3 and 4 must be 255,
				// while columns 1 and 6, away from the step, must stay 0.
				for (int y = 1; y < 7; y++)
				{
					Assert.AreEqual(255, System.Math.Max(d[y * 8 + 3], d[y * 8 + 4]), "row " + y);
					Assert.AreEqual(0, d[y * 8 + 1]);
					Assert.AreEqual(0, d[y * 8 + 6]);
				}
			}
		}
	}
}
