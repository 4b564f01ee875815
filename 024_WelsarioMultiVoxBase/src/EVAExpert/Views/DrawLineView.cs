using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.EVAExpert.Models;
using System;
using System.Drawing;

namespace Welsario.MultiVox.Base.EVAExpert.Views
{
    /// <summary>
    /// Display Ruler progress
    /// </summary>
    public class DrawLineView : IDisposable
    {
        /// <summary>
        /// The constructor casts the window to IPaintWindowOverlays and ITransformWindow, so a
        /// window lacking either interface throws InvalidCastException.
        /// </summary>
        private readonly LayoutWnd window; // wnd
        private readonly DrawLineModel drawLineModel; // draw line model
        private readonly Models.PointTrace.TraceState traceState; // point picked trace state
        private readonly IPaintWindowOverlays paintOverlays;  // draw some lines
        private readonly ITransformWindow transformWindow; // transform window metric size

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawLineView"/> class.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <param name="drawLineModel">The draw line model.</param>
        /// <param name="traceState">State of the trace.</param>
        public DrawLineView(LayoutWnd window, DrawLineModel drawLineModel, Models.PointTrace.TraceState traceState)
        {
            this.window = window;
            this.paintOverlays = (IPaintWindowOverlays)window;
            this.traceState = traceState;
            this.drawLineModel = drawLineModel;
            this.transformWindow = (ITransformWindow)window;

            traceState.MetricPositionChanged += new EventHandler(traceState_MetricPositionChanged);
            paintOverlays.PaintWindowOverlays += new System.Windows.Forms.PaintEventHandler(paintOverlays_PaintWindowOverlays);
        }

        /// <summary>
        /// Handles PaintWindowOverlays event of paintOverlays.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void paintOverlays_PaintWindowOverlays(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // A rubber-band line is drawn only while a line is being selected and its first point
            // has been picked.
            if (drawLineModel.LineSelecting)
            {
                if (drawLineModel.Point1 != null)
                {
                    // Both ends must lie on the frame shown in this window, so a line is never
                    // drawn across images from different windows.
                    if (object.ReferenceEquals(drawLineModel.Point1.Value.Image, window.Frame) && object.ReferenceEquals(traceState.Image, window.Frame) && traceState.MetricPosition.HasValue)
                    {
                        Matrix2D m = transformWindow.TransformClientMetric;
                        // TransformClientMetric maps client to metric, so its inverse takes the
                        // metric points back to client pixels.
                        m.Invert();

                        PointF[] p = new PointF[2] {
                            drawLineModel.Point1.Value.Point, 
                            traceState.MetricPosition.Value
                            };
                        m.TransformPoints(p);
                        e.Graphics.DrawLines(System.Drawing.Pens.White, p);
                    }
                }
            }
        }

        private void traceState_MetricPositionChanged(object sender, EventArgs e)
        {
            if (drawLineModel.LineSelecting) {
                // Repaints on every cursor move so the line follows the mouse, and only while
                // selecting.
                window.Invalidate(true);
            }
        }

        public void Dispose()
        {
            // Both handlers must be removed or the long-lived trace state and window keep this
            // view alive.
            traceState.MetricPositionChanged -= new EventHandler(traceState_MetricPositionChanged);
            paintOverlays.PaintWindowOverlays -= new System.Windows.Forms.PaintEventHandler(paintOverlays_PaintWindowOverlays);
        }
    }
}
