/*
 * Shows a SheetView scaled to the proportions of the current film and centred in the panel. The
 * panel follows FilmMakerContext.CurrentFilm, moves its ParametersChanged subscription to each new
 * film, and re-fits the sheet whenever the film, its parameters or the panel's size change.
 */
using System;
using System.Linq;
using Welsario.MultiVox.Info;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Windows.Forms;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.Mode2D;

namespace Welsario.MultiVox.FilmMode
{
	using Math = System.Math;
	public class FilmPanel : Panel
	{
		private DBFilm currentFilm;

		public DBFilm CurrentFilm
		{
			get { return currentFilm; }
			// Detaches from the old film before attaching to the new one, so the panel listens to
			// one film at most; a null value is accepted.
			private set 
			{
				if (currentFilm != null)
				{
					currentFilm.ParametersChanged -= new EventHandler(currentFilm_ParametersChanged);
				}

				currentFilm = value;

				if (currentFilm != null)
				{
					currentFilm.ParametersChanged += new EventHandler(currentFilm_ParametersChanged);
				}

				UpdateSheetView();
			}
		}

		void currentFilm_ParametersChanged(object sender, EventArgs e)
		{
			UpdateSheetView();
		}

		public SheetView SheetView { get { return sheetView; } }
		private SheetView sheetView = new SheetView();

		/// <summary>
		/// The sheet view is added before CurrentFilm is assigned, because that assignment calls
		/// UpdateSheetView, which positions the sheet.
		/// </summary>
		public FilmPanel()
		{
			InitSheetView();
			FilmMakerContext.CurrentFilmChanged += new EventHandler(FilmMakerContext_CurrentFilmChanged);
			CurrentFilm = FilmMakerContext.CurrentFilm;
		}

		void FilmMakerContext_CurrentFilmChanged(object sender, EventArgs e)
		{
			CurrentFilm = FilmMakerContext.CurrentFilm;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribing from the FilmMakerContext event stops it from calling back into a
				// disposed panel.
				FilmMakerContext.CurrentFilmChanged -= new EventHandler(FilmMakerContext_CurrentFilmChanged);
				if (currentFilm != null)
				{
					currentFilm.ParametersChanged -= new EventHandler(currentFilm_ParametersChanged);
				}
			}
			base.Dispose(disposing);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateSheetView();
		}

		private void InitSheetView()
		{
			sheetView.CanArrangeByDoubleClick = false;
			Controls.Add(sheetView);
			UpdateSheetView();
		}


		/// <summary>
		/// Keeps the film's proportions with the largest scale that fits the panel, then centres
		/// the sheet. With no film, a 1×1 size gives a square. For example, a landscape film of
		/// size 10×8 gives filmWidth 10 and filmHeight 8. In an 800×400 panel, scaleX is 100 and
		/// scaleY is 40, so scale is 40. The sheet is 320×400 at x 240, y 0.
		/// </summary>
		private void UpdateSheetView()
		{
			float filmWidth = 1;
			float filmHeight = 1;

			if (CurrentFilm != null)
			{
				filmWidth	= CurrentFilm.IsLandscape ? CurrentFilm.PrinterMode.Size.Width : CurrentFilm.PrinterMode.Size.Height;
				filmHeight	= CurrentFilm.IsLandscape ? CurrentFilm.PrinterMode.Size.Height : CurrentFilm.PrinterMode.Size.Width;
			}

			// Suspending layout groups the size and location changes into a single layout pass.
			sheetView.SuspendLayout();

			float scaleX = Width	/ filmHeight;
			float scaleY = Height	/ filmWidth;
			float scale = Math.Min(scaleX, scaleY);

			sheetView.Width = (int)(filmHeight * scale);
			sheetView.Height = (int)(filmWidth * scale);

			int x = (Width  - sheetView.Width) / 2;
			int y = (Height - sheetView.Height) / 2;

			sheetView.Location = new Point(x, y);

			sheetView.ResumeLayout();
		}
	}
}
