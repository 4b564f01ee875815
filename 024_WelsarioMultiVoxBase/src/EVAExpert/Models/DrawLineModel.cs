using System;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;

namespace Welsario.MultiVox.Base.EVAExpert.Models
{
    /// <summary>
    /// DrawLine module's model
    /// </summary>
    public class DrawLineModel
    {
        private bool lineSelecting;

        /// <summary>
        /// Gets or sets a value indicating whether [line selecting].
        /// </summary>
        /// <value><c>true</c> if [line selecting]; otherwise, <c>false</c>.</value>
        public bool LineSelecting {
            get {
                return lineSelecting;
            }
            set {
                // Raises LineSelectingChanged only on a real change, so setting the same value
                // twice does nothing.
                if (lineSelecting == value) {
                    return;
                }
                lineSelecting = value;
                if (LineSelectingChanged != null) {
                    LineSelectingChanged(this, EventArgs.Empty);
                }
            }
        }
        public event EventHandler LineSelectingChanged;

        /// <summary>
        /// Gets or sets the point1.
        /// </summary>
        /// <value>The point1.</value>
        public PickedPoint? Point1 { get; set; }

        /// <summary>
        /// Gets or sets the point2.
        /// </summary>
        /// <value>The point2.</value>
        public PickedPoint? Point2 { get; set; }

        /// <summary>
        /// Perform the selecting complete action
        /// </summary>
        public void PerformLineComplete()
        {
            // Listeners see LineComplete while LineSelecting is still true and both points are
            // set; clearing the flag afterwards keeps the points.
            if (LineComplete != null) {
                LineComplete(this, EventArgs.Empty);
            }
            LineSelecting = false;
        }
        public event EventHandler LineComplete;
    }
}
