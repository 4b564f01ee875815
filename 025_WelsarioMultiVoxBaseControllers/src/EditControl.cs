/*
 * Provides the controller's edit commands as one context menu, enabled only while some active
 * window shows both a series and a frame. Every frame removal goes through RemoveFrames with a
 * per-command selector. Copy and paste share one static frame list across all instances. Cropping
 * and metric scale both start a shape measurement through MeasurementsController and act in its
 * StatusChanged handler once the shape is completed, cancelling the measurement so the drawn shape
 * is not kept. Cropped frames become a new series added to the default series list and reported to
 * Controller.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.BaseControllers.Properties;

using Image = Welsario.Imaging.Image;
using OverlayRectangle = Welsario.Imaging.Overlay.Rectangle;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Frame editing of the EditController: removing, copying and pasting frames of the series in
    /// the active windows, cropping frames to a drawn region into a new series, and setting the
    /// metric scale from a line of known length.
    /// </summary>
    public class EditControl : UserControl
    {
        // Frames copied by any edit control, pasted into whichever series is active later.
        private static readonly List<Image> copiedFrames = new List<Image>();

        /// <summary>
        /// UpdateItems toggles Items[0], so the edit item must stay the first entry of this menu.
        /// </summary>
        internal ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        public EditControl()
        {
            var edit = new ToolStripMenuItem(Resources.String_EditController_RemoveFrames);
            var remove = new ToolStripMenuItem(Resources.String_EditController_RemoveFrames);
            remove.DropDownItems.Add(Resources.String_EditController_SelectedFrames, null, toolStripMenuItem_RemoveSelectedFrames_Click);
            remove.DropDownItems.Add("<<", null, toolStripMenuItem_RemovePrevFrames_Click);
            remove.DropDownItems.Add(">>", null, toolStripMenuItem_RemoveNextFrames_Click);
            remove.DropDownItems.Add(Resources.String_EditController_RemoveIntermediateFrames, null, ToolStripMenuItem_RemoveSeriesRange_Click);
            edit.DropDownItems.Add(remove);
            edit.DropDownItems.Add(Resources.String_EditController_Copy, Resources.Image_Copy, toolStripButton_CopyFrames_Click);
            edit.DropDownItems.Add("Paste frames", Resources.Image_Paste, toolStripButton_PasteFrames_Click);
            var crop = new ToolStripMenuItem(Resources.String_EditController_CropAllFrames, Resources.Image_CropArea);
            crop.DropDownItems.Add(Resources.String_Rectangle, Resources.Image_Rectangle, toolStripMenuItem_CropFrame_Rectangle_Click);
            crop.DropDownItems.Add(Resources.String_Ellipse, Resources.Image_Ellipse, toolStripMenuItem_CropFrame_Ellipse_Click);
            crop.DropDownItems.Add(Resources.String_Polygon, Resources.Image_Polygon, toolStripMenuItem_CropFrame_Polygon_Click);
            crop.DropDownItems.Add(Resources.String_ClosedCurve, Resources.Image_ClosedCurve, toolStripMenuItem_CropFrame_ClosedCurve_Click);
            edit.DropDownItems.Add(crop);
            edit.DropDownItems.Add("Metric scale (mm)", null, toolStripButton_MetricScale_Click);
            contextMenuStrip.Items.Add(edit);
            ContextMenuStrip = contextMenuStrip;
        }

        /// <summary>
        /// Until Controller is set, Windows is empty and the whole menu stays disabled.
        /// </summary>
        internal EditController Controller { get; set; }

        /// <summary>
        /// Without it the crop and metric scale commands return without doing anything.
        /// </summary>
        public MeasurementsController MeasurementsController { get; set; }

        private IImageSeriesContainer[] Windows
        {
            // Windows without a series or a frame are left out, so the commands can use Series and
            // Frame directly. The list is recomputed on each access, so every command sees the
            // current active set.
            get { return Controller != null ? Controller.ActiveWindows.Where(w => w.Series != null && w.Frame != null).ToArray() : new IImageSeriesContainer[0]; }
        }

        /// <summary>
        /// Both notifications only refresh the menu's enabled state for the current active windows.
        /// </summary>
        internal void OnFrameChanged(IImageSeriesContainer window)
        {
            UpdateItems();
        }

        internal void OnActiveImagesCountChanged()
        {
            UpdateItems();
        }

        private void UpdateItems()
        {
            contextMenuStrip.Items[0].Enabled = Windows.Length > 0;
        }

        #region Frames

        /// <summary>
        /// Removes from each active window's series the frames that select picks from its frame
        /// list and the shown frame's index; a series is never left without frames.
        /// </summary>
        private void RemoveFrames(Func<Image[], int, IEnumerable<Image>> select)
        {
            foreach (var window in Windows)
            {
                // A snapshot is taken first so the selector and the index keep referring to the
                // original order while frames are removed from the series.
                var frames = window.Series.ToArray();
                var index = Array.IndexOf(frames, window.Frame);
                var remove = select(frames, index).ToArray();
                if (remove.Length == 0)
                    continue;
                // A series may not lose every frame. For example, removing the selected frame of a
                // one-frame series picks 1 of 1 frames and is refused with a message.
                if (remove.Length >= frames.Length)
                {
                    MessageBox.Show(this, Resources.String_EditController_CannotRemoveAllFrames);
                    continue;
                }
                foreach (var frame in remove)
                    window.Series.Remove(frame);
                // Shows the first remaining frame whose original index is at or after the old one,
                // or else the last frame. With frames A to E showing C, removing the selected
                // frame shows D. Removing ">>" from C leaves C shown. Removing the selected frame
                // E leaves nothing at or after index 4, so D, now last, is shown.
                ShowFrame(window, frames.Except(remove).FirstOrDefault(f => Array.IndexOf(frames, f) >= index) ?? window.Series[window.Series.Count - 1]);
            }
        }

        private static void ShowFrame(IImageSeriesContainer window, Image frame)
        {
            // Update redraws the window with the newly set frame.
            window.Frame = frame;
            window.Update();
        }

        internal void toolStripMenuItem_RemoveSelectedFrames_Click(object sender, EventArgs e)
        {
            // Selects only the shown frame.
            RemoveFrames((frames, index) => new[] { frames[index] });
        }

        internal void toolStripMenuItem_RemovePrevFrames_Click(object sender, EventArgs e)
        {
            // Selects every frame before the shown one.
            RemoveFrames((frames, index) => frames.Take(index));
        }

        internal void toolStripMenuItem_RemoveNextFrames_Click(object sender, EventArgs e)
        {
            // Selects every frame after the shown one.
            RemoveFrames((frames, index) => frames.Skip(index + 1));
        }

        /// <summary>
        /// Removes the frames lying between the frames shown by the active windows of one series.
        /// </summary>
        internal void ToolStripMenuItem_RemoveSeriesRange_Click(object sender, EventArgs e)
        {
            // Windows showing the same series form one group, and the range is taken between the
            // lowest and highest shown index.
            foreach (var group in Windows.GroupBy(w => w.Series))
            {
                var series = group.Key;
                var indices = group.Select(w => series.IndexOf(w.Frame)).ToArray();
                int first = indices.Min(), last = indices.Max();
                // Example: shown indices 2 and 6 give Skip(3).Take(3), which removes frames 3, 4
                // and 5 and keeps both shown frames. A single window gives Take(-1), which removes
                // nothing.
                var remove = series.ToArray().Skip(first + 1).Take(last - first - 1).ToArray();
                foreach (var frame in remove)
                    series.Remove(frame);
                foreach (var window in group)
                    window.Update();
            }
        }

        internal void toolStripButton_CopyFrames_Click(object sender, EventArgs e)
        {
            var windows = Windows;
            if (windows.Length == 0)
                return;
            // The list holds its frames until the next copy, which disposes them before replacing
            // them with one new image per active window, in window order.
            foreach (var frame in copiedFrames)
                frame.Dispose();
            copiedFrames.Clear();
            copiedFrames.AddRange(windows.Select(w => Image.CreateFromImage(w.Frame)));
        }

        /// <summary>
        /// Inserts copies of the copied frames after the shown frame of each active window.
        /// </summary>
        internal void toolStripButton_PasteFrames_Click(object sender, EventArgs e)
        {
            if (copiedFrames.Count == 0)
            {
                MessageBox.Show(this, Resources.String_EditController_EmptyClipboard);
                return;
            }
            foreach (var window in Windows)
            {
                // The pre-increment inserts each copied frame after the previous one, keeping
                // their order. If the shown frame is at 3, two copied frames land at 4 and 5, and
                // the last pasted one is shown. New images are made per window, so the list stays
                // available for later pastes.
                var index = window.Series.IndexOf(window.Frame);
                Image shown = null;
                foreach (var frame in copiedFrames)
                {
                    shown = Image.CreateFromImage(frame);
                    window.Series.Insert(++index, shown);
                }
                ShowFrame(window, shown);
            }
        }

        #endregion

        #region Crop

        /// <summary>
        /// Starts drawing a shape of type T; when it is complete the frames are cut to its bounds
        /// into a new series.
        /// </summary>
        public void CropFrame<T>() where T : Shape
        {
            if (MeasurementsController == null)
                return;
            var measurement = new SimpleShapeMeasurement<T>();
            // The handler stays attached until the measurement completes, is removed or is
            // canceled.
            measurement.StatusChanged += crop_StatusChanged;
            MeasurementsController.StartMeasure(measurement);
        }

        private void crop_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MeasureStatus.Completed)
            {
                // The drawn region only selects the area; it is not kept as a measurement.
                e.Cancel = true;
                ((IMeasurement)sender).StatusChanged -= crop_StatusChanged;
                // Only frame series containers with a shown frame can be cropped; otherwise the
                // completed shape is dropped without effect.
                var window = e.Window as IFrameSeriesContainer;
                if (window == null || window.Frame == null)
                    return;

                System.Drawing.Rectangle area;
                using (var outline = e.Shape.GetOutline(RectangleF.Empty))
                {
                    var points = outline.PathPoints;
                    // Multiply prepends by default, so each outline point is mapped by
                    // TransformMetricClient first and then by TransformClientImage, giving the
                    // positions compared against the frame size in Crop.
                    var matrix = e.Window.TransformClientImage;
                    matrix.Multiply(e.Window.TransformMetricClient);
                    matrix.TransformPoints(points);
                    float left = points.Min(p => p.X), top = points.Min(p => p.Y);
                    // The bounds are rounded outward. X from 10.4 to 20.2 gives left 10 and right
                    // 21, a width of 11.
                    area = System.Drawing.Rectangle.FromLTRB((int)System.Math.Floor(left), (int)System.Math.Floor(top),
                        (int)System.Math.Ceiling(points.Max(p => p.X)), (int)System.Math.Ceiling(points.Max(p => p.Y)));
                }

                // The question is asked only when the series has more than one frame. Answering
                // No, or having a single frame, crops just the shown frame.
                var frames = window.Series != null && window.Series.Count > 1 &&
                    MessageBox.Show(this, Resources.String_EditController_CropAllFrames, Resources.String_EditController_AllFrames, MessageBoxButtons.YesNo) == DialogResult.Yes
                    ? window.Series.ToArray() : new[] { window.Frame };

                // Frames the area misses entirely are dropped, and if every frame is dropped no
                // series is added.
                var series = new ImageSeries(frames.Select(frame => Crop(frame, area)).Where(frame => frame != null).ToArray());
                if (series.Count == 0)
                {
                    MessageBox.Show(this, Resources.String_UnknownRegionForCrop);
                    return;
                }
                // The source series' InfoEx is carried over to the new series.
                if (window.Series != null)
                    series.InfoEx = window.Series.InfoEx;
                ImageSeriesList.Default.Add(series);
                if (Controller != null)
                    Controller.OnImageCropped(new EditController.CropArgs(series));
            }
            else if (e.Status == MeasureStatus.Removed || e.Status == MeasureStatus.Canceled)
            {
                ((IMeasurement)sender).StatusChanged -= crop_StatusChanged;
            }
        }

        private static Image Crop(Image frame, System.Drawing.Rectangle area)
        {
            // Each frame is clipped separately. On a 100x100 frame, area (90,90,20,20) becomes
            // (90,90,10,10), so frames of different sizes can give crops of different sizes.
            area.Intersect(new System.Drawing.Rectangle(0, 0, frame.Width, frame.Height));
            if (area.Width <= 0 || area.Height <= 0)
                return null;
            var result = new Image(ImageBuffer.GetSubImageBuffer(frame.Data, area));
            // The result takes over the source frame's image parameters.
            Image.CopyImageParameters(frame, result);
            return result;
        }

        internal void toolStripMenuItem_CropFrame_Rectangle_Click(object sender, EventArgs e)
        {
            CropFrame<OverlayRectangle>();
        }

        internal void toolStripMenuItem_CropFrame_Ellipse_Click(object sender, EventArgs e)
        {
            CropFrame<Ellipse>();
        }

        internal void toolStripMenuItem_CropFrame_Polygon_Click(object sender, EventArgs e)
        {
            CropFrame<Polygon>();
        }

        internal void toolStripMenuItem_CropFrame_ClosedCurve_Click(object sender, EventArgs e)
        {
            CropFrame<ClosedCurve>();
        }

        internal void ToolStripMenuItem_Circle_Click(object sender, EventArgs e)
        {
            // A circle is cropped with the ellipse shape.
            CropFrame<Ellipse>();
        }

        #endregion

        #region Metric scale

        /// <summary>
        /// Starts drawing a line; its real length, entered in the metric scale dialog, sets the
        /// pixel spacing of the frame, or of every frame of its series.
        /// </summary>
        internal void toolStripButton_MetricScale_Click(object sender, EventArgs e)
        {
            if (MeasurementsController == null)
                return;
            var measurement = new SimpleShapeMeasurement<Line>();
            measurement.StatusChanged += scale_StatusChanged;
            MeasurementsController.StartMeasure(measurement);
        }

        private void scale_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MeasureStatus.Completed)
            {
                // Cancelling keeps the drawn line from staying as a measurement.
                e.Cancel = true;
                ((IMeasurement)sender).StatusChanged -= scale_StatusChanged;
                var window = e.Window as IFrameSeriesContainer;
                var line = e.Shape as Line;
                // Lines of zero length are ignored before any dialog is shown.
                if (window == null || window.Frame == null || line == null || line.Length == 0)
                    return;

                var points = new[] { line.Begin, line.End };
                var matrix = e.Window.TransformClientImage;
                matrix.Multiply(e.Window.TransformMetricClient);
                matrix.TransformPoints(points);
                // This is the Euclidean length in the same coordinates as the crop. For example,
                // points (0,0) and (30,40) give 50.
                var pixels = System.Math.Sqrt(System.Math.Pow(points[1].X - points[0].X, 2) + System.Math.Pow(points[1].Y - points[0].Y, 2));

                if (pixels == 0)
                    return;
                using (var dialog = new MetricScaleDialog())
                {
                    dialog.PixelLength = (float)pixels;
                    // The dialog starts from the frame's current horizontal scale.
                    dialog.MetricScale = window.Frame.Scale.Width;
                    // The apply-to-series choice is offered only when the series has more than one
                    // frame.
                    dialog.ShowApplyToSeries = window.Series != null && window.Series.Count > 1;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    var frames = dialog.ApplyToSeries && window.Series != null ? window.Series.ToArray() : new[] { window.Frame };
                    // The dialog's value is written to both axes of each chosen frame.
                    foreach (var frame in frames)
                        frame.Scale = new SizeF(dialog.MetricScale, dialog.MetricScale);
                }
                // Only series containers are redrawn afterwards.
                var container = e.Window as IImageSeriesContainer;
                if (container != null)
                    container.Update();
            }
            else if (e.Status == MeasureStatus.Removed || e.Status == MeasureStatus.Canceled)
            {
                ((IMeasurement)sender).StatusChanged -= scale_StatusChanged;
            }
        }

        #endregion
    }
}
