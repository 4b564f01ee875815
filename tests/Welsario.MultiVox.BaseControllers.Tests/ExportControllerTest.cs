/*
 * Checks that ExportController writes each window's exported frame to an image file, with the
 * image format chosen from the extension. ColourWindow acts as the window: it reports a fixed size
 * and fills a BGRA buffer with one colour. Its Active flag decides whether it appears in
 * ActiveWindows. Each test writes into its own temporary folder, which SetUp creates and TearDown
 * deletes with its contents.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture]
	public class ExportControllerTest
	{
		/// <summary>
		/// A window whose export is a frame of one colour.
		/// </summary>
		internal class ColourWindow : Control, IExportContainer, IActiveBorderContainer
		{
			readonly Size size;
			readonly int argb;

			public ColourWindow(Size size, Color colour, bool active)
			{
				this.size = size;
				argb = colour.ToArgb();
				Active = active;
			}

			public Size GetExportSize() { return size; }

			public ImageBuffer ExportFrame()
			{
				// Rows start at y * Pitch, not y * Width * 4. The ToArgb value is written as one
				// little-endian Int32, which stores its bytes as B, G, R, A and so matches the
				// BGRA layout.
				var buffer = new ImageBuffer(size.Width, size.Height, Welsario.Imaging.PixelFormat.BGRA);
				for (int y = 0; y < size.Height; y++)
					for (int x = 0; x < size.Width; x++)
						Marshal.WriteInt32(buffer.MemBuffer.Pointer, y * buffer.Pitch + x * 4, argb);
				return buffer;
			}

			public bool Active { get; set; }
			/// <summary>
			/// The accessors keep no handler, so the event is never raised.
			/// </summary>
			public event EventHandler ActiveChanged { add { } remove { } }
			public int Index { get { return 0; } }
			public ControllerList ControllerList { get; } = new ControllerList();
			public event EventHandler LockFlagsChanged { add { } remove { } }
			public void OnLockFlagsChanged() { }
		}

		string folder;

		[SetUp]
		public void SetUp()
		{
			// A GUID in "N" form (32 hex digits) keeps the folders of separate runs apart.
			folder = Path.Combine(Path.GetTempPath(), "ExportControllerTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
		}

		[TearDown]
		public void TearDown()
		{
			Directory.Delete(folder, true);
		}

		[Test]
		public void ActiveWindowIsSavedAsImageFile()
		{
			var controller = new ExportController();
			controller.Add(new ColourWindow(new Size(30, 20), Color.Red, true));
			// The blue window is inactive, so only the red window yields a file.
			controller.Add(new ColourWindow(new Size(8, 8), Color.Blue, false));

			string[] files = controller.Export(controller.ActiveWindows, Path.Combine(folder, "frame.png"));

			// With one window the path is used as given, with no number added.
			Assert.AreEqual(new[] { Path.Combine(folder, "frame.png") }, files);
			using (var bitmap = new Bitmap(files[0]))
			{
				Assert.AreEqual(new Size(30, 20), bitmap.Size);
				Assert.AreEqual(Color.Red.ToArgb(), bitmap.GetPixel(15, 10).ToArgb());
			}
		}

		[Test]
		public void SeveralWindowsGetNumberedFilesAndUnknownExtensionIsRefused()
		{
			var controller = new ExportController();
			var windows = new IExportContainer[] { new ColourWindow(new Size(4, 4), Color.Red, true), new ColourWindow(new Size(6, 2), Color.Lime, true) };

			string[] files = controller.Export(windows, Path.Combine(folder, "series.bmp"));

			// With several windows, _1, _2 and so on are inserted before the extension, in window
			// order.
			Assert.AreEqual(new[] { Path.Combine(folder, "series_1.bmp"), Path.Combine(folder, "series_2.bmp") }, files);
			using (var bitmap = new Bitmap(files[1]))
				Assert.AreEqual(new Size(6, 2), bitmap.Size);
			Assert.Throws<ArgumentException>(() => controller.Export(windows, Path.Combine(folder, "series.xyz")));
			// "a.JPEG" maps to Jpeg, so the lookup ignores case and accepts the four-letter
			// extension.
			Assert.AreEqual(System.Drawing.Imaging.ImageFormat.Jpeg, ExportController.FormatFromExtension("a.JPEG"));
		}
	}
}
