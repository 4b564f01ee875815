using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Mode2D;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Tests
{
	/// <summary>
	/// XA-mode's panes for a 6-frame XA series. XA-mode asks the licence for itself: the first
	/// commit's test context (MVoxTestContextHelper) carries a licence that has it, which the start
	/// of the modes, without a licence, refuses.
	/// </summary>
	[TestFixture]
	public class XAModeTests
	{
		static Image Frame(byte value)
		{
			var buffer = new ImageBuffer(32, 32, PixelFormat.Y2);
			buffer.Initialize(value);
			return new Image(buffer);
		}

		static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (var d in Controls(c))
					yield return d;
			}
		}

		[Test, Timeout(120000)]
		public void XAMode_ShowsTheMaskSubtractionAndAccumulationOfAnXASeries_AndSnapshotsThePane()
		{
			// The form is not disposed: closing the panes runs into the slice slider's position
			// for an empty pane (ImageSeriesPositionSlider), which this test does not check.
			var form = new Form();
			using (new MVoxTestContextHelper(false, false, form))
			{
				var panel = new Panel { Dock = DockStyle.Fill };
				form.Controls.Add(panel);
				form.Show();
				var browser = new SeriesBrowserControl.SeriesBrowserControl { MiscController = new MiscController() };
				ModeSwitcher.Init(new ModeInitParams { MainForm = form, MainPanel = panel, MainProgress = new EmptyIProgress(), SeriesBrowserControl = browser });
				ModeSwitcher.Switcher.Switch(typeof(ModeXA));
				var xa = ModeSwitcher.Switcher.Get<ModeXA>().ControllerList.Get<XAController>();

				// Six frames, darker as the contrast flows in; the browser's image action (a double
				// click on the series) takes the centre frame as the mask.
				var series = new ImageSeries(Enumerable.Range(0, 6).Select(i => Frame((byte)(100 - 10 * i))).ToArray());
				series.InfoEx = new Information { Modality = "XA" };
				ImageSeriesList.Default.Add(series);
				typeof(SeriesBrowserControl.SeriesBrowserControl).GetMethod("PerformImageAction", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(browser, new object[] { series.CenterFrame });

				Assert.AreSame(series[3], xa.MaskImageWnd.Frame);
				Assert.AreSame(series[0], xa.RealImageWnd.Frame);
				var subtraction = xa.SubtractImageWnd.Series;
				Assert.AreEqual(6, subtraction.Count);
				// Frame minus mask, only the darkening kept: 50 - 70 for the last frame, none for the first.
				Assert.AreEqual((50 - 70) * 257, (short)subtraction[5].Data.GetValue(7, 7, ColorComponent.Y));
				Assert.AreEqual(0, (short)subtraction[0].Data.GetValue(7, 7, ColorComponent.Y));
				Assert.AreEqual(6, xa.AccImageWnd.Series.Count);

				// A snapshot of the subtraction pane becomes a series of its own.
				xa.SubtractImageWnd.Frame = subtraction[5];
				xa.SubtractImageWnd.Active = true;
				var snapshot = Controls(xa.UserControl).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(b => b.Name == "toolStripButton_SnapshotImage");
				Assert.IsTrue(snapshot.Enabled);
				snapshot.PerformClick();
				var snapshotSeries = ImageSeriesList.Default.Last();
				Assert.AreNotSame(series, snapshotSeries);
				Assert.AreEqual((50 - 70) * 257, (short)snapshotSeries[0].Data.GetValue(7, 7, ColorComponent.Y));
				form.Hide();
			}
		}
	}
}
