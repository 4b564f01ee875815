/*
 * Builds a folder of small DICOM files, turns it into a DICOMDIR with DicomDirBuilder.ParseFolder,
 * writes that file and reads it back. The first test reads it with DicomDirReader and walks the
 * patient, study, series and image records. The second test hands it to DicomFileReader, which
 * must refuse it. SetUp creates a fresh temp folder with a SER1 subfolder before each test, and
 * TearDown deletes it.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using Welsario.Dicom.Lib.Utils;

namespace Welsario.Dicom.Lib.Tests
{
	[TestFixture]
	public class DicomDirTest
	{
		string _folder;

		[SetUp]
		public void SetUp()
		{
			_folder = Path.Combine(Path.GetTempPath(), "dicomdir-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(_folder, "SER1"));
		}

		[TearDown]
		public void TearDown()
		{
			Directory.Delete(_folder, true);
		}

		/// <summary>
		/// All images share the patient, study and series, and only the SOP instance UID suffix and
		/// the instance number differ, so two calls yield one series of two images. The pixel
		/// module describes a 2 by 2 8-bit frame, but no pixel data element is added.
		/// </summary>
		static void WriteImage(string path, int instanceNumber)
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.643.18619941.3.1.1." + instanceNumber));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "OT"));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P-1"));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, "1.2.643.18619941.3.1"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.3.1.1"));
			ds.Add(new DicomElement(0x00200010, DicomLib.VR.SH, "S1"));
			ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, 1));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, instanceNumber));
			ds.Add(new DicomElement(0x00280002, DicomLib.VR.US, 1));
			ds.Add(new DicomElement(0x00280004, DicomLib.VR.CS, "MONOCHROME2"));
			ds.Add(new DicomElement(0x00280010, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x00280011, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x00280100, DicomLib.VR.US, 8));
			ds.Add(new DicomElement(0x00280101, DicomLib.VR.US, 8));
			ds.Add(new DicomElement(0x00280102, DicomLib.VR.US, 7));
			ds.Add(new DicomElement(0x00280103, DicomLib.VR.US, 0));
			using (var stream = File.Create(path))
			using (var writer = new DicomFileWriter(stream))
				writer.Write(ds);
		}

		[Test]
		public void DicomDirBuiltFromFolderIsWrittenAndReadBack()
		{
			// IM2 is written before IM1, yet the asserts below expect IM1 first, so record order
			// does not follow write order.
			WriteImage(Path.Combine(_folder, "SER1", "IM2"), 2);
			WriteImage(Path.Combine(_folder, "SER1", "IM1"), 1);
			// A non-DICOM file in the folder; the asserts show that it adds no patient or image
			// record.
			File.WriteAllText(Path.Combine(_folder, "README.TXT"), "not a DICOM file");

			var dir = DicomDirBuilder.ParseFolder(_folder, null);
			// Write stores to FileInfo, so FileInfo must be set first.
			dir.FileInfo = new FileInfo(Path.Combine(_folder, "DICOMDIR"));
			dir.Write();

			DicomDir read;
			using (var stream = File.OpenRead(dir.FileInfo.FullName))
			using (var reader = new DicomDirReader(stream))
				read = reader.Read(new DicomDir(dir.FileInfo));

			var patient = read.Patients.Single();
			Assert.AreEqual("P-1", patient.TagPatientID);
			// Walks from patient to study to series; each Single fails unless that level has
			// exactly one record.
			var series = patient.SubRecords.Single().SubRecords.Single();
			Assert.AreEqual("1.2.643.18619941.3.1.1", series.TagSeriesInstanceUID);
			var images = series.SubRecords;
			Assert.AreEqual(2, images.Count);
			// The referenced file ID is the path below the folder, with one component per folder
			// or file name.
			Assert.AreEqual(new[] { "SER1", "IM1" }, images[0].TagReferencedFileID);
			Assert.AreEqual(new[] { "SER1", "IM2" }, images[1].TagReferencedFileID);
			Assert.AreEqual("1.2.643.18619941.3.1.1.1", images[0].TagReferencedSOPInstanceUIDInFile);
		}

		[Test]
		public void DicomDirIsRefusedByThePlainFileReader()
		{
			WriteImage(Path.Combine(_folder, "SER1", "IM1"), 1);
			var dir = DicomDirBuilder.ParseFolder(_folder, null);
			dir.FileInfo = new FileInfo(Path.Combine(_folder, "DICOMDIR"));
			dir.Write();

			using (var stream = File.OpenRead(dir.FileInfo.FullName))
			using (var reader = new DicomFileReader(stream))
			{
				var ex = Assert.Throws<DicomException>(() => reader.ReadDataSet());
				Assert.AreEqual(DicomExceptionType.DicomDirNotAllowed, ex.Type);
			}
		}
	}
}
