// Stand-in for Welsario.Capture.TWAIN (scanner device library, not available): a TWAIN source
// manager with no data source. Scan finds no device, so it yields no film and ends the session at
// once; SelectDevice has nothing to offer.
using System;
using System.Windows.Forms;

namespace Welsario.Capture.TWAIN
{
	public class Scanner : IDisposable
	{
		bool disposed;

		/// <param name="owner">Window a data source's own dialogs would be shown over.</param>
		public Scanner(IWin32Window owner)
		{
		}

		/// <summary>Raised once per scanned film.</summary>
		public event EventHandler<FilmEventArgs> FilmDone;

		/// <summary>Raised when the scanning session ends, whether or not a film was scanned.</summary>
		public event EventHandler AllFilmsDone;

		/// <summary>
		/// Lets the user choose the data source for the next scan: none is installed, so nothing
		/// is offered and the choice stays empty.
		/// </summary>
		public void SelectDevice()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().Name);
		}

		/// <summary>
		/// Opens the data source and scans until the feeder is empty; with no device the session
		/// ends at once with no film.
		/// </summary>
		public void Scan()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().Name);
			if (AllFilmsDone != null)
				AllFilmsDone(this, EventArgs.Empty);
		}

		public void Dispose()
		{
			disposed = true;
		}
	}
}
