using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Services.Printing;
using Welsario.DicomPrintServer;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.FilmMaker.PrintController;
using Welsario.MultiVox.FilmMode;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Mode2D;
using Image = Welsario.Imaging.Image;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;
using Timer = System.Windows.Forms.Timer;

namespace Welsario.MultiVox.Modes.Tests
{
	/// <summary>
	/// The start of the modes of part 033 (examples/MultiVoxModes) as the program runs it, with a
	/// direct DICOM printer of the settings on the print server stand-in; each test does one
	/// mode's job in the window it opens.
	/// </summary>
	[TestFixture]
	public partial class StartTests
	{
		MainForm form;
		PrintServerStandIn server;
		string folder;
		DicomPrinter printer;
		readonly List<string> boxes = new List<string>();
		string[] startBoxes;

		/// <summary>
		/// Closes the message boxes the start shows (a modal box would stop the test) and keeps
		/// their texts.
		/// </summary>
		Timer CloseBoxes()
		{
			var closer = new Timer { Interval = 200 };
			closer.Tick += delegate
			{
				foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
				{
					// Mono's message box draws its text; the form keeps it in a field.
					var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					boxes.Add(text == null ? box.Text : (string)text.GetValue(box));
					box.Close();
				}
			};
			closer.Start();
			return closer;
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (var d in Controls(c))
					yield return d;
			}
		}

		[OneTimeSetUp]
		public void Start()
		{
			folder = Path.Combine(Path.GetTempPath(), "mvmodes-" + Guid.NewGuid().ToString("N"));
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			server = new PrintServerStandIn(folder, port, "FILMSCP");
			server.Start();
			Printer model = PrinterDictionary.Printers.First(p => p.Modes.Any(m => !m.IsColor));
			printer = new DicomPrinter
			{
				Name = "film room", Guid = Guid.NewGuid(), ModelGuid = model.Guid,
				DirectInfo = new DirectInfo { Address = "127.0.0.1", Port = (uint)port, AEtitle = server.AETitle }
			};
			SerializableSettings<DirectDICOMPrinters>.Instance.Printers = new[] { printer };

			// What LocalSettings.FillModesDictionary finds beside the program: here the program is
			// the test runner, so the modes of part 033 are listed as it would list them.
			var modes = SerializableSettings<LocalSettings>.Instance.RegisteredModes;
			modes.Clear();
			foreach (var type in typeof(FilmMode.FilmMode).Assembly.GetTypes())
				foreach (ModeAttribute mode in type.GetCustomAttributes(typeof(ModeAttribute), true))
					modes.Add(new LocalSettings.AssemblyTypeMode(type.Assembly.GetName().Name, type.FullName, mode.ModeName, mode.ModeIndex, mode.CheckedByDefault), mode.CheckedByDefault);

			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			MultiVoxInstance.MainContext = SynchronizationContext.Current;
			using (CloseBoxes())
			{
				form = new MainForm();
				MultiVoxInstance.MainForm = form;
				form.Show();
				Application.DoEvents();
			}
			startBoxes = boxes.ToArray();
		}

		[OneTimeTearDown]
		public void Stop()
		{
			form.Dispose();
			server.Stop();
			Directory.Delete(folder, true);
		}

		[Test]
		public void Start_LoadsTheUnmarkedModes_AndRefusesTheLicensedOnesWithoutAKey()
		{
			CollectionAssert.AreEquivalent(new[] { typeof(FilmMode.FilmMode), typeof(MultiVoxLiteMode) },
				ModeSwitcher.Switcher.Modes.Select(m => m.GetType()));
			// 2D-mode and Additional monitor ([HaspDeployment]) and XA-mode (its licence flag).
			Assert.AreEqual(3, startBoxes.Count(b => b.Contains("License exception")), string.Join("; ", startBoxes));
		}

		static Image Flat(byte value)
		{
			var buffer = new ImageBuffer(64, 64, PixelFormat.Y);
			buffer.Initialize(value);
			return new Image(buffer);
		}

		static float Mean(ImageBuffer buffer, int x0, int x1)
		{
			float sum = 0;
			int n = 0;
			for (int y = buffer.Height / 4; y < buffer.Height * 3 / 4; y += 7)
				for (int x = x0; x < x1; x += 7, n++)
					sum += buffer.GetValue(x, y, ColorComponent.Y);
			return sum / n;
		}

