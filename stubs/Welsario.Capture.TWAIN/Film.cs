// Stand-in for Welsario.Capture.TWAIN (scanner device library, not available): a scanned film and
// the event that hands it on. No device is ever found, so no film is ever produced.
using System;
using System.Drawing;

namespace Welsario.Capture.TWAIN
{
	/// <summary>
	/// One scanned film: raw pixel rows, top to bottom, BitsPerPixel bits each.
	/// </summary>
	public class Film
	{
		public Film(Size size, int bitsPerPixel, byte[] data)
		{
			Size = size;
			BitsPerPixel = bitsPerPixel;
			Data = data;
		}

		public Size Size { get; private set; }
		public int BitsPerPixel { get; private set; }
		public byte[] Data { get; private set; }
	}

	public class FilmEventArgs : EventArgs
	{
		public FilmEventArgs(Film film)
		{
			Film = film;
		}

		public Film Film { get; private set; }
	}
}
