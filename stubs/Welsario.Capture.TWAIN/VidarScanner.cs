// Stand-in for the Vidar film-digitizer part of Welsario.Capture.TWAIN (device library, not
// available): the digitizer is never found, and its scanning form ends its session with no film.
using System;
using System.Windows.Forms;
using Welsario.Capture.TWAIN;

namespace Welsario.Capture.VidarScanner
{
	public static class Scanner
	{
		/// <summary>True when a film digitizer is attached: never here.</summary>
		public static bool Found
		{
			get { return false; }
		}
	}

	/// <summary>
	/// Scanning session with the film digitizer. Without a digitizer it closes as soon as it is
	/// shown, raising AllFilmsDone with no film scanned.
	/// </summary>
	public class ScannerForm : Form
	{
		public event EventHandler<FilmEventArgs> FilmDone;
		public event EventHandler AllFilmsDone;

		public ScannerForm()
		{
			Text = "Film scanner";
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (!Scanner.Found)
			{
				if (AllFilmsDone != null)
					AllFilmsDone(this, EventArgs.Empty);
				Close();
			}
		}
	}
}
