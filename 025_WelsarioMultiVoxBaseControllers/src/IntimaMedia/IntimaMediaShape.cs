/*
 * Draws a line with a region of interest across it and keeps the phase positions found inside it.
 * rpoints derives eight points from Begin, End and roiSize, and the grips, the drawing and the
 * processor's LTPoint and RTPoint all read them. Dragging the two middle grips changes roiSize,
 * while the end grips go to the base Line; ShapeFixed blocks both. Once Phases is set, Draw marks
 * each phase instead of the ROI outline and CreateResult reports two distances. Load and Save
 * round-trip all of this as XML.
 */
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using System.Drawing;
using System.Xml;
using System.Globalization;
using Welsario.Imaging.Overlay;
using Welsario.Graph;

namespace Welsario.MultiVox.BaseControllers.IntimaMedia
{
    public class IntimaMediaShape : Line, IShapeWithResult, IStorable, IGuidObject
    {
        private float roiSize;
        private bool showResult = true;
        public bool ShapeFixed { get; set; }
        /// <summary>
        /// Distances from Begin along the line, in Begin/End units. CreateResult and Save read
        /// indices 0 to 3, while Draw marks however many there are.
        /// </summary>
        public float[] Phases { get; set; }

        public float RoiSize
        {
            get { return roiSize; }
            set { roiSize = value; }
        }

        /// <summary>
        /// LTPoint is Begin shifted by half the ROI width to one side and RTPoint is its mirror, so
        /// RTPoint minus LTPoint spans the ROI width across Begin.
        /// </summary>
        public PointF LTPoint
        {
            get { return rpoints[4]; }
        }

        public PointF RTPoint
        {
            get { return rpoints[5]; }
        }

        /// <summary>
        /// Builds a new array on each read: Begin, End, then the ends of three cross segments of
        /// length roiSize centred at the midpoint, at Begin and at End. For Begin (0,0), End (10,0)
        /// and roiSize 4, the half-line is (5,0) and the scaled perpendicular is (0,±2). This gives
        /// midpoint ends (5,2) and (5,-2) in an order set by Matrix2D.Rotate, then (0,±2) and
        /// (10,±2).
        /// </summary>
        internal PointF[] rpoints
        {
            get
            {
                Vector vec = Vector.Subtract(End, Begin) / 2;
                Vector vec_rect = vec;
                Matrix2D m = new Matrix2D();
                m.Rotate(90f);
                vec_rect.Transform(m);
                // Dividing by Scalar, used here as the length, makes the perpendicular a unit
                // vector before it is scaled to half of roiSize.
                vec_rect /= vec_rect.Scalar;
                vec_rect = vec_rect * roiSize / 2;

                PointF c = Begin + vec;
                var roiSecond = c + vec_rect;
                var roiFirst = c - vec_rect;
                return new PointF[] { Begin, End, roiSecond, roiFirst, Begin + vec_rect, Begin - vec_rect, End + vec_rect, End - vec_rect };
            }
        }

        public override void Drag(PointF oldPos, PointF newPos)
        {
            if (!ShapeFixed)
            {
                base.Drag(oldPos, newPos);
            }
        }

        public override PointF[] GetGrips(Matrix2D transform)
        {
            // Only the line ends and the two midpoint cross ends are grips, indices 0 to 3, which
            // matches the split in DragGrip; the copy is transformed, not the shape.
            var lp = new[] { rpoints[0], rpoints[1], rpoints[2], rpoints[3] };
            transform.TransformPoints(lp);
            return lp;
        }

        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            if (ShapeFixed)
            {
                return false;
            }
            if (gripIndex > 1)
            {
                Vector vec = Vector.Subtract(End, Begin) / 2;
                Matrix2D m = new Matrix2D();
                m.Rotate(90f);
                vec.Transform(m);
                Vector drag = Vector.Subtract(newPos, oldPos);
                if (drag.Scalar != 0)
                {
                    // df is the drag projected onto the perpendicular. With a perpendicular of
                    // (0,5) and a drag of (1,3), df is 15/5 = 3. Grip 2 sits on the + side, so
                    // roiSize grows by 3; grip 3 sits on the − side, so the same drag shrinks it
                    // by 3.
                    float df = (drag.X * vec.X + drag.Y * vec.Y) / vec.Scalar;
                    switch (gripIndex)
                    {
                        case 2:
                            roiSize += df;
                            break;
                        case 3:
                            roiSize -= df;
                            break;
                    }
                    PerformShapeChanged();
                    return true;
                }
                return false;
            }
            return base.DragGrip(gripIndex, oldPos, newPos);
        }

