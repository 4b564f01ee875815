/*
 * Starts a tool in which the user draws one Line3DevideShape through a simple one-shape
 * measurement coloured orange. The icon and name come from resources.
 */
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.ExtendedMeasurements.Base;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using System.Drawing;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class Line3DevideMeasurement : PluggableMeasurement<Line3DevideShape>
    {
        public override System.Drawing.Image Icon
        {
            get { return ExtendedMeasurements.Properties.Resources.Line3Devide; }
        }

        public override string Name
        {
            get { return ExtendedMeasurements.Properties.Resources.String_Line3Devide; }
        }

        public override void StartMeasurement(IMeasureController controller)
        {
            ISimpleMeasurement
                measurement = new SimpleShapeMeasurement<Line3DevideShape>();

            // Here the colour is set before StartMeasure, whereas the two-stage tools set it
            // afterwards.
            SetShapesColor(measurement, Color.Orange);
            controller.StartMeasure(measurement);
        }
    }
}