		static T Find<T>(Control parent, string name) where T : Control
		{
			return Controls(parent).OfType<T>().Single(c => c.Name == name);
		}

		[Test, Timeout(180000)]
		public void FilmMaker_PrintsAFilmOfTwoImages_OnTheDirectDicomPrinter()
		{
			ModeSwitcher.Switcher.Switch(typeof(FilmMode.FilmMode));
			var mode = ModeSwitcher.Switcher.Get<FilmMode.FilmMode>();
			var series = new ImageSeries(new[] { Flat(40), Flat(220) });
			ImageSeriesList.Default.Add(series);

			// The film panel: the series fills the film, the printer and its smallest grey mode
			// are chosen, then Print.
			var panel = (FilmParametersControl)mode.ControllerList.Get<FilmParametersController>().UserControl;
			panel.Controller.FillBySeries(series);
			var printers = Find<ComboBox>(panel, "comboBox_Printers");
			printers.SelectedItem = printers.Items.Cast<DicomPrinter>().Single(p => p.Guid == printer.Guid);
			var modes = Find<ComboBox>(panel, "comboBox_PrinterModes");
			modes.SelectedItem = modes.Items.Cast<PrinterMode>().Where(m => !m.IsColor).OrderBy(m => m.Size.Width * m.Size.Height).First();
			var printerMode = (PrinterMode)modes.SelectedItem;

			// The print dialog: once its preview is drawn (its render thread measures text, and
			// libgdiplus text is not safe on two threads at once), OK.
			using (var ok = new Timer { Interval = 200 })
			{
				ok.Tick += delegate
				{
					var dialog = Application.OpenForms.OfType<DICOMPrintForm>().SingleOrDefault();
					var preview = dialog == null ? null : Controls(dialog).OfType<ImageWnd>().Single();
					if (preview != null && preview.Series != null && preview.Series.Count == 1 && preview.Series[0].Width > 1)
					{
						ok.Stop();
						Find<Button>(dialog, "button_OK").PerformClick();
					}
				};
				ok.Start();
				boxes.Clear();
				using (CloseBoxes())
					Find<ToolStrip>(panel, "toolStrip1").Items["button_PrintFilm"].PerformClick();
			}
			Assert.IsEmpty(boxes, "the print ended in a message box");

			var films = Directory.GetFiles(folder, "*.dcm");
			Assert.AreEqual(1, films.Length, "one film image box");
			var film = DicomImageReader.GetImages(films[0]).Single();
			using (var scope = DirectImageBufferProxy.GetBufferScope(film.Data))
			{
				Assert.AreEqual(printerMode.Size, scope.Buffer.Size);
				// The darker image is on the left of the film, the brighter one on the right.
				Assert.Less(Mean(scope.Buffer, 0, scope.Buffer.Width / 2), Mean(scope.Buffer, scope.Buffer.Width / 2, scope.Buffer.Width));
			}
		}

		static ToolStripItem MenuItem(ModeBase mode, string text)
		{
			return mode.MainMenu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(m => m.Name == text || m.Text == text);
		}

		[Test, Timeout(120000)]
		public void Lite_ShowsADroppedSeries_AndItsPanelsActOnIt()
		{
			ModeSwitcher.Switcher.Switch(typeof(MultiVoxLiteMode));
			var mode = ModeSwitcher.Switcher.Get<MultiVoxLiteMode>();
			var sheet = (SheetView)mode.UserControl;
			var series = new ImageSeries(new[] { Flat(60), Flat(100) });
			ImageSeriesList.Default.Add(series);

			// The series dropped from the series browser onto the first window.
			var window = sheet.Windows.OrderBy(w => w.Index).First();
			typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(window, new object[] { new DragEventArgs(new DataObject(series), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy) });
			Assert.AreSame(series[0], ((ImageWnd)window).Frame);

			// Layout 1x1 shows the active window over the whole sheet; Inversion inverts its image.
			sheet.ActivateWindow(window);
			MenuItem(mode, "toolStripMenuItem_1x1").PerformClick();
			Assert.AreEqual(SheetWindowMode.Maximized, window.SheetMode);
			Assert.IsFalse(sheet.Windows.Any(w => w != window && w.Visible));
			MenuItem(mode, "Invert").PerformClick();
			Assert.IsTrue(((ImageWnd)window).LUT.Inversion);
		}
	}
}