        public override void Draw(System.Drawing.Graphics g, Matrix2D transform, RectangleF bounds)
        {


            var lp = rpoints;

            transform.TransformPoints(lp);
            // Each segment is drawn twice: in black at watermark-shifted points, then in the
            // shape's pen over it.
            g.DrawLine(System.Drawing.Pens.Black, Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[0]), Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[1]));
            g.DrawLine(this.Pen, lp[0], lp[1]);

            if (Phases == null)
            {
                g.DrawLine(System.Drawing.Pens.Black, Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[2]), Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[3]));
                g.DrawLine(this.Pen, lp[2], lp[3]);
                g.DrawLine(System.Drawing.Pens.Black, Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[4]), Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[5]));
                g.DrawLine(this.Pen, lp[4], lp[5]);
                g.DrawLine(System.Drawing.Pens.Black, Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[6]), Welsario.Imaging.Overlay.Shape.WatermarkShiftPoint(lp[7]));
                g.DrawLine(this.Pen, lp[6], lp[7]);
            }
            else
            {
                // Unlike in rpoints, vec here is the full line, so p / vec.Scalar places a phase
                // as a fraction of the length. With Begin (0,0), End (10,0) and p = 4, the yellow
                // marker is centred at (4,0) and is roiSize wide.
                Vector vec = Vector.Subtract(End, Begin);
                Vector roi = vec;
                Matrix2D m = new Matrix2D();
                m.Rotate(90f);
                roi.Transform(m);
                roi /= roi.Scalar;
                roi = roi * roiSize / 2;
                foreach (var p in Phases)
                {
                    var c = Begin + vec * p / vec.Scalar;
                    var r2 = c + roi;
                    var r1 = c - roi;
                    g.DrawLine(System.Drawing.Pens.Yellow, transform.TransformPoint(r2), transform.TransformPoint(r1));
                }
            }
        }

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            if (Phases != null)
            {
                // D runs from the first phase to the last, and TIM from the second to the last,
                // since t1 + t2 = Phases[3] − Phases[1]. Phases 1, 3, 4, 6 give D=5.00 and
                // TIM=3.00, placed at the transformed End.
                var d = Phases[3] - Phases[0];
                var t1 = Phases[2] - Phases[1];
                var t2 = Phases[3] - Phases[2];
                var t = t1 + t2;
                var s = string.Format("D={0:n2}\nTIM={1:n2}", d, t, t1, t2);
                var sr = new ShapeResult(s) { Anchor = System.Windows.Forms.AnchorStyles.Top, Location = transform.TransformPoint(End) };
                return new ShapeResult[] {sr};
            }
            return new ShapeResult[0];
        }

        bool IShapeWithResult.ShowResult
        {
            get
            {
                return showResult;
            }
            set
            {
                showResult = value;
            }
        }

        void IStorable.Load(XmlElement e, StoreCollection collection)
        {
            ShapeStore.LoadShapeHeader(e, this);
            Begin = PointFStore.Load(e.SelectSingleNode("./Begin"));
            End = PointFStore.Load(e.SelectSingleNode("./End"));
            // A missing ROISize or ShapeFixed attribute reads as an empty string and makes Parse
            // throw; ShapeFixed takes the True/False text that Save writes.
            roiSize = float.Parse(e.GetAttribute("ROISize"), CultureInfo.InvariantCulture);
            ShapeFixed = bool.Parse(e.GetAttribute("ShapeFixed"));
            // Phases are read only when PhaseO is present, and then all four must be present;
            // otherwise Phases keeps its previous value.
            if (!string.IsNullOrEmpty(e.GetAttribute("PhaseO")))
            {
                var phases = new float[4];
                phases[0] = float.Parse(e.GetAttribute("PhaseO"), CultureInfo.InvariantCulture);
                phases[1] = float.Parse(e.GetAttribute("PhaseA"), CultureInfo.InvariantCulture);
                phases[2] = float.Parse(e.GetAttribute("PhaseB"), CultureInfo.InvariantCulture);
                phases[3] = float.Parse(e.GetAttribute("PhaseC"), CultureInfo.InvariantCulture);
                Phases = phases;
            }
        }

        XmlElement IStorable.Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement r = ShapeStore.GetShapeHeader(document, this);
            r.AppendChild(PointFStore.Save(Begin, document, "Begin"));
            r.AppendChild(PointFStore.Save(End, document, "End"));
            // Invariant culture keeps the decimal separator independent of the user's locale, so
            // Load can parse it back.
            r.SetAttribute("ROISize", roiSize.ToString(CultureInfo.InvariantCulture));
            r.SetAttribute("ShapeFixed", ShapeFixed.ToString());
            if (Phases != null)
            {
                r.SetAttribute("PhaseO", Phases[0].ToString(CultureInfo.InvariantCulture));
                r.SetAttribute("PhaseA", Phases[1].ToString(CultureInfo.InvariantCulture));
                r.SetAttribute("PhaseB", Phases[2].ToString(CultureInfo.InvariantCulture));
                r.SetAttribute("PhaseC", Phases[3].ToString(CultureInfo.InvariantCulture));
            }
            return r;
        }
    }
}
