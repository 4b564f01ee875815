using Welsario.MultiVox.Base.EVAExpert.Models;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;
using System;

namespace Welsario.MultiVox.Base.EVAExpert.Controllers
{
    /// <summary>
    /// DrawLine module's controller
    /// </summary>
    public class DrawLineController : IDisposable
    {
        private readonly PointPickState pointPickState;
        private readonly TraceState traceState;
        private readonly DrawLineModel drawLineModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawLineController"/> class.
        /// </summary>
        /// <param name="drawLineModel">The draw line model.</param>
        /// <param name="traceState">State of the trace.</param>
        /// <param name="pointPickState">State of the point pick.</param>
        public DrawLineController(DrawLineModel drawLineModel, TraceState traceState, PointPickState pointPickState)
        {
            this.drawLineModel = drawLineModel;
            this.traceState = traceState;
            this.pointPickState = pointPickState;

            drawLineModel.LineSelectingChanged += new EventHandler(drawLineModel_LineSelectingChanged);
            pointPickState.PointPicked += new EventHandler(pickedData_PointPicked);
        }

        /// <summary>
        /// Handles LineSelectingChanged event of drawLineModel.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void drawLineModel_LineSelectingChanged(object sender, EventArgs e)
        {
            // Points are cleared only when selection starts, so a completed line keeps its ends
            // after selection ends.
            if (drawLineModel.LineSelecting) {
                drawLineModel.Point1 = null;
                drawLineModel.Point2 = null;
            }
            // Picking mode mirrors the selecting flag in both directions.
            pointPickState.Picking = drawLineModel.LineSelecting;
        }

        /// <summary>
        /// Handles PointPicked event of pickedData.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void pickedData_PointPicked(object sender, EventArgs e)
        {
            if (drawLineModel.LineSelecting) {
                // The first pick sets Point1 and each later pick sets Point2. Completion clears
                // LineSelecting, so a third pick is not handled.
                if (!drawLineModel.Point1.HasValue) {
                    drawLineModel.Point1 = pointPickState.Point.Value;
                }
                else {
                    drawLineModel.Point2 = pointPickState.Point.Value;
                }

                // Point1 is always set by here, so completion comes with the second pick.
                if (drawLineModel.Point1.HasValue) {
                    if (drawLineModel.Point2.HasValue) {
                        drawLineModel.PerformLineComplete();
                    }
                }
            }
        }

        public void Dispose()
        {
            drawLineModel.LineSelectingChanged -= new EventHandler(drawLineModel_LineSelectingChanged);
            pointPickState.PointPicked -= new EventHandler(pickedData_PointPicked);
        }
    }
}
