/*
 * Exercises the graph library through rendered bitmaps and direct calls: auto-scaling over curves,
 * GraphView layout with room for axis labels, grid drawing at a fractional tick spacing, automatic
 * tick choice, value-to-client transforms with a scale history, mouse-driven zoom cursors, and the
 * curve helpers for smoothing, differentiating and integrating. Pixel checks compare exact ARGB
 * values with Color.Red, so a pixel counts only when it is pure red.
 */
using System.Drawing;
using NUnit.Framework;
using Welsario.Graph;
using Welsario.Graph.Windows;
using UtilsMath = Welsario.MultiVox.Utils.Math;

namespace Welsario.Windows.Controls.Tests
{
    [TestFixture]
    public class GraphTests
    {
        [Test]
        public void GraphViewDrawsCurvesWithinAxesOnBitmap()
        {
            var graph = new Graph.Graph();
            var curve = new Curve(new float[] { 0, 10 }, new float[] { 5, 5 });
            curve.LineProperties = new LineProperties(Color.Red, 1f, LineStyle.Straight);
            graph.Curves.Add(curve);
            graph.Curves.Add(new Curve(new float[] { 0, 10 }, new float[] { 0, 10 }));
            // ScaleAuto spans every curve: the flat line at 5 and the diagonal from 0 to 10 give
            // MinY 0 and MaxY 10.
            graph.ScaleAuto();
            Assert.AreEqual(0f, graph.MinY);
            Assert.AreEqual(10f, graph.MaxY);

            using (var view = new GraphView { Size = new Size(220, 140), Graph = graph })
            using (var bitmap = new Bitmap(220, 140))
            {
                view.SetInnerMargins("00", "00");
                Rectangle inner = view.InnerRectangle;
                Assert.Greater(inner.Left, 0, "room is kept for the Y axis labels");
                Assert.Less(inner.Bottom, 140, "room is kept for the X axis labels");

                view.DrawToBitmap(bitmap, new Rectangle(0, 0, 220, 140));

                // YToClient(5) gives the pixel row of the flat red curve. Each column inside the
                // plot, two pixels in from either edge, counts once if any of the three rows
                // around it is red. At least nine tenths of the columns must count, for example
                // (180 - 4) * 9 / 10 = 158 for a plot 180 pixels wide.
                int y = (int)view.YToClient(5);
                int red = 0;
                for (int x = inner.Left + 2; x < inner.Right - 2; x++)
                    for (int dy = -1; dy <= 1; dy++)
                        if (bitmap.GetPixel(x, y + dy).ToArgb() == Color.Red.ToArgb())
                        {
                            red++;
                            break;
                        }
                Assert.Greater(red, (inner.Width - 4) * 9 / 10, "the red curve runs along y = 5");
                // Near the top-left of the plot lie values around x = 0 and y = 10, far from both
                // curves, so the pixel there must not be red.
                Assert.AreNotEqual(Color.Red.ToArgb(), bitmap.GetPixel(inner.Left + 5, inner.Top + 3).ToArgb());
            }
        }

        [Test]
        public void VerticalGridDrawsLastMajorLineWithFractionalSpacing()
        {
            // The value 0.1 has no exact float form, so with this spacing the last major line at 1
            // is the one at risk of being left out.
            var axis = new HorizontalAxis { MajorTickFirst = 0, MajorTickLast = 1, MajorTickSpacing = 0.1f };
            var grid = new VerticalGrid(axis);
            grid.GridPropertiesAtMajorTicks.Style = GridStyle.Ticks;
            grid.GridPropertiesAtMajorTicks.LineProperties = new LineProperties(Color.Red, 1f, LineStyle.Straight);
            using (var bitmap = new Bitmap(120, 20))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // 0..1.1 over 110 pixels: the major line at 1 falls on column 100.
                grid.Draw(g, new RectangleF(0, 0, 110, 20), 0f, 1.1f);
                bool red = false;
                // Checking columns 99 to 101 allows for rounding of the line's position.
                for (int x = 99; x <= 101; x++)
                    red |= bitmap.GetPixel(x, 10).ToArgb() == Color.Red.ToArgb();
                Assert.IsTrue(red, "the major line at 1 is drawn");
            }
        }

