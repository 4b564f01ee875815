/*
 * Three tests put series and controllers on real windows. The first runs a message loop on a form
 * holding an ImageWnd with LutsStoreController, shows and closes a modal form, then gives the
 * window a CT series and reads the LUT preset names. The second opens two files of one series
 * through LocalCacheHelper, removing the first series from the default list in between, and
 * expects a second SeriesAdded event. The third makes an empty window active and checks that the
 * slice slider takes that window at position 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// Series read from DICOM files in the image windows, with the controllers the viewer puts on
	/// them.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class SeriesFromFilesTest
	{
		/// <summary>
		/// The LUT preset list follows the active window only while a message loop runs; the
		/// window is activated, as by the user, after the modal loading window of the folder has
		/// closed.
		/// </summary>
		[Test, Timeout(60000)]
		public void CtSeriesGetsTheCtPresets()
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "CT"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P001"));
			var series = new ImageSeries(new Image(4, 4, PixelFormat.Y2));
			// The information is built from a data set holding only the modality CT and a patient
			// ID.
			series.InfoEx = InformationBuilder.MakeInformation(ds);
			string[] presets = null;
			Exception error = null;
			using (var form = new Form())
			using (var wnd = new ImageWnd { Dock = DockStyle.Fill })
			using (var controller = new LutsStoreController())
			{
				form.Controls.Add(wnd);
				controller.Add(wnd);
				// The work starts in Load and is posted with BeginInvoke, so it runs inside the
				// loop started by Application.Run.
				form.Load += delegate
				{
					form.BeginInvoke((Action)delegate
					{
						using (var progress = new Form())
						{
							// The modal form closes itself once it has been shown, so ShowDialog
							// returns on its own.
							progress.Shown += delegate { progress.BeginInvoke((Action)progress.Close); };
							progress.ShowDialog(form);
						}
						// This is posted again so the window is given its series and activated
						// only after ShowDialog has returned.
						form.BeginInvoke((Action)delegate
						{
							try
							{
								wnd.Series = series;
								wnd.Active = true;
								presets = controller.LutItemsList;
							}
							catch (Exception e)
							{
								// The exception is kept and rethrown after the loop, so the
								// failure is reported from the test method once the form has
								// closed.
								error = e;
							}
							form.Close();
						});
					});
				};
				Application.Run(form);
			}
			if (error != null)
				throw error;
			CollectionAssert.Contains(presets, "1.LO: Abdomen");
		}

		/// <summary>
		/// A file of a series that was closed opens again as a new series.
		/// </summary>
		[Test]
		public void FileOfClosedSeriesOpensAgain()
		{
			// Ticks make the series UID differ on every run, so a series from an earlier run
			// cannot match.
			string seriesUid = "1.2.643.18619941.30." + DateTime.Now.Ticks;
			string first = WriteFile(seriesUid, seriesUid + ".1");
			string second = WriteFile(seriesUid, seriesUid + ".2");
			var mainContext = MultiVoxInstance.MainContext;
			// InlineContext runs posted work at once, so each OpenDicomFile call has added its
			// series before the count is checked.
			MultiVoxInstance.MainContext = new InlineContext();
			var added = new List<ImageSeries>();
			EventHandler<SeriesEventArgs> onAdded = (s, e) => added.Add(e.Series);
			ImageSeriesList.Default.SeriesAdded += onAdded;
			try
			{
				LocalCacheHelper.OpenDicomFile(first);
				Assert.AreEqual(1, added.Count);
				// This closes the series, so the second file, which has the same series UID, has
				// to create a new series.
				ImageSeriesList.Default.Remove(added[0]);

				LocalCacheHelper.OpenDicomFile(second);

				// A second event, whose series is still in the list, shows the file was not
				// skipped as part of the removed series.
				Assert.AreEqual(2, added.Count);
				Assert.IsTrue(ImageSeriesList.Default.Contains(added[1]));
			}
			finally
			{
				ImageSeriesList.Default.SeriesAdded -= onAdded;
				foreach (var series in added)
					ImageSeriesList.Default.Remove(series);
				MultiVoxInstance.MainContext = mainContext;
				File.Delete(first);
				File.Delete(second);
			}
		}

		/// <summary>
		/// Only Post is overridden; Send keeps the base class's synchronous call.
		/// </summary>
		class InlineContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state)
			{
				d(state);
			}
		}

		/// <summary>
		/// Writes a 2x2 8-bit CT image with the given UIDs to a new temporary file and returns its
		/// path; the caller deletes the file.
		/// </summary>
		static string WriteFile(string seriesUid, string sopUid)
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
			ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, sopUid));
			ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "CT"));
			ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, seriesUid));
			var pixels = new MemBuffer(4);
			Marshal.Copy(new byte[] { 0, 50, 100, 150 }, 0, pixels.Pointer, 4);
			var pixelModule = new ImagePixelModule { SamplesPerPixel = 1, PhotometricInterpretation = "MONOCHROME2", Rows = 2, Columns = 2, BitsAllocated = 8, BitsStored = 8, HighBit = 7, PixelRepresentation = 0 };
			pixelModule.PixelData = new[] { new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian, pixels, 1) };
			pixelModule.UpdateDataSet(ds);
			string file = Path.Combine(Path.GetTempPath(), "SeriesFromFilesTest" + Guid.NewGuid().ToString("N"));
			using (var stream = File.Create(file))
			using (var writer = new DicomFileWriter(stream))
				writer.Write(ds);
			return file;
		}

		/// <summary>
		/// A click makes an empty window active, and the slice slider follows it.
		/// </summary>
		[Test]
		public void ClickedEmptyWindowSetsNoSliceBelowZero()
		{
			using (var form = new Form())
			using (var wnd = new ImageWnd { Dock = DockStyle.Fill })
			using (var controller = new SliceController())
			{
				form.Controls.Add(wnd);
				form.Show();
				controller.Add(wnd);
				// The window is activated with no series, so the slider must take it while its
				// position stays 0.
				wnd.Active = true;
				Assert.AreSame(wnd, controller.PositionSlider.SlicesWnd);
				Assert.AreEqual(0, controller.PositionSlider.Position);
			}
		}
	}
}
