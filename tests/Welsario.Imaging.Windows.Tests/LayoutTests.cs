/*
 * Tests image window layout and controller locking. In the first test, one controller's lock flags
 * are changed between frame assignments on an ImageWnd, which decides whether each new frame is
 * accepted or refused. In the second, a ViewSheet is split into a grid, and a series set on one
 * window has to appear in the others.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.Imaging.Windows.Tests
{
    [TestFixture, RequiresSTA]
    public class LayoutTests
    {
        /// <summary>
        /// Controller that reports fixed lock flags for every window
        /// </summary>
        class LockingController : IController
        {
            /// <summary>
            /// Returned for every window by GetLockFlags, and set by the test between assignments
            /// so the same controller can lock different kinds of change.
            /// </summary>
            public ControllerLockType Flags;
            public object ControllerHost { get; set; }
            public IControllerWindow[] Windows { get { return new IControllerWindow[0]; } }
            public UserControl UserControl { get { return null; } }
            public Dictionary<MenuCategory, ToolStripItemCollection> MenuItems { get { return null; } }
            public ControllerLockType GetLockFlags(IControllerWindow window) { return Flags; }
            public void Dispose() { }
        }

        [Test]
        public void ControllerLocksFrameAndSeriesChanges()
        {
            var first = ImageWndTests.MakeFrame();
            var other = ImageWndTests.MakeFrame();
            var second = new Image(4, 4, PixelFormat.Y2);
            first.Series.Add(second);
            using (var wnd = new ImageWnd())
            {
                var controller = new LockingController();
                wnd.ControllerList.Add(controller);
                wnd.Frame = first;

                // With SeriesChange locked, a frame from a different series is refused and the
                // window keeps first. The separate MakeFrame call gives other its own series,
                // while second was added to first's series and is accepted.
                controller.Flags = ControllerLockType.SeriesChange;
                wnd.Frame = other;
                Assert.AreSame(first, wnd.Frame);
                wnd.Frame = second;
                Assert.AreSame(second, wnd.Frame);

                // With FrameChanged locked, even a frame of the current series is refused, so the
                // window stays on second.
                controller.Flags = ControllerLockType.FrameChanged;
                wnd.Frame = first;
                Assert.AreSame(second, wnd.Frame);
            }
        }

        [Test]
        public void SheetSpreadsSeriesOverItsGrid()
        {
            using (var form = new Form { ClientSize = new Size(200, 100) })
            using (var sheet = new ViewSheet { Dock = DockStyle.Fill })
            {
                form.Controls.Add(sheet);
                form.Show();
                // Over a 200x100 client area this gives two 100x100 windows side by side, the
                // second starting at x = 100.
                sheet.SwitchToNxN(2, 1);
                Assert.AreEqual(2, sheet.Windows.Count);
                Assert.AreEqual(new Rectangle(100, 0, 100, 100), sheet.Windows[1].Bounds);

                var series = ImageWndTests.MakeFrame().Series;
                // The series is set only on the first window; the second must then report the very
                // same series object.
                sheet.Windows[0].Series = series;
                Assert.AreSame(series, sheet.Windows[1].Series);
            }
        }
    }
}
