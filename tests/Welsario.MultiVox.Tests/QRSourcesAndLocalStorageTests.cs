/*
 * Adds to the QueryRetrieveTests fixture two window-level tests that rely on its shared folder,
 * PACS source and Find helpers. The first adds a source through a QRSettingsPage hosted in a bare
 * form and reads the settings file back. It saves both the file on disk and the in-memory settings
 * beforehand, so the fixture's single source is restored afterwards. The second moves the P-1
 * study into local storage under the fixture folder and polls a LocalDBForm until its grid lists
 * it. It then removes the stored items from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Framework;
using Welsario.MultiVox.Base.LocalDB;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Mode2D.DicomQR;
using Welsario.MultiVox.Mode2D.DicomQR.Retrieve;

namespace Welsario.MultiVox.Tests
{
	/// <summary>
	/// A Q/R source added on the settings page (Parameters > DICOM Query/Retrieve), and a study
	/// moved from the PACS stand-in as listed by the local storage window (File > Local storage).
	/// Uses the PACS and settings of QueryRetrieveTests.
	/// </summary>
	public partial class QueryRetrieveTests
	{
		/// <summary>
		/// Flattens the control tree depth first, parent before children, by recursing through
		/// SelectMany.
		/// </summary>
		static IEnumerable<Control> Descendants(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		[Test]
		public void SourceAddedOnTheSettingsPage_IsReadBackFromTheSettingsFile()
		{
			// Two copies are kept: the file text (null when no file exists) and the in-memory
			// settings in a stream. Committing the page writes the file, and the other tests
			// expect only the fixture's PACS source.
			string path = SerializableSettings<QRSettings>.FilePath;
			string saved = File.Exists(path) ? File.ReadAllText(path) : null;
			var fixtureSettings = new MemoryStream();
			SerializableSettings<QRSettings>.Instance.Save(fixtureSettings);
			try
			{
				using (var form = new Form())
				{
					var page = new QRSettingsPage { Dock = DockStyle.Fill };
					form.Controls.Add(page);
					form.Show();
					Descendants(page).OfType<Button>().Single(b => b.Text == "Add source").PerformClick();
					// The new source is taken as the last grid row; the cells are addressed by the
					// grid's column names.
					var row = Descendants(page).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Last();
					row.Cells["Name"].Value = "Added";
					row.Cells["AETitle"].Value = "ADDED";
					row.Cells["Address"].Value = "127.0.0.1";
					row.Cells["Port"].Value = 11104;
					row.Cells["UseMOVE"].Value = true;
					page.CommitChanges();
				}

				var items = SerializableSettings<QRSettings>.Load().Items;
				// The fixture's PACS source stays first with the added one after it, and
				// ToDicomConfig is expected to join Address and Port into one endpoint.
				Assert.AreEqual(new[] { "PACS", "Added" }, items.Select(i => i.Name).ToArray());
				Assert.AreEqual("ADDED", items[1].AETitle);
				Assert.AreEqual("127.0.0.1:11104", items[1].ToDicomConfig().EndPoint.ToString());
				Assert.IsTrue(items[1].UseMOVE);
			}
			finally
			{
				// With no file before the test, the written one is removed; otherwise the old text
				// is written back. The in-memory instance is then reloaded from the stream,
				// rewound to its start.
				if (saved == null)
					File.Delete(path);
				else
					File.WriteAllText(path, saved);
				fixtureSettings.Position = 0;
				SerializableSettings<QRSettings>.Load(fixtureSettings);
			}
		}

		[Test]
		public void MovedStudy_IsListedInTheLocalStorageWindow()
		{
			// Storage is redirected into the fixture folder, and the old path is restored in
			// finally.
			string storagePath = SerializableSettings<LocalDBSettings>.Instance.StoragePath;
			SerializableSettings<LocalDBSettings>.Instance.StoragePath = Path.Combine(folder, "storage");
			// Starts out empty so that the cleanup loop does nothing if retrieval throws.
			StoreInformation[] stored = new StoreInformation[0];
			try
			{
				Storage.Init();
				var study = Find(new Query { PatientID = "P-1" }).Single();
				// The stored items are kept so that finally can remove them from the database even
				// if an assertion fails.
				stored = new Retriever(study, null, new ProgressRecord(), new MultiVoxStorerFactory(), null).GetItems().ToArray();

				using (var form = new LocalDBForm(null))
				{
					form.Show();
					Find<TextBox>(form, "textBox_PatientID").Text = "P-1";
					var grid = Find<DataGridView>(form, "dataGridView_Items");
					Func<LocalDBForm.DisplayItem> listed = () => grid.Rows.Cast<DataGridViewRow>()
						.Select(r => (LocalDBForm.DisplayItem)r.DataBoundItem)
						.FirstOrDefault(d => d.PatientID == "P-1" && d.Modality == "CT");
					// Polls up to 100 rounds of 20 ms, about two seconds, until exactly one row is
					// listed and that row is the P-1 CT entry.
					for (int i = 0; i < 100 && (grid.Rows.Count != 1 || listed() == null); i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
					}
					Assert.AreEqual(1, grid.Rows.Count);
					Assert.AreEqual("Test^P-1", listed().PatientName);
					Assert.AreEqual("1", listed().SeriesNumber);
					// The fixture's two CT files of patient P-1 share one series, so they are
					// counted as two items of that series.
					Assert.AreEqual(2, listed().ItemsCount);
					form.Close();
				}
			}
			finally
			{
				SerializableSettings<LocalDBSettings>.Instance.StoragePath = storagePath;
				using (var context = Storage.QueryContext())
					foreach (var s in stored)
						Storage.RemoveItem(s.InstanceUID, context);
			}
		}
	}
}
