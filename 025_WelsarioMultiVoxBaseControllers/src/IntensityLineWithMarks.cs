/*
 * Extends a line shape with up to three optional positions, A, B and C, plus a display position,
 * each a distance along the line from Begin. Draw paints the base line, then a yellow dot and a
 * cross at each position that is set. CreateResult reports the differences between pairs of set
 * marks as one text label at the line's end. Load and Save add the three marks as
 * invariant-culture attributes to the base line's own XML element. DisplayMark is drawn, but it is
 * neither stored nor measured.
 */
using System.Linq;
using System.Text;
using System.Drawing;
using System.Xml;

using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using Welsario.MultiVox.Measurements;

namespace Welsario.MultiVox.BaseControllers
{
    public class IntensityLineWithMarks : Line, IShapeWithResult, IStorable, IGuidObject
    {
        /// <summary>
        /// Draw compares it with each mark by exact float equality, so any mark with the same value
        /// also gets a white cross.
        /// </summary>
        public float? DisplayMark { get; set; }

        /// <summary>
        /// Distances from Begin in the same units as Length. Null means the mark is unset, and
        /// Draw, CreateResult and Save then skip it.
        /// </summary>
        public float? MarkA { get; set; }
        public float? MarkB { get; set; }
        public float? MarkC { get; set; }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            base.Draw(g, transform, bounds);

            // Unset values are filtered out. If two marks hold the same value, the same spot is
            // drawn twice.
            foreach (var val in new float?[] { MarkA, MarkB, MarkC, DisplayMark }.Where(w => w.HasValue).Select(w => w.Value))
            {
                // Scales the Begin-to-End vector by val/Length to get a point in shape
                // coordinates. For example, with Begin (0,0), End (10,0), Length 10 and val 4, the
                // point is (4,0).
                Vector pos = Vector.Subtract(End, Begin) * val / Length;
                PointF o = new PointF(Begin.X + pos.X, Begin.Y + pos.Y);
                // Marks are placed in shape coordinates and then mapped to screen space, so the
                // fixed 2- and 5-pixel marker sizes below do not change with zoom.
                PointF p = transform.TransformPoint(o);

                g.FillEllipse(Brushes.Yellow, p.X - 2, p.Y - 2, 4, 4);
                // The black cross passes its endpoints through WatermarkShiftPoint. The colored
                // cross below uses the unshifted points and is drawn on top of it.
                g.DrawLine(Pens.Black, WatermarkShiftPoint(new PointF(p.X - 5, p.Y - 5)), WatermarkShiftPoint(new PointF(p.X + 5, p.Y + 5)));
                g.DrawLine(Pens.Black, WatermarkShiftPoint(new PointF(p.X - 5, p.Y + 5)), WatermarkShiftPoint(new PointF(p.X + 5, p.Y - 5)));

                // A value equal to DisplayMark gets a white cross. Other marks use the shape's own
                // Pen.
                if (DisplayMark != null && DisplayMark.Value == val)
                {
                    g.DrawLine(Pens.White, p.X - 5, p.Y - 5, p.X + 5, p.Y + 5);
                    g.DrawLine(Pens.White, p.X - 5, p.Y + 5, p.X + 5, p.Y - 5);
                }
                else 
                {
                    g.DrawLine(Pen, p.X - 5, p.Y - 5, p.X + 5, p.Y + 5);
                    g.DrawLine(Pen, p.X - 5, p.Y + 5, p.X + 5, p.Y - 5);
                }
            }
        }

        #region IShapeWithResult Members

        /// <summary>
        /// Subtracts the earlier mark from the later one (B−A, C−B, C−A), so a value is negative
        /// when the marks are out of order. For example, A=2, B=5, C=9 gives AB 3.00, BC 4.00 and
        /// AC 7.00. A pair is reported only when both of its marks are set.
        /// </summary>
        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            float? AB = null;
            float? BC = null;
            float? AC = null;

            if (MarkA != null)
            {
                if (MarkB != null)
                    AB = MarkB.Value - MarkA.Value;

                if (MarkC != null)
                    AC = MarkC.Value - MarkA.Value;
            }

            if (MarkB != null && MarkC != null)
            {
                BC = MarkC.Value - MarkB.Value;
            }

            // With fewer than two marks set there is nothing to report, so an empty array is
            // returned, not null.
            if (AB != null || BC != null || AC != null)
            {
                StringBuilder builder = new StringBuilder();

                if (AB != null)
                    builder.AppendLine(string.Format("AB = {0:n2}", AB.Value));

                if (BC != null)
                    builder.AppendLine(string.Format("BC = {0:n2}", BC.Value));

                if (AC != null)
                    builder.AppendLine(string.Format("AC = {0:n2}", AC.Value));


                // All present differences go into one multi-line result. It is placed at End in
                // screen coordinates and anchored by its top-left corner.
                return new ShapeResult[]{ 
                    new ShapeResult(builder.ToString())
                    {
                        Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top,
                        Location = transform.TransformPoint(End) } 
                };
            }
            else
                return new ShapeResult[0];
        }

        #endregion

        #region IStorable Members

        /// <summary>
        /// A missing or empty attribute leaves the current mark unchanged instead of clearing it. A
        /// malformed number makes float.Parse throw.
        /// </summary>
        void IStorable.Load(System.Xml.XmlElement e, StoreCollection collection)
        {
            base.Load(e, collection);

            if (!string.IsNullOrEmpty(e.GetAttribute("MarkA")))
            {
                MarkA = float.Parse(e.GetAttribute("MarkA"), System.Globalization.CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(e.GetAttribute("MarkB")))
            {
                MarkB = float.Parse(e.GetAttribute("MarkB"), System.Globalization.CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(e.GetAttribute("MarkC")))
            {
                MarkC = float.Parse(e.GetAttribute("MarkC"), System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// An unset mark writes no attribute, and Load then leaves that mark as it was.
        /// </summary>
        XmlElement IStorable.Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement xml = base.Save(document, collection);

            if (MarkA != null)
                xml.SetAttribute("MarkA", MarkA.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (MarkB != null)
            xml.SetAttribute("MarkB", MarkB.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (MarkC != null)
            xml.SetAttribute("MarkC", MarkC.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return xml;
        }

        #endregion
    }
}
