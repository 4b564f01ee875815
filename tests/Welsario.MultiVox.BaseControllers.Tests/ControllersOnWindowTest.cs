using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	/// <summary>
	/// Controllers as the viewer registers them on an image window: window/level, zoom and a
	/// measurement.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class ControllersOnWindowTest
	{
		/// <summary>
		/// A 4x4 frame of 0.5 mm pixels with values 0..1500, fitted as 100x100 in the middle of a
		/// 200x100 active window: client x 50..150 is 0..2 mm.
		/// </summary>
		internal static void InWindow(Action<ImageWnd> test)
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

		internal static void Mouse(Control c, string what, MouseButtons button, int x, int y)
		{
			typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
		}

		/// <summary>
		/// Runs the message loop until the condition holds or the time is up.
		/// </summary>
		internal static void Pump(int milliseconds, Func<bool> done = null)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end && (done == null || !done()))
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Holds or releases the right button as the X11 driver of Mono sees it, so that
		/// Control.MouseButtons reports the drag.
		/// </summary>
		static void RightButtonHeld(bool held)
		{
			var driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
			var state = driver == null ? null : driver.GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			if (state == null)
				Assert.Ignore("needs the X11 driver of Mono's System.Windows.Forms");
			state.SetValue(null, held ? MouseButtons.Right : MouseButtons.None);
		}

		/// <summary>
		/// A right-button drag changes width with the horizontal move and level with the vertical
		/// one, each by the move as a part of the window size, times 2 * sensitivity/100, times a
		/// quarter of the LUT range.
		/// </summary>
		[Test]
		public void RightDragChangesWidthAndLevel()
		{
			InWindow(wnd =>
			{
				var controller = new LutController();
				controller.Add(wnd);
				wnd.LUT.InitLut();
				float width = wnd.LUT.Params.Width, level = wnd.LUT.Params.Level;
				float range = wnd.LUT.Right - wnd.LUT.Left;

				Mouse(wnd, "Down", MouseButtons.Right, 50, 50);
				RightButtonHeld(true);
				try
				{
					// The drag starts once the pointer is 5 pixels away after 200 ms.
					var cursor = wnd.Cursor;
					Cursor.Position = wnd.PointToScreen(new Point(60, 50));
					Pump(3000, () => wnd.Cursor != cursor);
					Mouse(wnd, "Move", MouseButtons.Right, 10, 70);
					Pump(2000, () => wnd.LUT.Params.Width != width);
				}
				finally
				{
					RightButtonHeld(false);
				}
				Mouse(wnd, "Up", MouseButtons.Right, 10, 70);
				Pump(50);

				// 40 of 200 pixels to the left narrows the window, 20 of 100 pixels down raises the
				// level (the full-range width could not grow).
				float step = 0.2f * 2 * LutControllerSettings.Instance.MouseSensivity / 100f * range / 4;
				Assert.AreEqual(width - step, wnd.LUT.Params.Width, 0.5);
				Assert.AreEqual(level + step, wnd.LUT.Params.Level, 0.5);
				controller.Dispose();
			});
		}

		/// <summary>
		/// A power chosen while the LUT has no window parameters (a VOI LUT) gives it parameters
		/// with that power.
		/// </summary>
		[Test]
		public void PowerOnLutWithoutParameters()
		{
			InWindow(wnd =>
			{
				var mainContext = Base.MultiVoxInstance.MainContext;
				Base.MultiVoxInstance.MainContext = SynchronizationContext.Current;
				var controller = new LutController();
				try
				{
					controller.Add(wnd);
					var table = new ushort[2048];
					for (int i = 0; i < table.Length; i++)
						table[i] = (ushort)i;
					wnd.LUT.InitLut(new VOILut(null, table, 0));
					controller.Control.LutWindow = wnd;
					var powerBox = (ComboBox)typeof(LutControl)
						.GetField("PowerBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(controller.Control);

					powerBox.SelectedItem = 3;

					Assert.AreEqual(3, wnd.LUT.Params.Power);
				}
				finally
				{
					controller.Dispose();
					Base.MultiVoxInstance.MainContext = mainContext;
				}
			});
		}

		[Test]
		public void ZoomInAndOnePixelPerPixel()
		{
			InWindow(wnd =>
			{
				var controller = new TransformController(false);
				controller.Add(wnd);
				Func<float> clientPerPixel = () =>
				{
					var v = new[] { new PointF(0, 0), new PointF(1, 0) };
					using (var m = wnd.TransformImageClient)
						m.TransformPoints(v);
					return v[1].X - v[0].X;
				};
				Assert.AreEqual(25f, clientPerPixel(), 1e-3);

				controller.ZoomIn();
				Assert.AreEqual(25f * TransformController.ZoomStep, clientPerPixel(), 1e-3);

				controller.Zoom1X1();
				Assert.AreEqual(1f, clientPerPixel(), 1e-3);
			});
		}

		[Test]
		public void LineMeasurementGivesLengthInMillimetres()
		{
			InWindow(wnd =>
			{
				var controller = new MeasurementsController(false);
				controller.Add(wnd);
				controller.PerformLineMeasurement();

				Mouse(wnd, "Down", MouseButtons.Left, 50, 50);
				Mouse(wnd, "Move", MouseButtons.Left, 120, 50);
				Mouse(wnd, "Up", MouseButtons.Left, 150, 50);

				var line = wnd.ShapeCollection.OfType<Line>().Single();
				Assert.AreEqual(2f, line.Length, 1e-3);
				controller.Dispose();
			});
		}

		/// <summary>
		/// The XA motion map of a triangle reaching past the left edge covers the whole visible
		/// part, not the triangle its vertices would give when clamped to the image one by one.
		/// </summary>
		[Test]
		public void XAMotionMapFillsTheVisiblePartOfATrianglePartlyOutside()
		{
			var triangle = new[] { new PointF(-10, 0), new PointF(10, 0), new PointF(10, 20) };
			var math = new XAMath(new[] { new Welsario.Framework.Tuple<PointF[], PointF[]>(triangle, triangle) });
			using (var xMap = new ImageBuffer(10, 10, PixelFormat.YF))
			using (var yMap = new ImageBuffer(10, 10, PixelFormat.YF))
			{
				xMap.Initialize(0);
				yMap.Initialize(0);
				math.FillMap(xMap, yMap);
				var mapped = yMap.GetValues(new[] { new Point(0, 5), new Point(2, 8) }, ColorComponent.Y);
				Assert.AreEqual(5f, mapped[0], 1e-3);
				Assert.AreEqual(8f, mapped[1], 1e-3);
			}
		}

		/// <summary>
		/// A disposed XA controller no longer answers a change of the XA settings.
		/// </summary>
		[Test]
		public void DisposedXAControllerIgnoresXASettingChanges()
		{
			var controller = new XAController(null);
			((IDisposable)controller).Dispose();
			var settings = Welsario.Framework.SerializableSettings<XASettings>.Instance;
			Assert.DoesNotThrow(() => settings.UseThreshold = settings.UseThreshold);
		}
	}
}
