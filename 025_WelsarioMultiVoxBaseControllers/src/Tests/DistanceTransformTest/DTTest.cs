/*
 * Benchmarks the native 3D distance transform on a 512x512x250 float volume seeded with random
 * points, shows the elapsed milliseconds in a message box, and then maps every slice to grey RGB
 * bytes.
 */
using System;
using System.Runtime.InteropServices;
using NUnit.Framework;
using System.Windows.Forms;
using System.Diagnostics;
using Welsario.Imaging.Drawing2D;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace Welsario.MultiVox.BaseControllers.Tests.DistanceTransformTest
{
	[TestFixture]
	public class DTTest
	{
		[DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void DistanceTransform2D_f32(
			[MarshalAs(UnmanagedType.LPArray), In, Out] float[] data, int width, int height, int pitch,
			float areacolor,
			float multiplyX, float multiplyY);

		[DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void DistanceTransform2Drefs_f32(
			[MarshalAsAttribute(UnmanagedType.LPArray), In, Out] float[] data, int width, int height, int pitch,
			float areacolor,
			float multiplyX, float multiplyY,
			[MarshalAs(UnmanagedType.LPArray), Out] ushort[] refX, int pitchRefX,
			[MarshalAs(UnmanagedType.LPArray), Out] ushort[] refY, int pitchRefY);

		/// <summary>
		/// Pitches are in bytes: the call passes width*4 per row and width*height*4 per slice,
		/// matching 4-byte floats.
		/// </summary>
		[DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void DistanceTransform3D_f32(
			[MarshalAs(UnmanagedType.LPArray), In, Out] float[] data, int width, int height, int depth, int pitch1, int pitch2,
			float areacolor,
			float multiplyX, float multiplyY, float multiplyZ);

		[DllImport("Welsario.Native.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern void DistanceTransform3Drefs_f32(
			[MarshalAs(UnmanagedType.LPArray), In, Out] float[] data, int width, int height, int depth, int pitch1, int pitch2,
			float areacolor,
			float multiplyX, float multiplyY, float multiplyZ,
			[MarshalAs(UnmanagedType.LPArray), Out] ushort[] refX, int pitchRefX1, int pitchRefX2,
			[MarshalAs(UnmanagedType.LPArray), Out] ushort[] refY, int pitchRefY1, int pitchRefY2,
			[MarshalAs(UnmanagedType.LPArray), Out] ushort[] refZ, int pitchRefZ1, int pitchRefZ2);

		[Test, RequiresSTA]
		public void Test()
		{
			var rnd = new Random(100);
			const int width = 512;
			const int height = 512;
			const int depth = 250;
			var pointsCount = 100;

			// Each array holds 512*512*250 = 65,536,000 elements, about 262 MB for the floats and
			// 131 MB for each ushort array.
			var data = new float[width * height * depth];
			var refX = new ushort[width * height * depth];
			var refY = new ushort[width * height * depth];
			var refZ = new ushort[width * height * depth];

			// The fixed seed 100 gives the same point layout every run; repeated positions can
			// leave fewer than 100 distinct points at 255.
			for (var i = 0; i < pointsCount; i++)
			{
				var x = rnd.Next(width) % width;
				var y = rnd.Next(height) % height;
				var z = rnd.Next(depth) % depth;
				// x varies fastest, then y, then z, e.g. (1,2,3) maps to 1 + (2 + 3*512)*512 =
				// 787,457.
				data[x + (y + z * height) * width] = 255;
			}

			var sw = new Stopwatch();
			sw.Start();

			// Area colour 0 and unit multipliers on all three axes; the marshalled data array
			// carries the result back.
			DistanceTransform3D_f32(data, width, height, depth, width * 4, width * height * 4, 0, 1, 1, 1);

			sw.Stop();
			var time = sw.ElapsedMilliseconds;

			MessageBox.Show(time.ToString());

				for (int slice = 0; slice < depth; slice++)
				{
					var sliceSize = width * height;
					var buf = new byte[sliceSize * 3];

					for (int i = 0; i < sliceSize; i++)
					{
						// Each value is square-rooted and clamped to 0..255 before being written
						// to the three channels of pixel i.
						var d = (float)System.Math.Sqrt(data[slice * sliceSize + i]);

						if (d < 0) d = 0;
						if (d > 255) d = 255;

						buf[i * 3] = (byte) d;
						buf[i * 3 + 1] = (byte) d;
						buf[i * 3 + 2] = (byte) d;
					}
				}
		}
	}
}
