/*
 * Runs controllers on a test window from ControllersOnWindowTest and checks what they change. The
 * border test attaches DrawBorderController and samples the exported frame at (1, 50), first with
 * the window active and then after it is deactivated. The measurement test starts a line intensity
 * measure, drags from (70, 50) to (120, 50), and expects the graph form to show with one marked
 * line shape. The pan test holds M and the right button, drags, and checks that the image moved 20
 * pixels while window width and level stayed the same.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Graph;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// What the controllers draw on an image window's graphics layer, the graph a finished
	/// measurement opens, and the drags that keys held turn into pan.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class OverlaysAndDragsTest
	{
		[Test]
		public void ActiveBorderIsExportedAndGoesWithAnOverlayUpdate()
		{
			ControllersOnWindowTest.InWindow(wnd =>
			{
				var controller = new DrawBorderController();
				controller.Add(wnd);
				// Overlays are updated before the first export so the border is drawn into the
				// sampled frame.
				wnd.UpdateOverlays(true);
				Color border = SerializableSettings<LocalSettings>.Instance.ActiveBorderColor;
				// Colours are compared as ARGB integers because Color equality also compares the
				// colour's name state.
				Assert.AreEqual(border.ToArgb(), Exported(wnd).ToArgb());
				// Deactivating redraws only the overlays; the frame must lose the border.
				wnd.Active = false;
				Assert.AreNotEqual(border.ToArgb(), Exported(wnd).ToArgb());
				controller.Dispose();
			});
		}

		/// <summary>
		/// The pixel at (1, 50) of the frame the window exports.
		/// </summary>
		static Color Exported(ImageWnd wnd)
		{
			// The frame is disposed after the three channel reads. Alpha is not read, so the
			// returned colour is opaque.
			using (ImageBuffer frame = wnd.ExportFrame())
				return Color.FromArgb(frame.GetValue(1, 50, ColorComponent.R), frame.GetValue(1, 50, ColorComponent.G),
					frame.GetValue(1, 50, ColorComponent.B));
		}

		[Test]
		public void FinishedLineOpensItsIntensityProfile()
		{
			ControllersOnWindowTest.InWindow(wnd =>
			{
				var controller = new MeasurementsController(true) { GraphController = new GraphController() };
				controller.Add(wnd);
				((MeasurementsControl)controller.UserControl).LineIntensityMeasure(null, EventArgs.Empty);

				// A left press and release 50 pixels apart on one row finish the line.
				ControllersOnWindowTest.Mouse(wnd, "Down", MouseButtons.Left, 70, 50);
				ControllersOnWindowTest.Mouse(wnd, "Up", MouseButtons.Left, 120, 50);

				GraphForm graph = controller.GraphController.GraphForm;
				try
				{
					Assert.IsTrue(graph.Visible);
					Assert.IsNotNull(graph.CurrentContainer);
					Assert.AreEqual(1, wnd.ShapeCollection.OfType<IntensityLineWithMarks>().Count());
				}
				finally
				{
					// The graph form is closed in finally so a failed assertion does not leave it
					// open.
					graph.Close();
					controller.Dispose();
				}
			});
		}

		/// <summary>
		/// With M held a right drag moves the image and leaves window/level alone.
		/// </summary>
		[Test]
		public void RightDragWithMHeldPans()
		{
			ControllersOnWindowTest.InWindow(wnd =>
			{
				var lut = new LutController();
				var transform = new TransformController(false);
				lut.Add(wnd);
				transform.Add(wnd);
				// The LUT is initialised before width and level are saved, so the final comparison
				// uses the starting values.
				wnd.LUT.InitLut();
				float width = wnd.LUT.Params.Width, level = wnd.LUT.Params.Level;
				// Maps image point (0, 0) to client coordinates; its X moves by the horizontal pan
				// distance.
				Func<float> left = () =>
				{
					var p = new[] { new PointF(0, 0) };
					using (var m = wnd.TransformImageClient)
						m.TransformPoints(p);
					return p[0].X;
				};
				float start = left();

				// This is null outside Mono's X11 driver, and the test is then ignored rather than
				// failed.
				var driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
				var buttons = driver == null ? null : driver.GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
				if (buttons == null)
					Assert.Ignore("needs the X11 driver of Mono's System.Windows.Forms");
				// This message with Keys.M goes through the message filters to hold M down. The
				// message sent in finally, 0x101, lets the key go.
				var key = Message.Create(wnd.Handle, 0x100, (IntPtr)Keys.M, IntPtr.Zero);
				Application.FilterMessage(ref key);
				// Sets the driver's static button state to right, so the controllers see the right
				// button as held during the drag.
				buttons.SetValue(null, MouseButtons.Right);
				try
				{
					ControllersOnWindowTest.Mouse(wnd, "Down", MouseButtons.Right, 100, 50);
					Cursor.Position = wnd.PointToScreen(new Point(120, 50));
					ControllersOnWindowTest.Mouse(wnd, "Move", MouseButtons.Right, 120, 50);
					// Waits up to 2 seconds for the pan to show.
					ControllersOnWindowTest.Pump(2000, () => left() != start);
					// Long enough for the LUT drag to start, were the right button not locked.
					ControllersOnWindowTest.Pump(400, () => false);
					ControllersOnWindowTest.Mouse(wnd, "Move", MouseButtons.Right, 120, 70);
					ControllersOnWindowTest.Pump(400, () => false);
					ControllersOnWindowTest.Mouse(wnd, "Up", MouseButtons.Right, 120, 70);
				}
				finally
				{
					// The button and the key are reset in finally so they do not carry over into
					// later tests.
					buttons.SetValue(null, MouseButtons.None);
					key = Message.Create(wnd.Handle, 0x101, (IntPtr)Keys.M, IntPtr.Zero);
					Application.FilterMessage(ref key);
				}

				// The drag moved 20 pixels right (100 to 120), so X grows by 20. The later
				// 20-pixel vertical move leaves X unchanged.
				Assert.AreEqual(start + 20, left(), 1e-3);
				Assert.AreEqual(width, wnd.LUT.Params.Width);
				Assert.AreEqual(level, wnd.LUT.Params.Level);
				lut.Dispose();
				transform.Dispose();
			});
		}
	}
}
