using System.Drawing;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.FilmMaker.Controllers;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Tests
{
	/// <summary>
	/// The film page sent to a DICOM printer (PrintController.CreateFilmImage).
	/// </summary>
	[TestFixture]
	public class FilmTests
	{
		static FilmElement[] TwoCells()
		{
			return new[]
			{
				new FilmElement { Area = new RectangleF(0, 0, 0.5f, 1) },
				new FilmElement { Area = new RectangleF(0.5f, 0, 0.5f, 1) }
			};
		}

		[Test]
		public void FilmImage_ForGreyMode_HasFilmSizeAndStoredBitsFormat_InLandscapeToo()
		{
			var mode = new PrinterMode { BitsStored = 12, Size = new Size(300, 200) };
			using (var film = PrintController.CreateFilmImage(new Size(300, 200), TwoCells(), true, 1, mode, null, null, false, false))
			{
				Assert.AreEqual(300, film.Width);
				Assert.AreEqual(200, film.Height);
				Assert.AreEqual(PixelFormat.Y2, film.Format);
			}
			mode.BitsStored = 8;
			using (var film = PrintController.CreateFilmImage(new Size(120, 90), TwoCells(), false, 0, mode, null, null, false, false))
				Assert.AreEqual(PixelFormat.Y, film.Format);
		}

		[Test]
		public void FilmImage_ForColourMode_IsRefused()
		{
			var mode = new PrinterMode { IsColor = true, BitsStored = 8 };
			Assert.Throws<ColorPrinterNotSupportedException>(() =>
				PrintController.CreateFilmImage(new Size(100, 100), TwoCells(), false, 0, mode, null, null, false, false));
		}
	}
}
