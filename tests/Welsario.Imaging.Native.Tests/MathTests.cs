/*
 * Runs native imaging math on small buffers filled with chosen values and checks results that can
 * be worked out by hand. It covers volume transforms, 3D morphology of a segmentation, MUSICA,
 * anisotropic diffusion, disposal of cached tables, spectrum denoising and motion tracking. It
 * also covers the Gauss, sharpen and median filters, a pyramid, and alignment of two overlapping
 * frames. Fill and At write and read pixels through raw pointers, using each buffer's pitch.
 * Buffers are allocated per test.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Math.MV3DMath;

namespace Welsario.Imaging.Native.Tests
{
	/// <summary>Welsario.Math (former C++/CLI code) on small buffers.</summary>
	[TestFixture]
	public class MathTests
	{
		/// <summary>
		/// Visits every pixel and computes the row start from Pitch, since rows may be padded. It
		/// stores f(x, y) as float for YF buffers and truncated to short for any other format, so
		/// it suits only YF and 16-bit formats.
		/// </summary>
		static unsafe void Fill(ImageBuffer b, System.Func<int, int, float> f)
		{
			for (int y = 0; y < b.Height; y++)
				for (int x = 0; x < b.Width; x++)
				{
					byte* row = (byte*)b.Pointer.ToPointer() + y * b.Pitch;
					if (b.Format == PixelFormat.YF) ((float*)row)[x] = f(x, y);
					else ((short*)row)[x] = (short)f(x, y);
				}
		}

		static unsafe short At(ImageBuffer b, int x, int y)
		{
			// Reads a pixel as a signed 16-bit value, so it is valid only for 2-byte formats such
			// as sY2.
			return ((short*)((byte*)b.Pointer.ToPointer() + y * b.Pitch))[x];
		}

		[Test]
		public void CubeTransformShiftsVolumeAndFillsOutside()
		{
			var source = new ImageBuffer[3];
			var dest = new ImageBuffer[3];
			for (int z = 0; z < 3; z++)
			{
				source[z] = new ImageBuffer(4, 3, PixelFormat.sY2);
				dest[z] = new ImageBuffer(4, 3, PixelFormat.sY2);
				int zz = z;
				// Each voxel holds 100 * z + 10 * y + x, so its value names its own coordinates;
				// for example (2, 1, 1) holds 112.
				Fill(source[z], (x, y) => 100 * zz + 10 * y + x);
			}
			// Destination pixel (x, y, z) samples source (x + 1, y, z); the source's last column,
			// row and plane count as outside.
			var m = SlimDX.Matrix.Identity;
			// M41 is the x translation of the matrix, shifting samples by one column.
			m.M41 = 1;
			DirectVolumeProcessing.TransformCubeToCube(source, dest, m, InterpolationMode.Bilinear, -1);
			// Destination (1, 1, 1) samples source (2, 1, 1) = 100 + 10 + 2 = 112.
			Assert.AreEqual(112, At(dest[1], 1, 1));
			// Destination (1, 0, 0) samples source (2, 0, 0) = 2.
			Assert.AreEqual(2, At(dest[0], 1, 0));
			// Destination (2, 0, 0) would sample source column 3, the last one, which counts as
			// outside, so it gets the fill value -1.
			Assert.AreEqual(-1, At(dest[0], 2, 0));
		}

		[Test]
		public unsafe void SegmentationDilatesAndErodesInThreeDimensions()
		{
			var segm = new ImageBuffer[3];
			var dest = new ImageBuffer[3];
			for (int z = 0; z < 3; z++)
			{
				segm[z] = new ImageBuffer(7, 7, PixelFormat.Y);
				dest[z] = new ImageBuffer(7, 7, PixelFormat.Y);
				segm[z].Initialize(0);
				dest[z].Initialize(0);
			}
			((byte*)segm[1].Pointer.ToPointer() + 3 * segm[1].Pitch)[3] = 5;
			using (var morphology = new MorphologyClass(null, segm, 1))
			{
				morphology.DilateSegm(dest, 5);
				// After dilation, (2, 4, 2), one step off in x, y and z at once, carries label 5,
				// so the neighbourhood includes diagonals across planes.
				Assert.AreEqual(5, ((byte*)dest[2].Pointer.ToPointer() + 4 * dest[2].Pitch)[2]);
				// (3, 5, 1) is two rows away and stays 0, so one dilation reaches only one voxel
				// out.
				Assert.AreEqual(0, ((byte*)dest[1].Pointer.ToPointer() + 5 * dest[1].Pitch)[3]);
				// The lone voxel does not survive erosion.
				morphology.EroseSegm(segm, 5);
				Assert.AreEqual(0, ((byte*)segm[1].Pointer.ToPointer() + 3 * segm[1].Pitch)[3]);
			}
		}

		[Test]
		public unsafe void MusicaKeepsFlatAreasAndAmplifiesDetail()
		{
			using (var image = new ImageBuffer(64, 64, PixelFormat.sY2))
			using (var segm = new ImageBuffer(64, 64, PixelFormat.Y))
			{
				// A flat 1000 with a single brighter column at x = 40 as the detail.
				Fill(image, (x, y) => x == 40 ? 1100 : 1000);
				using (var morphology = new MorphologyClass(new IImageBuffer[] { image }, new IImageBuffer[] { segm }, 1))
					morphology.MUSICA(0);
				// Far from the column the flat level stays within 2 of 1000.
				Assert.AreEqual(1000, At(image, 10, 10), 2);
				// The column ends above its original 1100, so its contrast has been increased.
				Assert.Greater(At(image, 40, 30), 1100);
			}
		}

		[Test]
		public unsafe void DiffusionSpreadsSpotWithinRowsOfNonSquarePlanesAndKeepsBorders()
		{
			// K = 0 weights every neighbour difference by 1, so one step (dt 0.2) adds a fifth of the
			// 4-neighbour Laplacian: the 100 spot keeps 20 and gives 20 to its interior neighbours.
			foreach (var format in new[] { PixelFormat.Y, PixelFormat.Y2, PixelFormat.sY2 })
				foreach (var size in new[] { new Size(3, 5), new Size(5, 3) })
					using (var image = new ImageBuffer(size.Width, size.Height, format))
					using (var segm = new ImageBuffer(size.Width, size.Height, PixelFormat.Y))
					{
						// Zeroing first leaves the middle pixel's other bytes zero, so the single
						// byte written next makes it 100 in every format.
						image.Initialize(0);
						((byte*)image.Pointer.ToPointer() + size.Height / 2 * image.Pitch)[size.Width / 2 * format.BytesPerPixel] = 100;
						using (var morphology = new MorphologyClass(new IImageBuffer[] { image }, new IImageBuffer[] { segm }, 1))
							morphology.AnisotropicDiffusion(0, 1, 0);
						for (int y = 0; y < size.Height; y++)
							for (int x = 0; x < size.Width; x++)
							{
								bool interior = x > 0 && y > 0 && x < size.Width - 1 && y < size.Height - 1;
								// In 3x5 and 5x3 the interior is one column or row holding the
								// spot and its two neighbours along it, so every interior pixel
								// expects 20. Borders, including the spot's side neighbours, must
								// stay 0.
								Assert.AreEqual(interior ? 20 : 0, image.GetValue(x, y), format + " " + size + " at " + x + "," + y);
							}
					}
		}

		/// <summary>
		/// Reads the private "source" and "segm" fields before Dispose, then checks the private
		/// "disposed" flag of NativeBuffersCache on both. Both owners must keep their tables in
		/// fields with those names.
		/// </summary>
		static void AssertDisposeReleasesTheSeriesTables(System.IDisposable owner)
		{
			var instance = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			var source = owner.GetType().GetField("source", instance).GetValue(owner);
			var segmCache = owner.GetType().GetField("segm", instance).GetValue(owner);
			owner.Dispose();
			var disposed = typeof(NativeBuffersCache).GetField("disposed", instance);
			Assert.IsTrue((bool)disposed.GetValue(source));
			Assert.IsTrue((bool)disposed.GetValue(segmCache));
		}

		[Test]
		public void DisposeReleasesTheSeriesTables()
		{
			using (var image = new ImageBuffer(4, 3, PixelFormat.Y2))
			using (var segm = new ImageBuffer(4, 3, PixelFormat.Y))
			{
				AssertDisposeReleasesTheSeriesTables(new BreakObjectClass(new IImageBuffer[] { image }, new IImageBuffer[] { segm }));
				AssertDisposeReleasesTheSeriesTables(new MorphologyClass(new IImageBuffer[] { image }, new IImageBuffer[] { segm }, 1));
			}
		}

		[Test]
		public unsafe void SpectrumRemovesReferencePattern()
		{
			// Cosine stripes of amplitude 50 with a period of 4 pixels along each axis; the image
			// adds a constant 100 to the same pattern.
			System.Func<int, int, float> stripes = (x, y) => 50f * (float)System.Math.Cos(2 * System.Math.PI * (4 * x + 4 * y) / 16.0);
			using (var reference = new ImageBuffer(16, 16, PixelFormat.YF))
			using (var image = new ImageBuffer(16, 16, PixelFormat.YF))
			{
				Fill(reference, stripes);
				Fill(image, (x, y) => 100 + stripes(x, y));
				using (var spectrum = new Welsario.Math.ImageSpectrum(reference))
					spectrum.Denoise(image, 1);
				for (int y = 0; y < 16; y++)
					for (int x = 0; x < 16; x++)
						Assert.AreEqual(100, ((float*)((byte*)image.Pointer.ToPointer() + y * image.Pitch))[x], 0.01);
			}
		}

		[Test]
		public void MotionCalcFollowsShiftedSpot()
		{
			using (var a = new ImageBuffer(64, 64, PixelFormat.YF))
			using (var b = new ImageBuffer(64, 64, PixelFormat.YF))
			using (var dx = new ImageBuffer(64, 64, PixelFormat.YF))
			using (var dy = new ImageBuffer(64, 64, PixelFormat.YF))
			{
				// A Gaussian spot centred at (30, 32) in a and at (33, 30) in b, a move of +3 in x
				// and -2 in y.
				Fill(a, (x, y) => 100f * (float)System.Math.Exp(-((x - 30) * (x - 30) + (y - 32) * (y - 32)) / 40.0));
				Fill(b, (x, y) => 100f * (float)System.Math.Exp(-((x - 33) * (x - 33) + (y - 30) * (y - 30)) / 40.0));
				var points = new[] { new PointF(30, 32) };
				// The tracked point is updated in place and must land on b's centre within 0.2.
				ImageSubtract.MotionCalc(a, b, dx, dy, points, 21, 3);
				Assert.AreEqual(33, points[0].X, 0.2);
				Assert.AreEqual(30, points[0].Y, 0.2);
			}
		}
	
		[Test]
		public void FiltersSmoothSharpenAndDropImpulses()
		{
			using (var image = new ImageBuffer(5, 5, PixelFormat.sY2))
			using (var dest = new ImageBuffer(5, 5, PixelFormat.sY2))
			{
				// A single 160 impulse at the centre.
				Fill(image, (x, y) => x == 2 && y == 2 ? 160 : 0);
				Welsario.Math.Filters.FilterGauss.FilterImage(image, dest, 3);
				// [1 2 1]/4 along each axis: 160/4 at the centre, 160/8 beside it, 160/16 diagonally.
				Assert.AreEqual(40, At(dest, 2, 2));
				Assert.AreEqual(20, At(dest, 3, 2));
				Assert.AreEqual(10, At(dest, 1, 1));
				Welsario.Math.Filters.FilterSharpen.FilterImage(image, dest);
				// Sharpen gives 800 = 5 * 160 at the centre and -160 directly above it, which fits
				// a weight of 5 at the centre and -1 on the four sides.
				Assert.AreEqual(800, At(dest, 2, 2));
				Assert.AreEqual(-160, At(dest, 2, 1));
				Welsario.Math.Filters.FilterMedian.FilterImage(image, dest, 3);
				// A lone impulse is not the median of its 3x3 window, so it is removed.
				Assert.AreEqual(0, At(dest, 2, 2));
			}
		}

		[Test]
		public unsafe void PyramidRebuildsSourceAndAmplifiesDetail()
		{
			using (var image = new ImageBuffer(9, 7, PixelFormat.YF))
			using (var dest = new ImageBuffer(9, 7, PixelFormat.YF))
			{
				// A smooth ramp 3x + y² with a bump of 20 at (4, 3); there the total is 12 + 9 +
				// 20 = 41.
				Fill(image, (x, y) => x * 3 + y * y + (x == 4 && y == 3 ? 20 : 0));
				using (var pyramid = new Welsario.Math.Pyramid(image, 4))
				{
					// Each level halves the sides rounding up: 9x7, 5x4, 3x2, 2x1.
					Assert.AreEqual(new Size(2, 1), pyramid.Buffers[3].Size);
					// With unit gains the composed levels rebuild the source, so (4, 3) returns
					// 41.
					pyramid.ComposePyramid(dest, new[] { 1f, 1f, 1f }, 1);
					Assert.AreEqual(12 + 9 + 20, ((float*)((byte*)dest.Pointer.ToPointer() + 3 * dest.Pitch))[4], 1e-3);
					// A gain of 2 on the first level lifts (4, 3) more than 5 above the rebuilt
					// 41.
					pyramid.ComposePyramid(dest, new[] { 2f, 1f, 1f }, 1);
					Assert.Greater(((float*)((byte*)dest.Pointer.ToPointer() + 3 * dest.Pitch))[4], 41 + 5);
				}
			}
		}
	
		[Test]
		public void MergeFindsWhereBottomFrameContinuesTopFrame()
		{
			System.Func<int, int, float> scene = (x, y) => (float)(100 * System.Math.Sin(x / 5.0) * System.Math.Cos(y / 7.0) + y);
			using (var top = new ImageBuffer(48, 40, PixelFormat.YF))
			using (var bottom = new ImageBuffer(48, 40, PixelFormat.YF))
			{
				Fill(top, scene);
				// Row y of bottom shows scene row y + 25, so the bottom frame starts 25 rows lower
				// in the scene.
				Fill(bottom, (x, y) => scene(x, y + 25));
				var processor = new MergeImagesProcessor(top, bottom, new[] { -0.5, 0.5 }, new[] { -4.8, 4.8 }, new[] { 10.0, 36.0 }, 4, null);
				var corner = new[] { new PointF(0, 0) };
				// The result matrix maps bottom's origin into top's coordinates, where it must
				// land at (0, 25).
				processor.GetResiultMatrix().TransformPoints(corner);
				Assert.AreEqual(0, corner[0].X, 0.5);
				Assert.AreEqual(25, corner[0].Y, 0.5);
			}
		}
	}
}
