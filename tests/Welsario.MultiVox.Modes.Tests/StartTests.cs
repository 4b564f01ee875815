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
	[TestFixture, Apartment(ApartmentState.STA)]
	public class StartTests
	{
		MainForm form;
		PrintServerStandIn server;
		string folder;
		DicomPrinter printer;
		readonly List<string> boxes = new List<string>();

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
			Assert.AreEqual(3, boxes.Count(b => b.Contains("License exception")), string.Join("; ", boxes));
		}
	}
}
