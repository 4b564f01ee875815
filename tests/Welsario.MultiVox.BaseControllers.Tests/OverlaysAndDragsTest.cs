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
		/// <summary>
		/// A 4x4 frame of 0.5 mm pixels with values 0..1500 in a 200x100 active window.
		/// </summary>
		static void InWindow(Action<ImageWnd> test)
		{
			Image frame = new Image(4, 4, PixelFormat.Y2);
			using (var scope = frame.Data.GetBufferScope())
				for (int i = 0; i < 16; i++)
					System.Runtime.InteropServices.Marshal.WriteInt16(scope.Buffer.Pointer, (i / 4) * scope.Buffer.Pitch + (i % 4) * 2, (short)(i * 100));
			new ImageSeries(frame);
			frame.Scale = new SizeF(0.5f, 0.5f);
			using (var form = new Form { ClientSize = new Size(200, 100) })
			using (var wnd = new ImageWnd { Dock = DockStyle.Fill })
			{
				form.Controls.Add(wnd);
				form.Show();
				wnd.Series = frame.Series;
				wnd.Active = true;
				if (SynchronizationContext.Current == null)
					SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				test(wnd);
			}
		}

		static void Mouse(Control c, string what, MouseButtons button, int x, int y)
		{
			typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
		}

		static void Pump(int milliseconds, Func<bool> done)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end && !done())
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		[Test]
		public void ActiveBorderIsPaintedOnTheGraphicsLayer()
		{
			InWindow(wnd =>
			{
				var controller = new DrawBorderController();
				controller.Add(wnd);
				Color border = SerializableSettings<LocalSettings>.Instance.ActiveBorderColor;
				using (ImageBuffer frame = wnd.ExportFrame())
				{
					Assert.AreEqual(border.R, frame.GetValue(1, 50, ColorComponent.R));
					Assert.AreEqual(border.G, frame.GetValue(1, 50, ColorComponent.G));
					Assert.AreEqual(border.B, frame.GetValue(1, 50, ColorComponent.B));
				}
				controller.Dispose();
			});
		}

		[Test]
		public void FinishedLineOpensItsIntensityProfile()
		{
			InWindow(wnd =>
			{
				var controller = new MeasurementsController(true) { GraphController = new GraphController() };
				controller.Add(wnd);
				((MeasurementsControl)controller.UserControl).LineIntensityMeasure(null, EventArgs.Empty);

				Mouse(wnd, "Down", MouseButtons.Left, 70, 50);
				Mouse(wnd, "Up", MouseButtons.Left, 120, 50);

				GraphForm graph = controller.GraphController.GraphForm;
				try
				{
					Assert.IsTrue(graph.Visible);
					Assert.IsNotNull(graph.CurrentContainer);
					Assert.AreEqual(1, wnd.ShapeCollection.OfType<IntensityLineWithMarks>().Count());
				}
				finally
				{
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
			InWindow(wnd =>
			{
				var lut = new LutController();
				var transform = new TransformController(false);
				lut.Add(wnd);
				transform.Add(wnd);
				wnd.LUT.InitLut();
				float width = wnd.LUT.Params.Width, level = wnd.LUT.Params.Level;
				Func<float> left = () =>
				{
					var p = new[] { new PointF(0, 0) };
					using (var m = wnd.TransformImageClient)
						m.TransformPoints(p);
					return p[0].X;
				};
				float start = left();

				var driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
				var buttons = driver == null ? null : driver.GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
				if (buttons == null)
					Assert.Ignore("needs the X11 driver of Mono's System.Windows.Forms");
				var key = Message.Create(wnd.Handle, 0x100, (IntPtr)Keys.M, IntPtr.Zero);
				Application.FilterMessage(ref key);
				buttons.SetValue(null, MouseButtons.Right);
				try
				{
					Mouse(wnd, "Down", MouseButtons.Right, 100, 50);
					Cursor.Position = wnd.PointToScreen(new Point(120, 50));
					Mouse(wnd, "Move", MouseButtons.Right, 120, 50);
					Pump(2000, () => left() != start);
					// Long enough for the LUT drag to start, were the right button not locked.
					Pump(400, () => false);
					Mouse(wnd, "Move", MouseButtons.Right, 120, 70);
					Pump(400, () => false);
					Mouse(wnd, "Up", MouseButtons.Right, 120, 70);
				}
				finally
				{
					buttons.SetValue(null, MouseButtons.None);
					key = Message.Create(wnd.Handle, 0x101, (IntPtr)Keys.M, IntPtr.Zero);
					Application.FilterMessage(ref key);
				}

				Assert.AreEqual(start + 20, left(), 1e-3);
				Assert.AreEqual(width, wnd.LUT.Params.Width);
				Assert.AreEqual(level, wnd.LUT.Params.Level);
				lut.Dispose();
				transform.Dispose();
			});
		}
	}
}
