/*
 * Tests two DICOM export helpers. The temporary LUT store keeps only the most recently stored
 * parameters. An anonymizing export context fills the patient module of a series that has no
 * database record, reporting it filled, with an anonymized name built from the patient ID.
 */
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DicomExport;
using Image = Welsario.Imaging.Image;
using PixelFormat = Welsario.Imaging.PixelFormat;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class FrameExportTest
	{
		[Test]
		public void RestoredLutIsTheLastOneStored()
		{
			var image = new Image(4, 4, PixelFormat.Y2);
			// The two LutParams arguments are width and then level, as the asserts read them back.
			image.Lut.Params = new LutParams(100, 50);
			FrameDbInfoHelper.StoreLutToTemporary(image);
			image.Lut.Params = new LutParams(400, 200);
			FrameDbInfoHelper.StoreLutToTemporary(image);

			// Overwritten with other values so that the restore is visible; the restore must give
			// 400/200, not the first stored 100/50.
			image.Lut.Params = new LutParams(1, 1);
			FrameDbInfoHelper.RestoreLutFromTemporary(image);
			Assert.AreEqual(400, image.Lut.Params.Width);
			Assert.AreEqual(200, image.Lut.Params.Level);
		}

		[Test]
		public void PatientModuleOfASeriesWithoutRecordIsReportedFilled()
		{
			var dataSet = new DicomDataSet();
			dataSet.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Doe^John"));
			dataSet.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P1"));
			var image = new Image(4, 4, PixelFormat.Y2) { DataSet = dataSet };
			var series = new ImageSeries(image);
			// With UseAnonymization on, the name becomes "Anonym (P1)", made from the patient ID
			// P1 rather than from "Doe^John".
			var context = new DicomExportContext(null, null) { UseAnonymization = true };
			var module = new PatientModule();

			// The writer reads an unfilled module back from the source data set, which would bring
			// the real name back.
			Assert.IsTrue(context.FillDicomModule((DicomIOD)null, module, series, image));
			Assert.AreEqual("Anonym (P1)", module.Name);
		}
	}
}
