/*
 * Writes three 2x2 DICOM images of one patient into a temporary folder, two in series 1 and one in
 * series 2, and parses the folder into a DICOM directory. It then opens MiscController's directory
 * dialog on that directory. A WinForms timer polls for the dialog, records the checked state of
 * its root nodes, checks them all and presses the accept button. The test then pumps messages
 * until two series are in the default series list or 20 seconds pass. That list is shared, so it
 * is cleared before and after each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Utils;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// Import of a DICOM folder as the File menu does it after the folder browser: the folder's
	/// DICOM directory is shown in the dialog, and the records checked there load as series.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class ImportTest
	{
		string folder;

		/// <summary>
		/// Runs posted work on the thread of one control. Mono's WindowsFormsSynchronizationContext
		/// sends to the thread that first made one, which may be another fixture's worker.
		/// </summary>
		class ControlContext : SynchronizationContext
		{
			readonly Control control;
			public ControlContext(Control control) { this.control = control; }
			/// <summary>
			/// Send blocks until the owner control's thread has run the callback, while Post queues
			/// the callback and returns at once.
			/// </summary>
			public override void Send(SendOrPostCallback d, object state) { control.Invoke(d, state); }
			public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }
		}

		/// <summary>
		/// Writes an 8-bit monochrome 2x2 image whose instance and series UIDs are built from
		/// series and instance, so images given the same series number group into one series.
		/// </summary>
		void WriteImage(string name, int series, int instance)
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.643.18619941.25.1." + series + "." + instance));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "OT"));
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P-25"));
			ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, "1.2.643.18619941.25.1"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.25.1." + series));
			ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, series));
			ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, instance));
			var pixels = new MemBuffer(4);
			Marshal.Copy(new byte[] { 0, 50, 100, 150 }, 0, pixels.Pointer, 4);
			var pixelModule = new ImagePixelModule { SamplesPerPixel = 1, PhotometricInterpretation = "MONOCHROME2", Rows = 2, Columns = 2, BitsAllocated = 8, BitsStored = 8, HighBit = 7, PixelRepresentation = 0 };
			pixelModule.PixelData = new[] { new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian, pixels, 1) };
			pixelModule.UpdateDataSet(ds);
			using (var stream = File.Create(Path.Combine(folder, name)))
			using (var writer = new DicomFileWriter(stream))
				writer.Write(ds);
		}

		[SetUp]
		public void SetUp()
		{
			folder = Path.Combine(Path.GetTempPath(), "ImportTest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The list is cleared first, so the count awaited below counts only series loaded by
			// this test.
			ImageSeriesList.Default.Clear();
		}

		[TearDown]
		public void TearDown()
		{
			ImageSeriesList.Default.Clear();
			Directory.Delete(folder, true);
		}

		[Test, Timeout(60000)]
		public void FolderChecked_InDicomDirDialog_LoadsItsSeries()
		{
			WriteImage("IM1", 1, 1);
			WriteImage("IM2", 1, 2);
			WriteImage("IM3", 2, 1);
			var dir = DicomDirBuilder.ParseFolder(folder, null, false);

			string seen = null;
			var timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate
			{
				// The dialog is matched by its type name. The result stays null until the dialog
				// is open, and the tick then just returns.
				var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DicomDirDialogWinForms");
				if (dialog == null)
					return;
				// The timer is stopped before the click so a later tick cannot act on the dialog a
				// second time.
				timer.Stop();
				var tree = dialog.Controls.OfType<TreeView>().Single();
				// With one patient the tree has a single root, so the recorded text is one
				// Boolean, for example "False".
				seen = string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Checked));
				foreach (TreeNode root in tree.Nodes)
					root.Checked = true;
				((Button)dialog.AcceptButton).PerformClick();
			};
			using (var owner = new Form())
			using (var controller = new MiscController(owner))
			{
				owner.Show();
				// Both the main context and this thread's context post to the owner form, so work
				// sent back by the import runs on this test thread.
				SynchronizationContext.SetSynchronizationContext(MultiVoxInstance.MainContext = new ControlContext(owner));
				timer.Start();
				// The loop below waits afterwards because the series may reach the list after this
				// call returns.
				controller.ShowDicomDirDialog(folder, dir);
				timer.Dispose();
				// DoEvents lets posted loads run. The loop stops at two series or after 20
				// seconds, and the assertion then reports any shortfall.
				for (var end = DateTime.Now.AddSeconds(20); DateTime.Now < end && ImageSeriesList.Default.Count() < 2; Thread.Sleep(20))
					Application.DoEvents();
			}

			Assert.AreEqual("False", seen, "one patient, nothing checked when the dialog opens");
			// Ordering by descending count gives [2, 1]: series 1 holds IM1 and IM2, and series 2
			// holds IM3.
			Assert.AreEqual(new[] { 2, 1 }, ImageSeriesList.Default.OrderBy(s => -s.Count).Select(s => s.Count).ToArray());
		}
	}
}