        [Test]
        public void AutoTicksUseRoundStepsInsideRange()
        {
            // From 0 to 37 the axis picks a step of 5, and the last tick is 35, the largest
            // multiple of 5 that is not above 37.
            var graph = new Graph.Graph { MinX = 0, MaxX = 37 };
            Assert.AreEqual(5f, graph.XAxis.MajorTickSpacing);
            Assert.AreEqual(0f, graph.XAxis.MajorTickFirst);
            Assert.AreEqual(35f, graph.XAxis.MajorTickLast);
            Assert.Throws<System.InvalidOperationException>(() => graph.XAxis.MajorTickSpacing = 1);
        }

        [Test]
        public void ClientTransformsAreInverseAndScaleHistoryUndoes()
        {
            var graph = new Graph.Graph { MinX = 0, MaxX = 10, MinY = 0, MaxY = 10 };
            using (var view = new GraphView { Size = new Size(200, 100), Graph = graph })
            {
                Assert.AreEqual(3f, view.XFromClient(view.XToClient(3)), 1e-4);
                Assert.AreEqual(3f, view.YFromClient(view.YToClient(3)), 1e-4);
                // Client Y grows downward, so a larger value maps to a smaller client Y.
                Assert.Greater(view.YToClient(2), view.YToClient(8), "larger values are drawn higher");

                // The 0 to 10 range is recorded before zooming to 2 to 4 and recording again, so
                // UndoScale has the original range to return to, and after undoing, a redo becomes
                // available.
                view.ScaleToHistory();
                view.ZoomInX(2, 4);
                view.ScaleToHistory();
                Assert.IsTrue(view.CanUndoScale);
                view.UndoScale();
                Assert.AreEqual(0f, graph.MinX);
                Assert.AreEqual(10f, graph.MaxX);
                Assert.IsTrue(view.CanRedoScale);
            }
        }

        /// <summary>
        /// Exposes the protected OnMouseMove so the test can feed mouse moves without showing a
        /// window.
        /// </summary>
        class MouseGraphView : GraphView
        {
            public void MoveMouse(int x, int y)
            {
                OnMouseMove(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, x, y, 0));
            }
        }

        [Test]
        public void DragZoomCursorsFollowMouseBeforeAnyPress()
        {
            var graph = new Graph.Graph { MinX = 0, MaxX = 10, MinY = 0, MaxY = 10 };
            // With both zoom modes on and one-click zooming, a plain move with no button pressed
            // must put the vertical cursor at the mouse X and the horizontal cursor at the mouse
            // Y.
            using (var view = new MouseGraphView { Size = new Size(200, 100), Graph = graph, TwoClickZoomStyle = false })
            {
                view.XZoomMode = true;
                view.YZoomMode = true;
                Rectangle inner = view.InnerRectangle;
                int x = inner.Left + inner.Width / 2, y = inner.Top + inner.Height / 2;
                view.MoveMouse(x, y);
                Assert.AreEqual(x, view.VCursor.Location);
                Assert.AreEqual(y, view.HCursor.Location);
            }
        }

        [Test]
        public void UtilsSmoothAndDifferentiateCurves()
        {
            Assert.AreEqual(new double[] { 1, 4, 7 }, UtilsMath.SmoothCurve(new double[] { 0, 4, 8 }, new double[] { 1, 2, 1 }));

            // For y = x² sampled at 0, 1 and 2, the middle slope is (4 - 0) / (2 - 0) = 2.
            var diff = UtilsMath.DiffCurve(new Curve(new float[] { 0, 1, 2 }, new float[] { 0, 1, 4 }));
            Assert.AreEqual(2f, diff[1].Y);
            Assert.AreEqual(2f, diff[0].Y, "ends copy the neighbour's slope");

            // The expected 14 equals the trapezoid area under the line from 1 to 3 over 0 to 2,
            // which is (1 + 3) / 2 * 2 = 4, plus the 10 passed in.
            var integral = UtilsMath.IntegrateCurve(new Curve(new float[] { 0, 2 }, new float[] { 1, 3 }), 10);
            Assert.AreEqual(14f, integral[1].Y);
        }
    }
}
