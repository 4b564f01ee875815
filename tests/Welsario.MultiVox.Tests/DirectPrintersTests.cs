/*
 * Checks the direct DICOM printer settings. Assigning Printers keeps only printers whose model is
 * in PrinterDictionary and gives each the model's modes. The settings tab's rollback undoes both a
 * title edit and a magnification change. The second test keeps the stored settings file, then
 * restores or deletes it and reloads, so stored settings end as they began.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Services.Printing;
using Welsario.Framework;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.FilmMaker.SettingsTab;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Tests
{
	[TestFixture]
	public class DirectPrintersTests
	{
		[Test]
		public void LoadingPrinters_KeepsKnownModelsWithFreshModesAndDropsUnknown()
		{
			Printer model = PrinterDictionary.Printers.First(p => p.Modes.Length > 0);
			var known = new DicomPrinter { Name = "known", ModelGuid = model.Guid, Modes = new PrinterMode[0] };
			var unknown = new DicomPrinter { Name = "unknown", ModelGuid = Guid.NewGuid() };

			var settings = new DirectDICOMPrinters { Printers = new[] { known, unknown } };

			Assert.AreEqual(new[] { "known" }, settings.Printers.Select(p => p.Name).ToArray());
			// The known printer had no modes; after assignment it has the model's modes, matched
			// by Guid in the same order.
			Assert.AreEqual(model.Modes.Select(m => m.Guid).ToArray(), settings.Printers[0].Modes.Select(m => m.Guid).ToArray());
			Assert.IsNotEmpty(settings.Printers[0].Modes[0].FilmSizeID);
		}

		[Test]
		public void SettingsTabRollback_AfterMagnificationChange_DiscardsAllEdits()
		{
			string path = SerializableSettings<DirectDICOMPrinters>.FilePath;
			string saved = File.Exists(path) ? File.ReadAllText(path) : null;
			try
			{
				// Load reads the stored file, giving the values that rollback should return to.
				string title = SerializableSettings<DirectDICOMPrinters>.Load().MultiVoxAETitle;
				var magnificationType = SerializableSettings<DirectDICOMPrinters>.Instance.Magnification;
				using (var tab = new DirectPrinterSettingsTab())
				{
					tab.Controls.Find("textBox_MVOXAETitle", true).Single().Text = title + "X";
					var magnification = (ComboBox)tab.Controls.Find("comboBox_Magnification", true).Single();
					// Moves to the next item and wraps from the last to the first, so with two or
					// more items the choice always changes.
					magnification.SelectedIndex = (magnification.SelectedIndex + 1) % magnification.Items.Count;
					tab.RollbackChanges();
				}

				Assert.AreEqual(title, SerializableSettings<DirectDICOMPrinters>.Instance.MultiVoxAETitle);
				Assert.AreEqual(magnificationType, SerializableSettings<DirectDICOMPrinters>.Instance.Magnification);
			}
			finally
			{
				if (saved == null)
					File.Delete(path);
				else
					File.WriteAllText(path, saved);
				// Reloading makes Instance match the restored file again for later tests.
				SerializableSettings<DirectDICOMPrinters>.Load();
			}
		}
	}
}
