/*
 * Stores the image a measurement was taken on, together with a list of points that callers fill
 * and edit in place.
 */
using System.Collections.Generic;
using Welsario.Imaging;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.Measurements;

namespace Welsario.MultiVox.BaseControllers.Measure.Base
{
    /// <summary>
    /// Pomiary, w których ważne są punkty
    /// </summary>
    public class PointsMeasurement : IMeasureOnImage
    {
        public PointsMeasurement(Image image)
        {
            Image = image;
        }

        /// <summary>
        /// Created once and never replaced, so a reference obtained from Points stays valid after
        /// edits.
        /// </summary>
        readonly List<Vector2> points = new List<Vector2>();

        public Image Image { get; private set; }

        public List<Vector2> Points
        {
            get { return points; }
        }
    }
}
