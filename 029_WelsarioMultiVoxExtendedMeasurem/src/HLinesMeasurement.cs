/*
 * Offers a tool whose StartMeasurement hands the controller a new LinesMeasurement built with
 * false. The icon and name come from resources, and the generic argument ties the tool to
 * HLinesShape.
 */
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.ExtendedMeasurements.Base;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using System.Drawing;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class HLinesMeasurement : PluggableMeasurement<HLinesShape>
    {
        public override System.Drawing.Image Icon
        {
            get { return ExtendedMeasurements.Properties.Resources.HLines; }
        }

        public override string Name
        {
            get { return ExtendedMeasurements.Properties.Resources.String_HLines; }
        }

        public override void StartMeasurement(IMeasureController controller)
        {
            controller.StartMeasure(new LinesMeasurement(false));
        }
    }
}
