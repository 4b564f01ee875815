using Welsario.Imaging.Windows;
using System;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;

namespace Welsario.MultiVox.Base.EVAExpert.Controllers.Views {
    /// <summary>
    /// Control window picked a point
    /// </summary>
    public class LayoutWndPointPicker : IDisposable {
        private readonly LayoutWnd window;
        private readonly PointPickState pickedPointData;
        private readonly ITransformWindow transformWindow;
        private readonly IMouseAccess mouseAccess;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutWndPointPicker"/> class.
        /// </summary>
        /// <param name="window">The window.</param>
        public LayoutWndPointPicker(IMouseAccess mouseAccess, LayoutWnd window, PointPickState pickedPointData)  {
            this.mouseAccess = mouseAccess;
            this.pickedPointData = pickedPointData;
            this.window = window;
            transformWindow = window as ITransformWindow;
            if (transformWindow == null) {
                throw new InvalidOperationException("LayoutWnd must be ITransformWindow");
            }
            this.pickedPointData.PickingChanged += new EventHandler(pickedPoint_PickingChanged);
            window.MouseDown += new MouseEventHandler(window_MouseDown);
        }

        /// <summary>
        /// Handles MouseDown event of window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void window_MouseDown(object sender, MouseEventArgs e) {
            // Clicks are ignored while the window shows no frame.
            if (window.Frame == null) {
                return;
            }
            if (e.Button == MouseButtons.Left) {
                // The click is converted from client pixels to metric image coordinates.
                PointF mp = transformWindow.TransformClientMetric.TransformPoint(e.Location);
                PickedPoint p = new PickedPoint() {
                    Image = window.Frame,
                    Point = mp
                };
                // Points are reported whether or not picking mode is on; the listeners decide
                // whether to use them.
                pickedPointData.PickPoint(p);
            }
        }

        /// <summary>
        /// Starts the pick.
        /// </summary>
        private void StartPick() {
            // If another owner already holds the mouse lock, picking does not take it over or
            // change the cursor.
            if (!mouseAccess.IsLocked(window)) {
                window.Cursor = Cursors.Cross;
                mouseAccess.Lock(window, this);
            }
        }

        /// <summary>
        /// Handles PickingChanged event of pickedPoint.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pickedPoint_PickingChanged(object sender, EventArgs e) {
            if (pickedPointData.Picking) {
                StartPick();
            }
            else {
                StopPick();
            }
        }

        /// <summary>
        /// Stops the pick.
        /// </summary>
        private void StopPick() {
            // The lock is released, and the cursor restored, only if this picker took it.
            if (mouseAccess.LockedBy(window) == this) {
                mouseAccess.Unlock(window);
                window.Cursor = Cursors.Default;
            }
        }

        public void Dispose() {
            // The lock is released first so disposal never leaves the window locked with a cross
            // cursor.
            StopPick();
            pickedPointData.PickingChanged -= new EventHandler(pickedPoint_PickingChanged);
            window.MouseDown -= new MouseEventHandler(window_MouseDown);

        }
    }
}
