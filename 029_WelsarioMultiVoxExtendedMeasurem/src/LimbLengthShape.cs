/*
 * Draws a base line with two perpendicular cross lines, and reports the distance between their
 * feet plus each cross line's length. Each cross line is kept as two floats: the distance of its
 * foot along the base (the first measured from Begin, the second back from End) and its length
 * along the base direction turned by 90 degrees. The grips expose both base ends, both feet and
 * both tips; dragging a foot or a tip projects the mouse movement onto the matching axis and
 * adjusts these floats. The four values are saved as invariant-culture XML attributes beside the
 * base line's own data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Globalization;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Drawing.Drawing2D;
using AnchorStyles = System.Windows.Forms.AnchorStyles;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class LimbLengthShape : Line, IShapeWithResult, IStorable, IGuidObject
    {
        /// <summary>
        /// These values are in the shape's own untransformed coordinates; GetGrips converts the
        /// derived points to screen coordinates only when they are read.
        /// </summary>
        float
            line1Length,
            line1Position,
            line2Length,
            line2Position;

        private PointF Line1Pos
        {
            get
            {
                // Steps line1Position units along the unit base direction from Begin. For example,
                // a base from (0,0) to (10,0) with line1Position 2 gives (2,0).
                Vector direction = new Vector((End.X - Begin.X), (End.Y - Begin.Y));
                float scalar = line1Position / direction.Scalar;
                float x = Begin.X + scalar * direction.X;
                float y = Begin.Y + scalar * direction.Y;

                return new PointF(x, y);
            }
        }

        private PointF Line1End
        {
            get
            {
                Vector direction = new Vector((End.X - Begin.X), (End.Y - Begin.Y));
                // Rotating the base direction by 90 degrees and scaling it to line1Length puts the
                // tip that far from the foot, across the base. A negative length puts the tip on
                // the opposite side.
                PointF pos = Line1Pos;
                Matrix2D trans = new Matrix2D();
                trans.Rotate(90);
                direction.Transform(trans);
                float x = pos.X + direction.X * line1Length / direction.Scalar;
                float y = pos.Y + direction.Y * line1Length / direction.Scalar;

                return new PointF(x, y);
            }
        }

        private PointF Line2Pos
        {
            get
            {
                Vector direction = new Vector((End.X - Begin.X), (End.Y - Begin.Y));
                float scalar = line2Position / direction.Scalar;
                // Measured backwards from End, so line2Position is the foot's distance from the
                // far end of the base.
                float x = End.X - scalar * direction.X;
                float y = End.Y - scalar * direction.Y;

                return new PointF(x, y);
            }
        }

        private PointF Line2End
        {
            get
            {
                Vector direction = new Vector((End.X - Begin.X), (End.Y - Begin.Y));
                PointF pos = Line2Pos;
                Matrix2D trans = new Matrix2D();
                trans.Rotate(90);
                direction.Transform(trans);
                // Uses the same rotated direction as Line1End, so lengths of the same sign put
                // both tips on the same side of the base.
                float x = pos.X + direction.X * line2Length / direction.Scalar;
                float y = pos.Y + direction.Y * line2Length / direction.Scalar;

                return new PointF(x, y);
            }
        }

        internal void InitBaseLine(PointF start, PointF stop)
        {
            // Extends the drawn segment by 20% of its length beyond each end, making the base 1.4
            // times the drawn line. For example, a line drawn from (0,0) to (10,0) becomes (-2,0)
            // to (12,0).
            Vector shift = new Vector(stop.X - start.X, stop.Y - start.Y);

            Begin = new PointF((float)(start.X - shift.X * 0.2), (float)(start.Y - shift.Y * 0.2));
            End = new PointF((float)(stop.X + shift.X * 0.2), (float)(stop.Y + shift.Y * 0.2));
            Complete = true;

            Vector baseLength = new Vector(End.X - Begin.X, End.Y - Begin.Y);

            // 0.2 / 1.4 of the base equals 20% of the drawn length, so each foot lands on an end
            // of the original line. With a base of 14, position 2 puts the feet at (0,0) and
            // (10,0).
            line1Position = (float)(baseLength.Scalar * 0.2 / 1.4);
            line2Position = (float)(baseLength.Scalar * 0.2 / 1.4);
            // Each cross line starts at 30% of the base length, which is 4.2 in that example.
            line1Length = (float)(baseLength.Scalar * 0.3);
            line2Length = (float)(baseLength.Scalar * 0.3);
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            base.Draw(g, transform, bounds);

            PointF[] grips = GetGrips(transform);

            // Grips 2 to 5 are already in screen coordinates, so each cross line is drawn as a
            // black shifted copy with the shape's pen on top.
            g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(grips[2]), Shape.WatermarkShiftPoint(grips[4]));
            g.DrawLine(Pen, grips[2], grips[4]);
            g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(grips[3]), Shape.WatermarkShiftPoint(grips[5]));
            g.DrawLine(Pen, grips[3], grips[5]);
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath outline = base.GetOutline(bounds);

            // The new path combines the base outline with the two cross lines, which are added in
            // their untransformed coordinates.
            GraphicsPath gp = new GraphicsPath();
            gp.AddPath(outline, false);
            gp.AddLine(Line1Pos, Line1End);
            gp.AddLine(Line2Pos, Line2End);

            return gp;
        }

        public override PointF[] GetGrips(Matrix2D transform)
        {
            // Grip order is 0 and 1 for the base ends from the base class, 2 and 3 for the feet,
            // and 4 and 5 for the tips. Draw, GetDragCursor, DragGrip and CreateResult all index
            // by this layout.
            PointF[] p = base.GetGrips(transform);
            PointF[] newGrips = new PointF[6];
            newGrips[0] = p[0];
            newGrips[1] = p[1];

            PointF[] g = new PointF[2] {Line1Pos, Line2Pos};
            transform.TransformPoints(g);
            newGrips[2] = g[0];
            newGrips[3] = g[1];

            PointF[] g2 = new PointF[2] {Line1End, Line2End};
            transform.TransformPoints(g2);
            newGrips[4] = g2[0];
            newGrips[5] = g2[1];

            return newGrips;
        }

        public override System.Windows.Forms.Cursor GetDragCursor(int gripIndex, Matrix2D transform)
        {
            PointF[] grips = GetGrips(transform);

            if (gripIndex < 4)
            {
                Vector v1 = Vector.Subtract(grips[1], grips[0]);
                int index = ((int)(((v1.Angle * 180 / System.Math.PI) + 22.5) % 180)) / 45;
                return CursorRound[index];
            }
            else
            {
                Vector v1 = Vector.Subtract(grips[4], grips[2]);
                int index = ((int)(((v1.Angle * 180 / System.Math.PI) + 22.5) % 180)) / 45;
                return CursorRound[index];
            }
        }

        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            // Base ends are moved by the base class. The feet and tips are stored relative to the
            // base, so they follow it.
            if (gripIndex < 2)
                return base.DragGrip(gripIndex, oldPos, newPos);

            // Only the mouse delta is used, and it is projected onto an axis rather than applied
            // directly.
            float newX = newPos.X - oldPos.X;
            float newY = newPos.Y - oldPos.Y;

            if (gripIndex < 4)
            {
                Vector v1 = new Vector(End.X - Begin.X, End.Y - Begin.Y);
                Vector v2 = new Vector(newX, newY);
                // A zero base or a zero movement gives no direction to project onto, so the drag
                // is refused.
                if (v1.Scalar * v2.Scalar < Double.Epsilon)
                    return false;
                float cosa = Vector.ScalarProduct(v1, v2) / (v1.Scalar * v2.Scalar);
                // v2.Scalar times the cosine is the signed part of the movement along the base.
                // For example, a base along +x and a move of (3,4) gives cos 0.6 and a length of
                // 3.
                float length = v2.Scalar * cosa;
                // Foot 1 is measured from Begin and foot 2 from End, so the same movement toward
                // End adds to line1Position but subtracts from line2Position.
                if (gripIndex == 2)
                    line1Position = line1Position + length;
                else if (gripIndex == 3)
                    line2Position = line2Position - length;
            }

            // Grips 2 and 3 also pass through this block but match neither 4 nor 5, so only the
            // tips change their lengths. Here the movement is projected onto the base turned by 90
            // degrees, the same axis that Line1End and Line2End use.
            if (gripIndex < 6)
            {
                Vector v1 = new Vector(End.X - Begin.X, End.Y - Begin.Y);
                Matrix2D p1 = new Matrix2D();
                p1.Rotate(90);
                v1.Transform(p1);
                Vector v2 = new Vector(newX, newY);
                if (v1.Scalar * v2.Scalar < Double.Epsilon)
                    return false;
                float cosa = Vector.ScalarProduct(v1, v2) / (v1.Scalar * v2.Scalar);
                float length = v2.Scalar * cosa;
                if (gripIndex == 4)
                    line1Length = line1Length + length;
                else if (gripIndex == 5)
                    line2Length = line2Length + length;
            }

            // Reached only for grips 2 and above; base-end drags return the base class result
            // before this point.
            PerformShapeChanged();
            return true;
        }

        #region IShapeWithResult Members
        /// <summary>
        /// L is the foot-to-foot distance, placed at the midpoint between the two foot grips. A and
        /// B are the cross-line lengths, each placed at the middle of its cross line.
        /// </summary>
        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            List<ShapeResult>
                res = new List<ShapeResult>();

            PointF[] grips = GetGrips(transform);

            Vector vector = Vector.Subtract(Line1Pos, Line2Pos);
            // Computed from untransformed positions, so the value does not change with zoom.
            double lenMm = Shape.RoundResult((double)vector.Scalar);
            ShapeResult result = new ShapeResult(String.Format("L={0} {1}", lenMm, "mm"));
            Vector center = Vector.Subtract(grips[3], grips[2]);
            result.Location = (grips[2] + center / 2f);
            // When dx and dy have the same sign the label anchors at the bottom, otherwise at the
            // top; it is always anchored on the left.
            result.Anchor = AnchorStyles.Left | ((center.X * center.Y > 0) ? AnchorStyles.Bottom : AnchorStyles.Top);
            res.Add(result);

            double A = Shape.RoundResult(line1Length);
            ShapeResult rA = new ShapeResult(String.Format("A={0} {1}", A, "mm"));
            Vector cA = Vector.Subtract(grips[4], grips[2]);
            rA.Location = (grips[2] + cA / 2f);
            rA.Anchor = AnchorStyles.Left | ((cA.X * cA.Y > 0) ? AnchorStyles.Bottom : AnchorStyles.Top);
            res.Add(rA);

            double B = Shape.RoundResult(line2Length);
            ShapeResult rB = new ShapeResult(String.Format("B={0} {1}", B, "mm"));
            Vector cB = Vector.Subtract(grips[5], grips[3]);
            rB.Location = (grips[3] + cB / 2f);
            rB.Anchor = AnchorStyles.Left | ((cB.X * cB.Y > 0) ? AnchorStyles.Bottom : AnchorStyles.Top);
            res.Add(rB);

            return res.ToArray();
        }

        #endregion

        #region IStorable Member

        System.Xml.XmlElement IStorable.Save(System.Xml.XmlDocument document, Framework.StoreCollection collection)
        {
            System.Xml.XmlElement root = base.Save(document, collection);
            // Invariant culture keeps the decimal separator the same in every locale, so Load can
            // parse the values back.
            root.SetAttribute("Line1Position", line1Position.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("Line2Position", line2Position.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("Line1Length", line1Length.ToString(System.Globalization.CultureInfo.InvariantCulture));
            root.SetAttribute("Line2Length", line2Length.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return root;
        }

        void IStorable.Load(XmlElement e, StoreCollection collection)
        {
            base.Load(e, collection);
            // Reads the four values in the same invariant format that Save writes; all four
            // attributes are expected to be present.
            line1Position = float.Parse(e.GetAttribute("Line1Position"), CultureInfo.InvariantCulture);
            line2Position = float.Parse(e.GetAttribute("Line2Position"), CultureInfo.InvariantCulture);
            line1Length = float.Parse(e.GetAttribute("Line1Length"), CultureInfo.InvariantCulture);
            line2Length = float.Parse(e.GetAttribute("Line2Length"), CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
