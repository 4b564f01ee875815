/*
 * Registers the two-line length tool for Lines2DLengthShape, with its icon and name taken from
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Welsario.MultiVox.Measurements;
using Welsario.Imaging.Overlay;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class Lines2DLength : Lines2DBase<Lines2DLengthShape>
    {
        static Lines2DLength()
        {
            // Seeds a yellow default colour under the shape's full type name only if the settings
            // have none, then maps the shape to the shared edit measurement. Lines2DBase reads
            // this same key when colouring the lines.
            string className = typeof(Lines2DLengthShape).ToString();
            if (!Framework.SerializableSettings<Configuration.LocalSettings>.Instance.ShapeColors.Keys.Contains(className))
                Framework.SerializableSettings<Configuration.LocalSettings>.Instance.ShapeColors[className] = Color.Yellow;

            ShapeEditDictionary.Dictionary.Add(typeof(Lines2DLengthShape), typeof(ShapeEditMeasurement));
        }

        public override Image Icon
        {
            get { return ExtendedMeasurements.Properties.Resources.LRatio; }
        }

        public override string Name
        {
            get { return ExtendedMeasurements.Properties.Resources.String_LinesRatio; }
        }
    }
}
