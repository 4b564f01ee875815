/*
 * Plugs a heel measurement into the controller, taking its icon and display name from resources.
 */
namespace Welsario.MultiVox.ExtendedMeasurements.Heel
{
    using System.Windows.Forms;

    using Welsario.MultiVox.ExtendedMeasurements.Base;
    using Welsario.MultiVox.ExtendedMeasurements.Properties;
    using Welsario.MultiVox.Measurements;

    /// <summary>
    /// Heel measurement.
    /// </summary>
    public class HeelMeasurement : PluggableMeasurement<HeelShape> {
        public override System.Drawing.Image Icon {
            get {
                return Resources.heel_32;
            }
        }

        public override string Name {
            get {
                return Resources.String_HeelMeasure;
            }
        }

        /// <summary>
        /// Each call hands the controller a new SimpleShapeMeasurement for HeelShape. Unlike
        /// VLinesMeasurement, no status handler is attached.
        /// </summary>
        public override void StartMeasurement(IMeasureController controller) {
            var measurement = new SimpleShapeMeasurement<HeelShape>();
            controller.StartMeasure(measurement);
        }
    }
}
