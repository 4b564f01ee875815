/*
 * Draws a small white cross at the traced mouse position on a window whose frame is related, by
 * the injected RelatedImagesResolver, to the image being traced elsewhere. TraceState position
 * changes update CurPos, which starts a 50 ms timer; its tick repaints the window, and the overlay
 * paint handler redraws from the current TraceState. RelatedImagesResolver must be injected before
 * any position change or paint reaches the handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;
using Ninject;
using EVAExpertStateResolvers = Welsario.MultiVox.Base.EVAExpert.StateResolvers;

namespace Welsario.MultiVox.Base.EVAExpert.Views.PointTrace {
    public class PointTraceDisplay : IDisposable {
        private LayoutWnd window;
        private IPaintWindowOverlays paintWindow;
        private ITransformWindow transformWindow;
        private PointF? curPos;
        /// <summary>
        /// Paces repaints: one invalidation per tick, after which the timer stops until CurPos
        /// changes again.
        /// </summary>
        private readonly Timer updateTimer = new Timer() { Interval = 50 };

        private TraceState traceState;
        /// <summary>
        /// Gets or sets the related series resolver.
        /// </summary>
        /// <value>The related series resolver.</value>
        [Inject]
        public EVAExpertStateResolvers.IRelatedImages RelatedImagesResolver { get; set; }

        public PointF? CurPos {
            get { return curPos; }
            // Only a real change restarts the timer, so repeated identical positions cause no
            // repaint.
            private set {
                if (curPos == value) {
                    return;
                }
                curPos = value;
                updateTimer.Start();
            }
        }

        /// <summary>
        /// The window must implement both overlay painting and client-metric transform; otherwise
        /// ArgumentException is thrown before any handler is attached.
        /// </summary>
        public PointTraceDisplay(TraceState traceState, LayoutWnd window) {
            if (!(window is IPaintWindowOverlays)) {
                throw new ArgumentException("Window must be IPaintWindowOverlays");
            }
            if (!(window is ITransformWindow)) {
                throw new ArgumentException("Window must be ITransformWindow");
            }
            this.traceState = traceState;
            this.window = window;
            this.paintWindow = (IPaintWindowOverlays)window;
            this.transformWindow = (ITransformWindow)window;

            traceState.MetricPositionChanged += new EventHandler(traceState_MetricPositionChanged);
            paintWindow.PaintWindowOverlays += new PaintEventHandler(paintWindow_PaintWindowOverlays); ;
            updateTimer.Tick += new EventHandler(updateTimer_Tick);
        }

        private void updateTimer_Tick(object sender, EventArgs e) {
            // A null position does not trigger a repaint.
            if (CurPos != null) {
                window.Invalidate();
            }
            updateTimer.Stop();
        }


        void traceState_MetricPositionChanged(object sender, EventArgs e) {
            // Positions traced on unrelated images are ignored, leaving CurPos unchanged.
            if ((traceState.Image != null) &&
                (window.Frame != null) &&
                RelatedImagesResolver.IsRelated(window.Frame, traceState.Image)) {
                CurPos = traceState.MetricPosition;
            }
        }

        void paintWindow_PaintWindowOverlays(object sender, PaintEventArgs e) {
            // Paint reads TraceState directly rather than CurPos, and repeats the relatedness
            // check.
            if (traceState.MetricPosition != null && 
                traceState.Image != null &&
                window.Frame != null &&
                RelatedImagesResolver.IsRelated(window.Frame, traceState.Image)) {
                DrawDisplay(e.Graphics, traceState.MetricPosition.Value);
            }
        }

        private void DrawDisplay(System.Drawing.Graphics graphics, PointF pos) {
            Matrix2D m = transformWindow.TransformClientMetric;
            // The inverse maps metric coordinates back to client pixels.
            m.Invert();
            var p = m.TransformPoint(pos);
            // Draws a cross 3 pixels out in each direction, e.g. a point at client (100, 40) gives
            // a horizontal line from 97 to 103 at y 40 and a vertical line from 37 to 43 at x 100.
            graphics.DrawLine(Pens.White, p.X - 3, p.Y, p.X + 3, p.Y);
            graphics.DrawLine(Pens.White, p.X, p.Y - 3, p.X, p.Y + 3);
        }

        #region IDisposable Members

        /// <summary>
        /// Detaches every handler attached in the constructor, then disposes the timer.
        /// </summary>
        public void Dispose() {
            updateTimer.Tick -= new EventHandler(updateTimer_Tick);
            traceState.MetricPositionChanged -= new EventHandler(traceState_MetricPositionChanged);
            paintWindow.PaintWindowOverlays -= new PaintEventHandler(paintWindow_PaintWindowOverlays);
            updateTimer.Dispose();
        }

        #endregion

    }
}
