/*
 * Writes one small DICOM image into a temporary folder and builds a DICOMDIR for that folder with
 * DicomDirBuilder. It writes the DICOMDIR under its upper-case name, then points a DicomCDMonitor
 * at a DriveInfo made for the folder. The test passes when the monitor's directory holds exactly
 * one patient, with the patient ID written into the image. SetUp and TearDown give each run its
 * own uniquely named folder and remove it with everything in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Utils;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// File > Import DICOM CD: the CD monitor reads the DICOMDIR at the root of the disc, named in
	/// upper case as CDs name it.
	/// </summary>
	[TestFixture]
	public class DicomCDTest
	{
		string folder;

		[SetUp]
		public void SetUp()
		{
			// The GUID in N format (32 hex digits, no dashes) keeps separate runs from sharing a
			// folder.
			folder = Path.Combine(Path.GetTempPath(), "DicomCDTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
		}

		[TearDown]
		public void TearDown()
		{
			// The delete is recursive because the test leaves both the image and the DICOMDIR
			// inside the folder.
			Directory.Delete(folder, true);
		}

		[Test]
		public void UpperCaseDicomDir_AtTheRootOfTheDisc_IsRead()
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.643.18619941.23.1.1.1"));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "OT"));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P-23"));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, "1.2.643.18619941.23.1"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.23.1.1"));
			ds.Add(new DicomElement(0x00200010, DicomLib.VR.SH, "S1"));
			ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, 1));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, 1));
			ds.Add(new DicomElement(0x00280002, DicomLib.VR.US, 1));
			ds.Add(new DicomElement(0x00280004, DicomLib.VR.CS, "MONOCHROME2"));
			ds.Add(new DicomElement(0x00280010, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x00280011, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(0x00280100, DicomLib.VR.US, 8));
			ds.Add(new DicomElement(0x00280101, DicomLib.VR.US, 8));
			ds.Add(new DicomElement(0x00280102, DicomLib.VR.US, 7));
			ds.Add(new DicomElement(0x00280103, DicomLib.VR.US, 0));
			using (var stream = File.Create(Path.Combine(folder, "IM1")))
			using (var writer = new DicomFileWriter(stream))
				writer.Write(ds);
			// ParseFolder runs while IM1 is the only file in the folder, so the directory lists
			// just that image and not the DICOMDIR written after it.
			var dir = DicomDirBuilder.ParseFolder(folder, null);
			// The name is upper case, as on a disc, which matters on a case-sensitive file system.
			dir.FileInfo = new FileInfo(Path.Combine(folder, "DICOMDIR"));
			dir.Write();

			// Mono makes a DriveInfo per mount point with this constructor (GetDrives): the folder
			// stands for the mounted disc.
			var drive = (DriveInfo)Activator.CreateInstance(typeof(DriveInfo), BindingFlags.NonPublic | BindingFlags.Instance,
				null, new object[] { folder, "iso9660" }, null);
			// The assertion follows construction with no wait, so the DICOMDIR has been read by
			// the time the constructor returns.
			var monitor = new DicomCDMonitor(drive);

			// Single throws if the directory lists no patient or more than one, so this also
			// checks that one image yields one patient record.
			Assert.AreEqual("P-23", monitor.DicomDir.Patients.Single().TagPatientID);
		}
	}
}
