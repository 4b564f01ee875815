using System;
using System.Drawing;

namespace Welsario.MultiVox.Base.EVAExpert.Models.PointTrace {
    /// <summary>
    /// Holds the last picked point and whether picking mode is on.
    /// </summary>
    public class PointPickState {
        private PickedPoint? point;

        /// <summary>
        /// Gets the point.
        /// </summary>
        /// <value>The point.</value>
        public PickedPoint? Point {
            get { return point; }
        }

        /// <summary>
        /// Picks the point.
        /// </summary>
        /// <param name="point">The point.</param>
        public void PickPoint(PickedPoint point) {
            // PointPicked fires on every pick, even when the point equals the previous one.
            this.point = point;
            if (PointPicked != null) {
                PointPicked(this, EventArgs.Empty);
            }

        }

        private bool picking;

        /// <summary>
        /// Gets or sets a value indicating whether [picking].
        /// </summary>
        /// <value><c>true</c> if [picking]; otherwise, <c>false</c>.</value>
        public bool Picking {
            get { return picking; }
            set {
                // Setting the same value raises no PickingChanged.
                if (picking == value) {
                    return;
                }
                picking = value;
                if (PickingChanged != null) {
                    PickingChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Occurs when [picking changed].
        /// </summary>
        public event EventHandler PickingChanged;
        public event EventHandler PointPicked;
    }
}
