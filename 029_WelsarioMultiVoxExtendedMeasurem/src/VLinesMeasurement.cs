/*
 * Offers a vertical lines measurement to the controller and relays the started LinesMeasurement's
 * status changes through its own StatusChanged event.
 */
namespace Welsario.MultiVox.ExtendedMeasurements {
    using System;
    using System.Drawing;
    using Welsario.MultiVox.ExtendedMeasurements.Base;
    using Welsario.MultiVox.Measurements;

    /// <summary>
    /// Vertical lines measurement.
    /// </summary>
    public class VLinesMeasurement : PluggableMeasurement<VLinesShape> {
        public override Image Icon {
            get {
                return Properties.Resources.VLines;
            }
        }

        public override string Name {
            get {
                return Properties.Resources.String_VLines;
            }
        }

        public override void StartMeasurement(IMeasureController controller) {
            var measurement = new LinesMeasurement(true);
            measurement.StatusChanged += this.m_StatusChanged;
            controller.StartMeasure(measurement);
        }

        /// <summary>
        /// Every status change is forwarded with this as sender. The handler detaches itself on
        /// None, the last status LinesMeasurement.Finish raises, so a finished measurement stops
        /// reporting here.
        /// </summary>
        private void m_StatusChanged(object sender, MeasureStatusChangedArgs e) {
            var msr = (IMeasurement)sender;
            if (e.Status == MeasureStatus.None) {
                msr.StatusChanged -= this.m_StatusChanged;
            }

            if (StatusChanged != null)
                StatusChanged.Invoke(this, e);
        }

        public event EventHandler<MeasureStatusChangedArgs> StatusChanged;
    }
}
