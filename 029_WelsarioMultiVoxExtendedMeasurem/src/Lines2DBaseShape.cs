/*
 * Base shape for tools built from two segments: vertices 0–1 form the first and 2–3 the second,
 * each drawn with a black shadow under the shape's pen. It counts as complete once four vertices
 * exist. Clone creates a new T, so copies keep the derived type.
 */
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using Welsario.Imaging;
using System.Drawing;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class Lines2DBaseShape<T> : Polyline, IStorable, IGuidObject
        where T : Polyline, new()
    {
        public override bool Complete
        {
            get
            {
                // Four vertices complete the shape even if the flag was never set.
                return Vertices.Count >= 4 || base.Complete;
            }
            set
            {
                base.Complete = value;
            }
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            PointF[] grips = GetGrips(transform);

            if (grips.Length >= 2)
            {
                g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(grips[0]), Shape.WatermarkShiftPoint(grips[1]));
                g.DrawLine(Pen, grips[0], grips[1]);
            }
            if (grips.Length >= 4)
            {
                g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(grips[2]), Shape.WatermarkShiftPoint(grips[3]));
                g.DrawLine(Pen, grips[2], grips[3]);
            }
        }

        public override object Clone()
        {
            T s = new T();
            CopyTo(s);
            return s;
        }
    }
}
