/*
 * Registers the tool that measures the angle between two lines. The static constructor maps
 * Angle2LinesShape to the shared edit measurement, and the two properties return the tool's icon
 * and display name from resources.
 */
using System.Collections.Generic;
using System.Drawing;
using Welsario.MultiVox.Measurements;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class Angle2Lines : Lines2DBase<Angle2LinesShape>
    {
        static Angle2Lines()
        {
            // A static constructor runs once, before the class is first used, so this mapping is
            // added a single time.
            ShapeEditDictionary.Dictionary.Add(typeof(Angle2LinesShape), typeof(ShapeEditMeasurement));
        }

        public override Image Icon
        {
            get { return ExtendedMeasurements.Properties.Resources.LinesAngle; }
        }

        public override string Name
        {
            get { return ExtendedMeasurements.Properties.Resources.String_BetweenLinesAngle; }
        }
    }
}
