using Welsario.Imaging.Windows;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;

namespace Welsario.MultiVox.Base.EVAExpert.Controllers.Views {
    /// <summary>
    /// Control window to trace mouse move 
    /// </summary>
    public class LayoutWndPointTrace : IDisposable {
        private readonly LayoutWnd window;
        private readonly TraceState traceState;
        private readonly ITransformWindow transformWindow;

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutWndPointTrace"/> class.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <param name="traceState">State of the trace.</param>
        public LayoutWndPointTrace(LayoutWnd window, TraceState traceState) {
            this.window = window;
            this.traceState = traceState;
            this.transformWindow = window as ITransformWindow;
            if (this.transformWindow == null) {
                throw new InvalidOperationException("LayoutWnd must be ITransformWindow");
            }
            window.FrameChanged += new EventHandler(window_FrameChanged);
            window.MouseMove += new MouseEventHandler(window_MouseMove);
            window.MouseLeave += new EventHandler(window_MouseLeave);
        }

        /// <summary>
        /// Handles FrameChanged event of window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void window_FrameChanged(object sender, EventArgs e)
        {
            // When the frame changes under a still cursor, the trace state is refreshed from the
            // current cursor position without waiting for a mouse move.
            if (!window.Visible) {
                return;
            }
            Point p = window.PointToClient(Cursor.Position);
            if (window.ClientRectangle.Contains(p)) {
                if (window.Frame == null) {
                    // The position is cleared before the image, so MetricPositionChanged handlers
                    // still see the old image.
                    traceState.MetricPosition = null;
                    traceState.Image = null;
                }
                else {
                    PointF mp = transformWindow.TransformClientMetric.TransformPoint(p);
                    ProcessPoint(window.Frame, mp);
                }
            }
        }

        /// <summary>
        /// Handles MouseMove event of window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void window_MouseMove(object sender, MouseEventArgs e) {
            if (window.Frame == null) {
                return;
            }
            Welsario.Imaging.Image model = window.Frame;
            PointF mp = transformWindow.TransformClientMetric.TransformPoint(e.Location);
            ProcessPoint(model, mp);
        }

        /// <summary>
        /// Processes the point.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="mp">The mp.</param>
        private void ProcessPoint(Welsario.Imaging.Image model, PointF mp) {
            // The metric bounds are half-open: a 200-wide image accepts X from 0 up to but not
            // including 200.
            if ((mp.X >= 0)
              && (mp.X < model.MetricSize.Width)
              && (mp.Y >= 0)
              && (mp.Y < model.MetricSize.Height)) {
                {
                    // The image is set before the position, so MetricPositionChanged handlers see
                    // the matching image.
                    traceState.Image = model;
                    traceState.MetricPosition = mp;
                    return;
                }
            }
            // Outside the image, both the image and the position are cleared, so any other
            // window's trace is dropped too.
            traceState.Image = null;
            traceState.MetricPosition = null;
        }

        /// <summary>
        /// Handles MouseLeave event of window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void window_MouseLeave(object sender, EventArgs e) {
            traceState.MetricPosition = null;
            traceState.Image = null;
        }

        #region IDisposable Members

        public void Dispose() {
            window.FrameChanged -= new EventHandler(window_FrameChanged);
            window.MouseMove -= new MouseEventHandler(window_MouseMove);
            window.MouseLeave -= new EventHandler(window_MouseLeave);
        }

        #endregion
    }
}
