using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.FilmMode;
using Timer = System.Windows.Forms.Timer;

namespace Welsario.MultiVox.Modes.Tests
{
	/// <summary>
	/// Film maker's paper print: print dialog, page setup, then the print preview of the film.
	/// Needs an installed printer (CUPS with a PDF printer under Mono).
	/// </summary>
	public partial class StartTests
	{
		[Test, Timeout(180000)]
		public void FilmMaker_PrintOnPaper_ThePreviewShowsTheFilm()
		{
			ModeSwitcher.Switcher.Switch(typeof(FilmMode.FilmMode));
			var mode = ModeSwitcher.Switcher.Get<FilmMode.FilmMode>();
			var series = new ImageSeries(new[] { Flat(40), Flat(220) });
			ImageSeriesList.Default.Add(series);
			var panel = (FilmParametersControl)mode.ControllerList.Get<FilmParametersController>().UserControl;
			panel.Controller.FillBySeries(series);
			// The printer's own margins, not ones stored by an earlier run.
			var settings = SerializableSettings<ControllersSettings>.Instance;
			settings.printOnPapaerMarginLeft = settings.printOnPapaerMarginRight = settings.printOnPapaerMarginTop = settings.printOnPapaerMarginBottom = null;

			// OK in the print dialog and in page setup; the preview, once drawn, is kept and closed.
			Bitmap preview = null;
			int ticks = 0;
			using (var user = new Timer { Interval = 500 })
			{
				user.Tick += delegate
				{
					var dialog = Application.OpenForms.OfType<PrintPreviewDialog>().SingleOrDefault();
					if (dialog != null)
					{
						if (++ticks < 4)
							return;
						user.Stop();
						var control = Controls(dialog).OfType<PrintPreviewControl>().Single();
						preview = new Bitmap(control.Width, control.Height);
						control.DrawToBitmap(preview, new Rectangle(Point.Empty, control.Size));
						dialog.Close();
						return;
					}
					var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text != "Printing");
					var ok = form == null ? null : Controls(form).OfType<Button>().FirstOrDefault(b => b.Text == "OK");
					if (ok != null)
						ok.PerformClick();
				};
				user.Start();
				Find<ToolStrip>(panel, "toolStrip1").Items["printOnPrinterBtn"].PerformClick();
			}

			// The page is drawn: white paper, and the darker image of the film on it.
			Assert.IsNotNull(preview, "no print preview");
			var pixels = Enumerable.Range(0, preview.Width * preview.Height).Select(i => preview.GetPixel(i % preview.Width, i / preview.Width)).ToArray();
			Assert.IsTrue(pixels.Any(p => p.R > 250 && p.G > 250 && p.B > 250), "no page in the preview");
			Assert.IsTrue(pixels.Any(p => p.R < 80 && p.G < 80 && p.B < 80), "the page is blank");
		}
	}
}
