/*
 * Sets up, once per fixture, a temporary folder of three DICOM files: two CT instances of patient
 * P-1 in one study and one MR instance of P-2 in another. A PacsStandIn serves them on a free
 * port, and the QR settings singleton lists it as its only source. C-MOVE results are sent under
 * the calling AE title MVTEST to QRCMovePort, which the PACS maps to that loopback endpoint. The
 * tests query through Session, through the QRForm window and against an unreachable port, and they
 * retrieve into local storage. The folder and PACS are shared by all tests, including those in the
 * other file of this partial class.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.Mode2D.DicomQR;
using Welsario.MultiVox.Mode2D.DicomQR.Retrieve;
using Welsario.PacsServer;

namespace Welsario.MultiVox.Tests
{
	/// <summary>
	/// The Q/R window's query (Session) and retrieve (Retriever with the local-storage storer)
	/// against the PACS stand-in (stubs/Welsario.PacsServer) over a folder of three images in two
	/// studies. The program finds the PACS through its Q/R settings (QRSettings.Items), and the
	/// PACS sends C-MOVE results to the AE title and port of those settings.
	/// </summary>
	[TestFixture]
	public partial class QueryRetrieveTests
	{
		/// <summary>
		/// Study instance UIDs are used both for writing the files and in assertions; WriteImage
		/// derives the series and instance UIDs from them.
		/// </summary>
		const string StudyCT = "1.2.826.0.1.3680043.2.1125.77.1";
		const string StudyMR = "1.2.826.0.1.3680043.2.1125.77.2";

		/// <summary>
		/// Per-fixture state, set in StartPacs and released in StopPacs.
		/// </summary>
		string folder;
		PacsStandIn pacs;

		/// <summary>
		/// Asks the OS for a free loopback port by binding port 0, then releases it so the caller
		/// can bind it.
		/// </summary>
		static int FreePort()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}

		/// <summary>
		/// Writes a minimal DICOM file with series UID study + ".1", instance UID study + ".1." +
		/// instance and series number 1. For example, StudyCT with instance 2 gives instance UID
		/// StudyCT + ".1.2", as the move test expects. The study date is today, so a last-week
		/// period filter matches it.
		/// </summary>
		static void WriteImage(string path, string patientID, string modality, string study, int instance)
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, study + ".1." + instance));
			ds.Add(new DicomElement(0x00080020, DicomLib.VR.DA, DateTime.Now.Date));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, modality));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^" + patientID));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, patientID));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, study));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, study + ".1"));
			ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, 1));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, instance));
			using (var stream = File.Create(path))
			using (var writer = new DicomFileWriter(stream))
				writer.Write(ds);
		}

		[OneTimeSetUp]
		public void StartPacs()
		{
			folder = Path.Combine(Path.GetTempPath(), "mvqr-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "pacs"));
			WriteImage(Path.Combine(folder, "pacs", "ct1.dcm"), "P-1", "CT", StudyCT, 1);
			WriteImage(Path.Combine(folder, "pacs", "ct2.dcm"), "P-1", "CT", StudyCT, 2);
			WriteImage(Path.Combine(folder, "pacs", "mr1.dcm"), "P-2", "MR", StudyMR, 1);

			var settings = SerializableSettings<QRSettings>.Instance;
			settings.CallingAETitle = "MVTEST";
			settings.QRCMovePort = FreePort();
			settings.BackgroundLoading = false;
			pacs = new PacsStandIn(Path.Combine(folder, "pacs"), FreePort(), "TESTPACS");
			// The MOVE destination is registered before Start, and the settings source uses
			// pacs.Port, so queries and moves reach this server.
			pacs.MoveDestinations["MVTEST"] = new IPEndPoint(IPAddress.Loopback, settings.QRCMovePort);
			pacs.Start();
			settings.Items = new[]
			{
				new QRSettings.QRSourceItem { Name = "PACS", AETitle = pacs.AETitle, Address = "127.0.0.1", Port = pacs.Port, UseMOVE = true }
			};
		}

		[OneTimeTearDown]
		public void StopPacs()
		{
			pacs.Stop();
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Runs one C-FIND through a new Session against the first configured source and returns
		/// what EndQuery gives for the BeginQuery handle.
		/// </summary>
		static CStudyResponce[] Find(Query query)
		{
			var session = new Session();
			return session.EndQuery(session.BeginQuery(SerializableSettings<QRSettings>.Instance.Items[0], query, null, null));
		}

		[Test]
		public void StudyQuery_FindsTheStudiesOfThePacs_AndOnlyThoseMatchingTheFilter()
		{
			// An empty Query matches both studies. Their order is not assumed, hence
			// AreEquivalent, though the source name is read from the first result.
			var all = Find(new Query());
			CollectionAssert.AreEquivalent(new[] { StudyCT, StudyMR }, all.Select(s => s.studyReponse.StudyInstanceUID).ToArray());
			Assert.AreEqual("PACS", all[0].source.Name);

			// Patient, modality and a last-week period narrow the result to the CT study dated
			// today, while the MR filter for the same patient finds nothing.
			var period = Period.LastWeek.ToDateTimePeriod();
			var found = Find(new Query { PatientID = "P-1", Modalities = new[] { "CT" }, DateFrom = period[0], DateTo = period[1] });
			Assert.AreEqual(new[] { StudyCT }, found.Select(s => s.studyReponse.StudyInstanceUID).ToArray());
			Assert.AreEqual("P-1", found[0].studyReponse.PatientID);

			Assert.IsEmpty(Find(new Query { PatientID = "P-1", Modalities = new[] { "MR" } }));
		}

		/// <summary>
		/// Searches all descendants by Name and requires exactly one match.
		/// </summary>
		static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		[Test]
		public void SearchInTheQRWindow_ListsTheStudiesOfTheChosenSource()
		{
			// The form reads its source and period from QRUserSettings, so these are set before it
			// is created: the fixture's source and Period.None.
			MultiVoxInstance.MainContext = new WindowsFormsSynchronizationContext();
			SerializableSettings<QRUserSettings>.Instance.LastSourceGuid = SerializableSettings<QRSettings>.Instance.Items[0].Id;
			SerializableSettings<QRUserSettings>.Instance.Period = Period.None;
			using (var form = new QRForm())
			{
				form.Show();
				Find<TextBox>(form, "textBox_PatientID").Text = "P-2";
				Find<Button>(form, "button_Search").PerformClick();
				var grid = Find<DataGridView>(form, "dataGridView_Result");
				// Polls up to 200 rounds of 50 ms, about ten seconds, until the search results
				// reach the grid.
				for (int i = 0; i < 200 && grid.Rows.Count == 0; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);
				}
				Assert.AreEqual(1, grid.Rows.Count);
				Assert.AreEqual("P-2", grid.Rows[0].Cells["PatientIDColumn"].Value);
				form.Close();
			}
		}

		[Test]
		public void StudyQuery_ToUnreachableSource_ReportsFailureAndReturnsNull()
		{
			var session = new Session();
			string last = null;
			session.QueryStateChanged += (s, text, state) => last = text;
			// No listener is bound to the port FreePort returns, so the C-FIND cannot connect.
			var source = new QRSettings.QRSourceItem { Name = "none", AETitle = "NONE", Address = "127.0.0.1", Port = FreePort() };
			// EndQuery is expected to return null rather than throw, and the last
			// QueryStateChanged text names the failure.
			var result = session.EndQuery(session.BeginQuery(source, new Query(), null, null));
			Assert.IsNull(result);
			Assert.AreEqual("C-Find request failed", last);
		}

		[Test]
		public void BackgroundLoadOfATruncatedRetrievedFile_DoesNotThrowOnThePoolThread()
		{
			// A file cut to half its length is passed to the private _BackgroundLoad through
			// reflection. Invoke wraps any exception in TargetInvocationException, which
			// DoesNotThrow would report.
			string path = Path.Combine(folder, "truncated.dcm");
			WriteImage(path, "P-3", "CT", StudyCT + ".9", 1);
			using (var stream = File.Open(path, FileMode.Open))
				stream.SetLength(stream.Length / 2);
			// LoadInstance runs this on a pool thread, where an exception ends the process.
			var load = typeof(MultiVoxLoader).GetMethod("_BackgroundLoad", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			Assert.DoesNotThrow(() => load.Invoke(new MultiVoxLoader(), new object[] { path }));
		}

		/// <summary>
		/// A progress sink that ignores progress, never cancels and records whether Finish was
		/// called.
		/// </summary>
		class ProgressRecord : IDicomProgressContainer
		{
			public bool Finished;
			public void Progress(IRetrieveProgressResponse progress) { }
			public void Finish() { Finished = true; }
			public bool IsCanceled { get { return false; } }
		}

		[Test]
		public void StudyMove_StoresTheFoundStudyInTheLocalStorage()
		{
			// Whether the database file exists is checked before Storage.Init. This tells cleanup
			// whether to delete the whole file or only the rows this test added.
			string dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MVXLocalDB.sdf");
			bool dbExisted = File.Exists(dbPath);
			string storagePath = SerializableSettings<LocalDBSettings>.Instance.StoragePath;
			SerializableSettings<LocalDBSettings>.Instance.StoragePath = Path.Combine(folder, "storage");
			StoreInformation[] stored = new StoreInformation[0];
			try
			{
				Storage.Init();
				var study = Find(new Query { PatientID = "P-1" }).Single();
				var progress = new ProgressRecord();

				stored = new Retriever(study, null, progress, new MultiVoxStorerFactory(), null).GetItems().ToArray();

				// Only P-1's two CT instances are moved. They are stored under the redirected path
				// and found again by their study UID.
				CollectionAssert.AreEquivalent(new[] { StudyCT + ".1.1", StudyCT + ".1.2" }, stored.Select(s => s.InstanceUID).ToArray());
				Assert.IsTrue(stored.All(s => File.Exists(s.FilePath) && s.FilePath.StartsWith(Path.Combine(folder, "storage"))));
				CollectionAssert.AreEquivalent(stored.Select(s => s.FilePath).ToArray(), Storage.FilesWithStudyInstanceUID(StudyCT));
				Assert.IsEmpty(Storage.FilesWithStudyInstanceUID(StudyMR));
				Assert.IsTrue(progress.Finished);
			}
			finally
			{
				SerializableSettings<LocalDBSettings>.Instance.StoragePath = storagePath;
				if (!dbExisted)
				{
					if (File.Exists(dbPath)) File.Delete(dbPath);
				}
				else
				{
					using (var context = Storage.QueryContext())
						foreach (var s in stored)
							Storage.RemoveItem(s.InstanceUID, context);
				}
			}
		}
	}
}
