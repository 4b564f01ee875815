/*
 * Builds small images pixel by pixel through raw pointers, makes thumbnails from them and checks
 * the colour and the zoomed region that come out. Pointer access is wrapped in GetPointerScope,
 * and the thumbnails are disposed after use.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Image = Welsario.Imaging.Image;
using PixelFormat = Welsario.Imaging.PixelFormat;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class ThumbnailTest
	{
		[Test]
		public void ColourFrameThumbnailShowsItsColour()
		{
			var image = new Image(128, 96, PixelFormat.BGR);
			var data = (ImageBuffer)image.Data;
			using (data.GetPointerScope())
				for (int y = 0; y < 96; y++)
					for (int x = 0; x < 128; x++)
					{
						// BGR stores blue, green and red in that byte order, so the bytes 40, 90,
						// 200 mean blue 40, green 90, red 200.
						IntPtr p = data.Pointer + y * data.Pitch + x * 3;
						Marshal.WriteByte(p, 40);
						Marshal.WriteByte(p + 1, 90);
						Marshal.WriteByte(p + 2, 200);
					}
			using (Bitmap thumbnail = ThumbnailMaker.MakeSmallImage(image, 64))
			{
				Color c = thumbnail.GetPixel(thumbnail.Width / 2, thumbnail.Height / 2);
				// The bitmap must report red 200, green 90, blue 40, so the channel order survives
				// thumbnail making.
				Assert.AreEqual(Color.FromArgb(200, 90, 40).ToArgb(), c.ToArgb());
			}
		}

		[Test]
		public void ZoomedThumbnailShowsTheMiddleOfTheImage()
		{
			// A bright middle half on a black frame; zoom 2 fills the whole thumbnail with it.
			var image = new Image(64, 64, PixelFormat.Y);
			var data = (ImageBuffer)image.Data;
			using (data.GetPointerScope())
				for (int y = 0; y < 64; y++)
					for (int x = 0; x < 64; x++)
						Marshal.WriteByte(data.Pointer + y * data.Pitch + x, (byte)(x >= 16 && x < 48 && y >= 16 && y < 48 ? 200 : 0));
			using (ImageBuffer small = Thumbnail.MakeSmallImageBuffer(image, 64, 2))
			using (small.GetPointerScope())
			{
				Assert.AreEqual(64, small.Width);
				// With zoom 2 the 64-pixel thumbnail covers only the middle 32 pixels, so points
				// near both corners, (2, 2) and (61, 61), fall inside the bright square.
				Assert.AreEqual(200, Marshal.ReadByte(small.Pointer + 2 * small.Pitch + 2));
				Assert.AreEqual(200, Marshal.ReadByte(small.Pointer + 61 * small.Pitch + 61));
			}
		}
	}
}
