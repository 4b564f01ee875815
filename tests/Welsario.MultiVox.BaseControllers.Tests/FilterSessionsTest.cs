using System;
using System.IO;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters;
using Welsario.MultiVox.BaseControllers.FilterBox.Moire;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// Filter sessions of the filter box on small images.
	/// </summary>
	[TestFixture]
	public class FilterSessionsTest
	{
		/// <summary>
		/// A one-pass sharpen of an 8-bit image sharpens (5 times a pixel less its four
		/// neighbours) rather than smoothing it.
		/// </summary>
		[Test]
		public void SharpenSessionSharpensAnEightBitImage()
		{
			var source = new ImageBuffer(3, 3, PixelFormat.Y);
			source.Initialize(0);
			for (int y = 0; y < 3; y++)
				for (int x = 0; x < 3; x++)
					Marshal.WriteByte(source.Pointer, y * source.Pitch + x, (byte)(x == 1 && y == 1 ? 60 : 50));
			var image = new Image(source);

			using (var dest = new ImageBuffer(3, 3, PixelFormat.Y))
			{
				new SharpenFilter.SharpenSession(new ImageSeries(image), Kernel.K3_3, 1).FilterImage(image, dest);

				Assert.AreEqual(5 * 60 - 4 * 50, dest.GetValue(1, 1, ColorComponent.Y));
			}
		}

		/// <summary>
		/// Without a Moire folder in the working directory a session still starts.
		/// </summary>
		[Test]
		public void MoireSessionStartsWithoutMoireFolder()
		{
			string old = Environment.CurrentDirectory;
			string dir = Path.Combine(Path.GetTempPath(), "FilterSessionsTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				Environment.CurrentDirectory = dir;
				Assert.IsNotNull(new MoireFilter().QuerySession(null));
			}
			finally
			{
				Environment.CurrentDirectory = old;
				Directory.Delete(dir);
			}
		}
	}
}
