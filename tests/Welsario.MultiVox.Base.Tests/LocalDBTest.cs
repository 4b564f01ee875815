/*
 * Tests the local DICOM database. A small DICOM file is written into a scratch folder, added to
 * Storage, and looked up by study, by instance and by patient. The database file sits in common
 * application data, where an earlier database may already exist, so TearDown deletes it only if
 * this test created it and otherwise removes just the test's instance.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.MultiVox.Base.LocalDB;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class LocalDBTest
	{
		private const string StudyUID = "1.2.643.18619941.9.1";
		private const string InstanceUID = "1.2.643.18619941.9.1.1.1";
		private string folder;
		private string dbPath;
		private bool dbExisted;

		[SetUp]
		public void SetUp()
		{
			folder = Path.Combine(Path.GetTempPath(), "mvlocaldb-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MVXLocalDB.sdf");
			// Recorded before the test runs, so TearDown knows whether the database file is this
			// test's own.
			dbExisted = File.Exists(dbPath);
		}

		[TearDown]
		public void TearDown()
		{
			if (!dbExisted)
			{
				if (File.Exists(dbPath)) File.Delete(dbPath);
			}
			else
			{
				using (var context = Storage.QueryContext())
					Storage.RemoveItem(InstanceUID, context);
			}
			Directory.Delete(folder, true);
		}

		private static void WriteImage(string path)
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, InstanceUID));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "CT"));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Local^Patient"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "LP-7"));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, StudyUID));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, StudyUID + ".1"));
			// Series number 3 is read back later as item.SeriesNumber.
			ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, 3));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, 1));
			using (var stream = File.Create(path))
			using (var writer = new DicomFileWriter(stream))
				writer.Write(ds);
		}

		[Test]
		public void StoredDicomFileIsFoundByStudyInstanceAndPatient()
		{
			string file = Path.Combine(folder, "IM1.dcm");
			WriteImage(file);

			// Init comes before any AddItem or lookup.
			Storage.Init();
			Storage.AddItem(file);

			CollectionAssert.AreEqual(new[] { file }, Storage.FilesWithStudyInstanceUID(StudyUID));
			Assert.AreEqual(file, Storage.ItemFilePath(InstanceUID));
			// Looks up by the family-name part of "Local^Patient" and by the patient ID. Single is
			// applied after filtering by instance, since an existing database may hold other items
			// for the same query.
			var item = Storage.ItemsForPatient("Local", "LP-7").Single(w => w.InstanceUID == InstanceUID);
			Assert.AreEqual("CT", item.Modality);
			Assert.AreEqual(3, item.SeriesNumber);
			// An unknown instance UID gives null rather than an exception.
			Assert.IsNull(Storage.ItemFilePath("1.2.3.4.5"));

			// The same instance cannot be stored twice.
			Assert.Throws<InvalidOperationException>(() => Storage.AddItem(file));
		}
	}
}
