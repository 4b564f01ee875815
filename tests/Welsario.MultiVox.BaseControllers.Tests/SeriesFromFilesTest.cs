using System;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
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
			series.InfoEx = InformationBuilder.MakeInformation(ds);
			string[] presets = null;
			Exception error = null;
			using (var form = new Form())
			using (var wnd = new ImageWnd { Dock = DockStyle.Fill })
			using (var controller = new LutsStoreController())
			{
				form.Controls.Add(wnd);
				controller.Add(wnd);
				form.Load += delegate
				{
					form.BeginInvoke((Action)delegate
					{
						using (var progress = new Form())
						{
							progress.Shown += delegate { progress.BeginInvoke((Action)progress.Close); };
							progress.ShowDialog(form);
						}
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
				wnd.Active = true;
				Assert.AreSame(wnd, controller.PositionSlider.SlicesWnd);
				Assert.AreEqual(0, controller.PositionSlider.Position);
			}
		}
	}
}
