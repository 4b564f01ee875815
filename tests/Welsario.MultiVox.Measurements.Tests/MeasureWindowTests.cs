/*
 * Drives measurements with synthetic mouse events in a real window that shows a 4x4 frame of
 * half-millimetre pixels, so client coordinates map to millimetres as the InWindow summary gives
 * them. Mouse calls the protected OnMouse handlers of Control through reflection, and Track
 * records each status a measurement reports. Each test starts a SimpleShapeMeasurement at one
 * point, moves and releases the mouse, then checks the shape's size in millimetres or its status
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Measurements.Tests
{
    [TestFixture, RequiresSTA]
    public class MeasureWindowTests
    {
        /// <summary>
        /// A 4x4 frame of 0.5 mm pixels fitted as 100x100 in the middle of a 200x100 window:
        /// client x 50..150 is 0..2 mm, 50 client pixels to the millimetre
        /// </summary>
        internal static void InWindow(Action<ImageWnd> test)
        {
            Image frame = new Image(4, 4, PixelFormat.Y2);
            // The constructor puts the frame into a series, which the window gets below through
            // frame.Series.
            new ImageSeries(frame);
            frame.Scale = new SizeF(0.5f, 0.5f);
            using (var form = new Form { ClientSize = new Size(200, 100) })
            using (var wnd = new ImageWnd { Dock = DockStyle.Fill })
            {
                form.Controls.Add(wnd);
                // Showing the form gives the docked window its 200x100 client area, which the
                // millimetre mapping relies on.
                form.Show();
                wnd.Series = frame.Series;
                // A context is set only when the thread has none, so one installed earlier on this
                // thread is kept.
                if (SynchronizationContext.Current == null)
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                test(wnd);
            }
        }

        internal static void Mouse(Control c, string what, int x, int y)
        {
            // Reflection reaches the protected OnMouseMove or OnMouseUp; the event carries the
            // left button, one click and a zero wheel delta.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        static List<MeasureStatus> Track(IMeasurement m)
        {
            var statuses = new List<MeasureStatus>();
            // The handler is added before Start is called, so the first status is recorded too.
            m.StatusChanged += (s, e) => statuses.Add(e.Status);
            return statuses;
        }

        [Test]
        public void LineLengthInMillimetres()
        {
            InWindow(wnd =>
            {
                var m = new SimpleShapeMeasurement<Line>();
                var statuses = Track(m);
                m.Start(wnd, new Point(50, 50));
                Mouse(wnd, "Move", 120, 50);
                // Client x from 50 to 150 is 0 to 2 mm, so the line is 2 mm long; the move to 120
                // is only an intermediate position.
                Mouse(wnd, "Up", 150, 50);

                var line = (Line)m.Shapes[0];
                Assert.AreEqual(2f, line.Length, 1e-3);
                Assert.IsTrue(wnd.ShapeCollection.Contains(line));
                CollectionAssert.AreEqual(new[] { MeasureStatus.ShapeCreation, MeasureStatus.Complete, MeasureStatus.Finished }, statuses);
            });
        }

        [Test]
        public void EmptyOrCancelledShapeLeavesWindow()
        {
            InWindow(wnd =>
            {
                var m = new SimpleShapeMeasurement<Line>();
                var statuses = Track(m);
                m.Start(wnd, new Point(50, 50));
                // Releasing at the start point gives a zero-length line, which is taken out of the
                // window with Removed as the last status.
                Mouse(wnd, "Up", 50, 50);
                Assert.IsFalse(wnd.ShapeCollection.Contains(m.Shapes[0]));
                Assert.AreEqual(MeasureStatus.Removed, statuses[statuses.Count - 1]);

                // Finish before Start cancels
                var n = new SimpleShapeMeasurement<Line>();
                n.Finish();
                Assert.AreEqual(MeasureStatus.Canceled, n.Status);
            });
        }

        [Test]
        public void EllipseAreaFromDraggedRectangle()
        {
            InWindow(wnd =>
            {
                var m = new SimpleShapeMeasurement<Ellipse>();
                m.Start(wnd, new Point(50, 0));
                Mouse(wnd, "Move", 150, 100);
                // Client (50,0) to (150,100) covers 0 to 2 mm on both axes: a 2 mm square whose
                // ellipse has 1 mm radii and an area of π·1·1.
                Mouse(wnd, "Up", 150, 100);

                var ellipse = (Ellipse)m.Shapes[0];
                Assert.AreEqual(MeasureStatus.Finished, m.Status);
                Assert.AreEqual(2f, ellipse.Rectangle.Width, 1e-3);
                Assert.AreEqual(2f, ellipse.Rectangle.Height, 1e-3);
                Assert.AreEqual(System.Math.PI, ellipse.EllipseArea, 1e-3);
            });
        }

        [Test]
        public void AngleOfThreeClicks()
        {
            InWindow(wnd =>
            {
                var m = new SimpleShapeMeasurement<Angle>();
                // 1 mm to the left, then 1 mm down: a right angle at the second click
                m.Start(wnd, new Point(150, 0));
                Mouse(wnd, "Move", 100, 0);
                Mouse(wnd, "Up", 100, 0);
                Mouse(wnd, "Move", 100, 50);
                // In millimetres the clicks are (2,0), (1,0) and (1,1); from the vertex at (1,0)
                // the arms point along (1,0) and (0,1), which are 90 degrees apart.
                Mouse(wnd, "Up", 100, 50);

                var angle = (Angle)m.Shapes[0];
                Assert.AreEqual(MeasureStatus.Finished, m.Status);
                Assert.AreEqual(3, angle.Vertices.Count);
                Assert.AreEqual(90.0, angle.AngleValue * 180 / System.Math.PI, 1e-3);
            });
        }
    }
}
