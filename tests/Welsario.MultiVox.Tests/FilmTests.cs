/*
 * Checks the film page built by PrintController.CreateFilmImage for grey and colour printer modes,
 * then drives a whole print. A print server is started on a free loopback port, and the direct
 * DICOM printer and print settings singletons are pointed at it. A DICOMPrintForm with two flat
 * images is then printed, and the written .dcm film is read back so its two halves can be compared
 * by mean brightness. The SerializableSettings singletons are process-wide state that this test
 * overwrites. A last test checks that SheetView splits and unions drop grid row and column
 * indices.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Services.Printing;
using Welsario.DicomPrintServer;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.FilmMaker.Controllers;
using Welsario.MultiVox.FilmMaker.PrintController;
using Welsario.MultiVox.Info;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Tests
{
	/// <summary>
	/// The film page sent to a DICOM printer (PrintController.CreateFilmImage), and a film of two
	/// images printed by the DICOM print dialog on the print server stand-in
	/// (stubs/Welsario.DicomPrintServer) that the direct-printer settings name.
	/// </summary>
	[TestFixture]
	public class FilmTests
	{
		/// <summary>
		/// Builds two cells in normalised film coordinates, the left half (x from 0 to 0.5) and the
		/// right half (x from 0.5 to 1), each at full height. A new array is returned on each call,
		/// so a test can set images on the cells without affecting other tests.
		/// </summary>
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
			// Twelve stored bits are expected to give the two-byte grey format Y2, and eight bits
			// the one-byte format Y in the second call. The boolean and integer arguments also
			// differ between the two calls (true and 1, then false and 0).
			var mode = new PrinterMode { BitsStored = 12, Size = new Size(300, 200) };
			using (var film = PrintController.CreateFilmImage(new Size(300, 200), TwoCells(), true, 1, mode, null, null, false, false))
			{
				Assert.AreEqual(300, film.Width);
				Assert.AreEqual(200, film.Height);
				Assert.AreEqual(PixelFormat.Y2, film.Format);
			}
			// The same mode object is reused with only BitsStored changed, so the format checked
			// next follows from the bit depth alone.
			mode.BitsStored = 8;
			using (var film = PrintController.CreateFilmImage(new Size(120, 90), TwoCells(), false, 0, mode, null, null, false, false))
				Assert.AreEqual(PixelFormat.Y, film.Format);
		}

		[Test]
		public void FilmImage_ForColourMode_IsRefused()
		{
			// A mode marked IsColor is expected to make CreateFilmImage throw instead of returning
			// a film, here with 8 bits stored.
			var mode = new PrinterMode { IsColor = true, BitsStored = 8 };
			Assert.Throws<ColorPrinterNotSupportedException>(() =>
				PrintController.CreateFilmImage(new Size(100, 100), TwoCells(), false, 0, mode, null, null, false, false));
		}

		/// <summary>
		/// Makes a 64 by 64 one-byte grey image with every pixel set to value. Each film cell's
		/// brightness is therefore known: 40 for the left cell and 220 for the right in the print
		/// test.
		/// </summary>
		static Image Flat(byte value)
		{
			var buffer = new ImageBuffer(64, 64, PixelFormat.Y);
			buffer.Initialize(value);
			var image = new Image(buffer);
			// The film code reads the image's series (overlays, scouts).
			new ImageSeries(image);
			return image;
		}

		/// <summary>
		/// Averages every seventh pixel in columns x0 up to x1 and in the middle half of the rows.
		/// For a 400-row buffer that means rows 100, 107 and so on up to 296, which keeps top and
		/// bottom margins out of the comparison. When x0 &gt;= x1, n stays 0 and the float result
		/// is NaN.
		/// </summary>
		static float Mean(ImageBuffer buffer, int x0, int x1)
		{
			float sum = 0;
			int n = 0;
			for (int y = buffer.Height / 4; y < buffer.Height * 3 / 4; y += 7)
				for (int x = x0; x < x1; x += 7, n++)
					sum += buffer.GetValue(x, y, ColorComponent.Y);
			return sum / n;
		}

		/// <summary>
		/// Walks the control tree depth first, yielding each control before its own descendants, so
		/// a control anywhere in the form can be found by type.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (var d in Controls(c))
					yield return d;
			}
		}

		[Test, Timeout(120000)]
		public void FilmOfTwoImages_IsPrintedOnTheDirectDicomPrinterOfTheSettings()
		{
			// A unique temporary folder receives the server's output files and is deleted in the
			// finally block.
			string folder = Path.Combine(Path.GetTempPath(), "mvfilm-" + Guid.NewGuid().ToString("N"));
			// Binding port 0 lets the OS choose a free loopback port. The listener is stopped at
			// once so that the print server can bind that port.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var server = new PrintServerStandIn(folder, port, "FILMSCP");
			server.Start();
			try
			{
				// Installs a Windows Forms synchronization context on the test thread. Callbacks
				// posted to it run when this thread pumps messages, as in the DoEvents loop below.
				MultiVoxInstance.MainContext = new WindowsFormsSynchronizationContext();
				// Takes the first known printer model that offers at least one non-colour mode,
				// because colour modes are refused by the film code.
				Printer model = PrinterDictionary.Printers.First(p => p.Modes.Any(m => !m.IsColor));
				var printer = new DicomPrinter
				{
					Name = "film room", Guid = Guid.NewGuid(), ModelGuid = model.Guid,
					DirectInfo = new DirectInfo { Address = "127.0.0.1", Port = (uint)port, AEtitle = server.AETitle }
				};
				// The settings hold a single printer whose DirectInfo targets the local server.
				// Its modes are then read back through the settings, and the smallest grey mode by
				// pixel area is chosen.
				SerializableSettings<DirectDICOMPrinters>.Instance.Printers = new[] { printer };
				PrinterMode mode = SerializableSettings<DirectDICOMPrinters>.Instance.Printers[0].Modes.Where(m => !m.IsColor).OrderBy(m => m.Size.Width * m.Size.Height).First();
				var settings = SerializableSettings<DICOMPrinterSettings>.Instance;
				// The print settings select that printer and mode, portrait orientation and one
				// copy. The form is expected to adopt this mode, as its first assertion checks.
				settings.PrinterGuid = printer.Guid;
				settings.PrinterModeGuid = mode.Guid;
				settings.IsLandscape = false;
				settings.CopiesCount = 1;

				var cells = TwoCells();
				cells[0].Image = Flat(40);
				cells[1].Image = Flat(220);
				// The form takes an array of pages, each an array of cells; here there is one page
				// holding the two cells.
				using (var form = new DICOMPrintForm(new[] { cells }))
				{
					Assert.AreEqual(mode.Guid, form.CurrentPrinterMode.Guid);
					// As a user would, wait for the preview before printing: its render thread
					// measures text too, and libgdiplus text is not safe on two threads at once.
					var preview = Controls(form).OfType<Welsario.Imaging.Windows.ImageWnd>().Single();
					var placeholder = preview.Series;
					// Waits up to 1200 rounds of 50 ms, about 60 seconds, for the preview's Series
					// to be replaced, pumping messages meanwhile.
					for (int i = 0; i < 1200 && preview.Series == placeholder; i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(50);
					}
					Assert.AreNotSame(placeholder, preview.Series, "the preview is rendered");
					// A failed print ends in a modal message box: close it and fail with its text.
					string errorBox = null;
					// A Windows Forms Timer ticks on this thread through the message loop, so it
					// keeps firing while a modal box opened inside ProcessPrinting runs its own
					// loop.
					using (var closer = new Timer { Interval = 200 })
					{
						closer.Tick += delegate
						{
							// ToArray takes a copy, so closing a box does not alter OpenForms
							// while it is being enumerated.
							foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
							{
								errorBox = "message box \"" + box.Text + "\"";
								box.Close();
							}
						};
						closer.Start();
						form.ProcessPrinting();
					}
					Assert.IsNull(errorBox, "the print ended in a message box (Printing fail)");
				}

				// One .dcm file per film image box and one print*.txt file per print action are
				// expected: one page and one copy give one of each.
				var films = Directory.GetFiles(folder, "*.dcm");
				Assert.AreEqual(1, films.Length, "one film image box");
				Assert.AreEqual(1, Directory.GetFiles(folder, "print*.txt").Length, "one print action");
				var film = DicomImageReader.GetImages(films[0]).Single();
				using (var scope = DirectImageBufferProxy.GetBufferScope(film.Data))
				{
					var buffer = scope.Buffer;
					// The film is stored at the chosen mode's size, not at the 64 by 64 size of
					// the source images.
					Assert.AreEqual(mode.Size, buffer.Size);
					// The darker image fills the left half of the film, the brighter one the right.
					Assert.Less(Mean(buffer, 0, buffer.Width / 2), Mean(buffer, buffer.Width / 2, buffer.Width));
				}
			}
			finally
			{
				server.Stop();
				Directory.Delete(folder, true);
			}
		}

		// ---- Film sheet windows (SheetView) ----

		[Test]
		public void SheetWindows_SplitOrUnitedInARegularGrid_KeepNoRowOrColumnOfThatGrid()
		{
			using (var sheet = new Welsario.MultiVox.Mode2D.SheetView())
			{
				// Each case starts from a regular 2 by 2 layout. Splitting the fourth window 2, 1
				// or uniting the first two makes the layout irregular, after which every window is
				// expected to report Row and Column as -1.
				sheet.SheetLayout = new Welsario.MultiVox.Configuration.SheetLayout(2, 2);
				sheet.SplitWindow(sheet.Windows[3], 2, 1);
				Assert.IsFalse(sheet.SheetLayout.Regular);
				Assert.IsTrue(sheet.Windows.All(w => w.Row == -1 && w.Column == -1), "after a split");

				sheet.SheetLayout = new Welsario.MultiVox.Configuration.SheetLayout(2, 2);
				sheet.UniteWindows(new[] { sheet.Windows[0], sheet.Windows[1] });
				Assert.IsTrue(sheet.Windows.All(w => w.Row == -1 && w.Column == -1), "after a union");
			}
		}
	}
}
