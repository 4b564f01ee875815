/*
 * A group controller that draws cross-reference lines in windows that paint overlays. For the
 * window being painted, ScoutLines intersects its frame's plane with the frame plane of every
 * other registered window that IsTheSameCoord accepts. The paint handler then maps those metric
 * points to client pixels. Any frame change, active-state change or toggle of the menu item
 * invalidates every registered window, because one window's change moves the lines drawn in the
 * others. DrawScoutItems applies the same intersection to film cells, with no windows involved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.ScoutContainers
{
    /// <summary>
    /// Scout (cross-reference) lines: every window draws where the frames shown in the other
    /// windows cut its own frame's plane, for frames of the same frame of reference. Lines of
    /// active windows are solid, the others dotted. The View menu item switches them on and off.
    /// </summary>
    public class ScoutContainersController : GroupController<IPaintWindowOverlays>
    {
        private readonly ToolStripItemCollection viewItems;
        private readonly ToolStripMenuItem showItem;

        public ScoutContainersController()
        {
            // A throwaway parent supplies a ToolStripItemCollection holding the item, which
            // MenuItems returns under View.
            var dummy = new ToolStripMenuItem();
            showItem = (ToolStripMenuItem)dummy.DropDown.Items.Add(Resources.String_Scout);
            // Unlike the orientation letters, this state is kept only on the menu item. It starts
            // checked for each new controller, a click toggles it, and nothing here saves it.
            showItem.CheckOnClick = true;
            showItem.Checked = true;
            // Any change of the check, from a click or from ShowScoutLines, repaints all
            // registered windows.
            showItem.CheckedChanged += (s, e) => InvalidateAll();
            viewItems = dummy.DropDown.Items;
        }

        public bool ShowScoutLines
        {
            get { return showItem.Checked; }
            set { showItem.Checked = value; }
        }

        /// <summary>
        /// Line (two metric points on the window's frame) where each other window's frame cuts the
        /// frame of window, with whether that other window is active.
        /// </summary>
        public List<KeyValuePair<PointF[], bool>> ScoutLines(IPaintWindowOverlays window)
        {
            // The list is empty when this window has no frame or MakeFromImage gives no plane for
            // it.
            var lines = new List<KeyValuePair<PointF[], bool>>();
            Image frame = FrameOf(window);
            SimplePlane own = frame == null ? null : SimplePlane.MakeFromImage(frame);
            if (own == null)
                return lines;
            foreach (IPaintWindowOverlays other in WindowList)
            {
                // A window never draws a line for its own frame.
                if (ReferenceEquals(other, window))
                    continue;
                Image otherFrame = FrameOf(other);
                SimplePlane plane = otherFrame == null ? null : SimplePlane.MakeFromImage(otherFrame);
                // Frames without a plane, and planes that IsTheSameCoord rejects, are skipped
                // before any intersection is tried.
                if (plane == null || !SimplePlane.IsTheSameCoord(own, plane))
                    continue;
                // GetLineInMainSystem gives the two end points in own's metric system, or null, in
                // which case nothing is added.
                PointF[] points = own.GetLineInMainSystem(plane);
                // The flag records whether the other window is active, which decides between a
                // solid and a dotted line at paint time.
                if (points != null)
                    lines.Add(new KeyValuePair<PointF[], bool>(points, IsActive(other)));
            }
            return lines;
        }

        /// <summary>
        /// Draws on a film cell where the images of the other film elements cut the plane of
        /// image (same frame of reference only), solid lines of penWidth film pixels; transform
        /// maps the image's metric points onto the film.
        /// </summary>
        public static void DrawScoutItems(Graphics g, Welsario.Imaging.Matrix2D transform, Image image, FilmElement[] elements, float penWidth)
        {
            SimplePlane own = image == null ? null : SimplePlane.MakeFromImage(image);
            if (own == null || elements == null)
                return;
            // With the grayscale palette, the configured grayscale scout colour is used, otherwise
            // yellow: the same rule as the window paint.
            bool grayscale = SerializableSettings<Welsario.Imaging.LocalSettings>.Instance.UseGrayscalePalette;
            Color colour = grayscale ? SerializableSettings<Configuration.LocalSettings>.Instance.ScoutLineGrayscaleColor : Color.Yellow;
            // One pen for all film lines, so they are all solid, with no active or dotted
            // distinction.
            using (var pen = new Pen(colour, penWidth))
            {
                foreach (FilmElement element in elements)
                {
                    // Empty cells and the cell showing this very image object are skipped. The
                    // comparison is by reference, so a different image object is still
                    // intersected.
                    if (element == null || element.Image == null || ReferenceEquals(element.Image, image))
                        continue;
                    SimplePlane plane = SimplePlane.MakeFromImage(element.Image);
                    if (plane == null || !SimplePlane.IsTheSameCoord(own, plane))
                        continue;
                    PointF[] points = own.GetLineInMainSystem(plane);
                    if (points == null)
                        continue;
                    // Maps the metric end points to film coordinates in place before drawing.
                    transform.TransformPoints(points);
                    g.DrawLine(pen, points[0], points[1]);
                }
            }
        }

        private static Image FrameOf(IPaintWindowOverlays window)
        {
            var container = window as IFrameSeriesContainer;
            return container == null ? null : container.Frame;
        }

        /// <summary>
        /// Windows without an active border count as inactive, so their lines are dotted.
        /// </summary>
        private static bool IsActive(IPaintWindowOverlays window)
        {
            var border = window as IActiveBorderContainer;
            return border != null && border.Active;
        }

        /// <summary>
        /// The paint handler is attached to every window; the frame and active hooks only where the
        /// window offers them.
        /// </summary>
        protected override void RegisterWindow(IPaintWindowOverlays window)
        {
            window.PaintWindowOverlays += window_PaintWindowOverlays;
            var container = window as IFrameSeriesContainer;
            if (container != null)
                container.FrameChanged += window_Changed;
            var border = window as IActiveBorderContainer;
            if (border != null)
                border.ActiveChanged += window_Changed;
        }

        protected override void UnRegisterWindow(IPaintWindowOverlays window)
        {
            window.PaintWindowOverlays -= window_PaintWindowOverlays;
            var container = window as IFrameSeriesContainer;
            if (container != null)
                container.FrameChanged -= window_Changed;
            var border = window as IActiveBorderContainer;
            if (border != null)
                border.ActiveChanged -= window_Changed;
        }

        private void window_Changed(object sender, EventArgs e)
        {
            // Invalidates all windows, not only the sender, because the sender's new frame or
            // active state changes the lines the others draw.
            InvalidateAll();
        }

        private void InvalidateAll()
        {
            foreach (IPaintWindowOverlays window in WindowList)
            {
                var control = window as Control;
                if (control != null)
                    control.Invalidate();
            }
        }

        private void window_PaintWindowOverlays(object sender, PaintEventArgs e)
        {
            // While the lines are off, nothing is computed.
            if (!ShowScoutLines)
                return;
            var window = (IPaintWindowOverlays)sender;
            var transform = window as ITransformWindow;
            // A window that is not an ITransformWindow can't map metric points to client
            // coordinates, so it draws nothing. It still stays in WindowList, so the other windows
            // still draw its frame.
            if (transform == null)
                return;
            var lines = ScoutLines(window);
            if (lines.Count == 0)
                return;
            bool grayscale = SerializableSettings<Welsario.Imaging.LocalSettings>.Instance.UseGrayscalePalette;
            Color colour = grayscale ? SerializableSettings<Configuration.LocalSettings>.Instance.ScoutLineGrayscaleColor : Color.Yellow;
            using (var active = new Pen(colour))
            using (var other = new Pen(colour) { DashStyle = DashStyle.Dot })
            using (var metricClient = transform.TransformClientMetric)
            {
                // Inverted so that it takes the metric end points into client coordinates. The
                // using disposes the matrix after the loop.
                metricClient.Invert();
                foreach (var line in lines)
                {
                    // The points are overwritten in place, so each array from ScoutLines serves
                    // this one draw.
                    metricClient.TransformPoints(line.Key);
                    e.Graphics.DrawLine(line.Value ? active : other, line.Key[0], line.Key[1]);
                }
            }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            // Builds a new dictionary on each read, around the collection made in the constructor.
            get { return new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.View, viewItems } }; }
        }

        public override UserControl UserControl
        {
            get { return null; }
        }
    }
}
