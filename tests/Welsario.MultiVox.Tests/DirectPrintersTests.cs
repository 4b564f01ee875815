using System;
using System.Linq;
using NUnit.Framework;
using Welsario.Dicom.Services.Printing;
using Welsario.MultiVox.FilmMaker;
using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Tests
{
	[TestFixture]
	public class DirectPrintersTests
	{
		[Test]
		public void LoadingPrinters_KeepsKnownModelsWithFreshModesAndDropsUnknown()
		{
			// The model must have at least one mode, so the refreshed list is not empty and
			// Modes[0] exists.
			Printer model = PrinterDictionary.Printers.First(p => p.Modes.Length > 0);
			var known = new DicomPrinter { Name = "known", ModelGuid = model.Guid, Modes = new PrinterMode[0] };
			var unknown = new DicomPrinter { Name = "unknown", ModelGuid = Guid.NewGuid() };

			// Assigning Printers does the filtering: the printer with an unknown ModelGuid is
			// dropped, and the known one gets the model's modes in place of its empty array.
			var settings = new DirectDICOMPrinters { Printers = new[] { known, unknown } };

			Assert.AreEqual(new[] { "known" }, settings.Printers.Select(p => p.Name).ToArray());
			Assert.AreEqual(model.Modes.Select(m => m.Guid).ToArray(), settings.Printers[0].Modes.Select(m => m.Guid).ToArray());
			Assert.IsNotEmpty(settings.Printers[0].Modes[0].FilmSizeID);
		}
	}
}
