/*
 * Links an ROI control to the image window it sits on and keeps its position and size as fractions
 * of that window. When the control moves or resizes, the fractions are recomputed. When the window
 * resizes, the control is placed again from the fractions. Close requests from the control or from
 * PerformClose are raised as this item's Closed event.
 */
using System;
using System.Drawing;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
    public partial class ROIItem: IDisposable
    {
        private readonly ImageWnd targetWindow;
        public ImageWnd TargetWindow
        {
            get { return targetWindow; }
        }

        /// <summary>
        /// X and Y fractions of the target window's width and height, not pixels.
        /// </summary>
        private PointF relativeLocation;
        private SizeF relativeSize;

        private bool disposed = false;

        public event EventHandler Closed;

        public ROIItemControl RoiControl
        {
            get { return roiControl; }
        }
        private readonly ROIItemControl roiControl;

        public PointF RelativeLocation
        {
            get { return relativeLocation; }
        }
        public SizeF RelativeSize
        {
            get { return relativeSize; }
        }

        private bool closed;

        /// <summary>
        /// Example: control 100x50 at (20,10) on a 400x200 window gives size (0.25, 0.25) and
        /// location (0.05, 0.1). A zero-size window is skipped, so a minimized window does not
        /// overwrite the stored fractions.
        /// </summary>
        private void UpdateRelative()
        {
            if (targetWindow.Width <= 0 || targetWindow.Height <= 0)
                return;
            relativeSize = new SizeF(
                (float) roiControl.Width/(float) targetWindow.Width,
                (float) roiControl.Height/(float) targetWindow.Height);
            relativeLocation = new PointF(
                (float) roiControl.Left/(float) targetWindow.Width,
                (float) roiControl.Top/(float) targetWindow.Height);
        }
        private void RoiControl_SizeChanged(object sender, EventArgs e)
        {
            UpdateRelative();
        }

        private void RoiControl_LocationChanged(object sender, EventArgs e)
        {
            UpdateRelative();
        }

        /// <summary>
        /// Re-raised with the item, not the control, as sender, because ROIViewController.ri_Closed
        /// casts the sender to ROIItem.
        /// </summary>
        private void RoiControl_Closed(object sender, EventArgs e)
        {
            if (Closed != null) Closed(this, EventArgs.Empty);
        }

        private void targetWindow_SizeChanged(object sender, EventArgs e)
        {
            UpdateFromRelative();
        }
        /// <summary>
        /// Handlers are detached first, so the rounded pixel values set here are not fed back into
        /// the fractions. Example: 0.25 x 410 = 102.5, which truncates to 102; without detaching,
        /// each window resize would make the fractions drift.
        /// </summary>
        private void UpdateFromRelative()
        {
            roiControl.LocationChanged -= new EventHandler(this.RoiControl_LocationChanged);
            roiControl.SizeChanged -= new EventHandler(this.RoiControl_SizeChanged);
            
            // Location and Size are set in one layout pass.
            targetWindow.SuspendLayout();

            int w = (int)(relativeSize.Width * targetWindow.Width);
            int h = (int)(relativeSize.Height * targetWindow.Height);
            int x = (int)(RelativeLocation.X * targetWindow.Width);
            int y = (int)(RelativeLocation.Y * targetWindow.Height);

            roiControl.Location = new Point(x, y);
            roiControl.Size = new Size(w, h);

            targetWindow.ResumeLayout();

            roiControl.LocationChanged += new EventHandler(this.RoiControl_LocationChanged);
            roiControl.SizeChanged += new EventHandler(this.RoiControl_SizeChanged);
        }

        /// <summary>
        /// Raises the same Closed event as a close from the control, after marking the item closed.
        /// </summary>
        public void PerformClose()
        {
            closed = true;
            if(Closed != null)
                Closed(this, EventArgs.Empty);
        }

    }
}
