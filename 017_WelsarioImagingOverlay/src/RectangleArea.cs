/*
 * Models an editable rectangle as an unrotated RectangleF plus an angle in degrees, with the
 * rotation applied on top when it is drawn, hit-tested or given grips. The display position is the
 * Rotation matrix followed by the caller's view transform. Drags are first mapped back through
 * RotationInverted into the unrotated frame, then applied to m_Rectangle. Grips 0–7 resize the
 * rectangle and grip 8 rotates it. Each change to the geometry ends with PerformShapeChanged,
 * except Transform.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
    public abstract class RectangleArea: Shape
    {
        /// <summary>
        /// One cursor is loaded from an embedded resource and shared by every instance; it is shown
        /// for the rotation grip.
        /// </summary>
        static private Cursor m_RotateCursor = new Cursor(
            typeof(RectangleArea), "Resources.Rotate.cur");

        /// <summary>
        /// Holds the rectangle before rotation, so it is always axis-aligned. Width and Height stay
        /// positive after any grip resize.
        /// </summary>
        protected RectangleF m_Rectangle;
        private float m_Angle;

        public RectangleF Rectangle
        {
            get
            {
                return m_Rectangle;
            }
            set
            {
                m_Rectangle = value;
            }
        }

        public float Angle
        {
            get { return m_Angle; }
            set {
                // Keeps the angle in [0, 360): for -30, Floor(-0.083) is -1, giving -30 + 360 =
                // 330; for 725, Floor(2.01) is 2, giving 5.
                m_Angle = value - (int)Math.Floor(value / 360f) * 360;
            }
        }

        private Vector Sx
        {
            get { return new Vector(m_Rectangle.Width, 0); }
        }

        private Vector Sy
        {
            get { return new Vector(0, m_Rectangle.Height); }
        }

        public PointF Center 
        {
            get {
                // The centre is taken in the unrotated frame; callers rotate it themselves when
                // they need the displayed centre.
                return m_Rectangle.Location + (Sx + Sy) / 2;
            }
        }

        public Matrix2D Rotation
        {
            get {
                Matrix2D m = new Matrix2D();
                m.Rotate(m_Angle);
                return m;
            }
        }

        public Matrix2D RotationInverted
        {
            get {
                Matrix2D m = new Matrix2D();
                m.Rotate(-m_Angle);
                return m;
            }
        }

        public float Area
        {
            get 
            {
                return m_Rectangle.Width * m_Rectangle.Height;
            }
        }

        // Returns the postion of grips
        public override PointF[] GetGrips(Matrix2D transform)
        {
            // Index order matters to DragGrip and GetDragCursor: 0–3 are the corners (location,
            // +width, +height, opposite), 4–7 the mid-points of the top, left, bottom and right
            // edges, and 8 the rotation grip a quarter of the way along the diagonal.
            PointF[] grips = new PointF[] {
                m_Rectangle.Location,
                m_Rectangle.Location + Sx,
                m_Rectangle.Location + Sy,
                m_Rectangle.Location + Sx + Sy,
                m_Rectangle.Location + Sx/2,
                m_Rectangle.Location + Sy/2,
                m_Rectangle.Location + Sy + Sx/2,
                m_Rectangle.Location + Sx + Sy/2,
                m_Rectangle.Location + (Sx + Sy) / 4
            };

            Matrix2D rotation = Rotation;
            // Appending the view transform applies it after the rotation, so the grips come out in
            // display coordinates.
            rotation.Multiply(transform, Order.Append);
            rotation.TransformPoints(grips);

            return grips;
        }

        public override void DrawGrips(Graphics g, Matrix2D transform)
        {
            // Draws a dashed line from the rotation grip to the centre and a cross-marked grip at
            // the centre, then draws all nine grips via the base method.
            PointF[] pt = new PointF[] {
                m_Rectangle.Location + (Sx + Sy) / 4,
                Center
            };

            Matrix2D rotation = Rotation;
            rotation.Multiply(transform, Order.Append);
            rotation.TransformPoints(pt);

            g.DrawLine(PenDashed, pt[0], pt[1]);
            DrawGrip(g, pt[1]);
            g.DrawLine(GripPen,
                pt[1].X - GripSize / 2, pt[1].Y, 
                pt[1].X + GripSize / 2, pt[1].Y);
            g.DrawLine(GripPen,
                pt[1].X, pt[1].Y - GripSize / 2,
                pt[1].X, pt[1].Y + GripSize / 2);

            base.DrawGrips(g, transform);
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            return InteriorContains(pt, transform, bounds);
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            // The outline is the rotated rectangle without the view transform; InteriorContains
            // applies that afterwards. Bounds is not used.
            path.AddRectangle(Rectangle);
            using (Matrix m = Rotation.QueryMatrix())
            {
                path.Transform(m);
                return path;
            }
        }

        public override void Drag(PointF oldPos, PointF newPos)
        {
            Vector delta = Vector.Subtract(newPos, oldPos);
            // The mouse delta is taken back into the unrotated frame, so that after rotation the
            // drawn shape moves by exactly the delta.
            delta.Transform(RotationInverted);
            m_Rectangle.Location = m_Rectangle.Location + delta;
            PerformShapeChanged();
        }

        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            if (gripIndex == 8)
            {
                // Rotate rectangle instead of resize
                PointF[] center = new PointF[] { Center };
                // The rotation is worked out around the displayed centre, which is the unrotated
                // centre passed through Rotation. So oldPos and newPos must be in the same
                // coordinates as the rotated shape, without the view transform.
                Rotation.TransformPoints(center);
                Vector newVector = Vector.Subtract(newPos, center[0]);
                Vector oldVector = Vector.Subtract(oldPos, center[0]);
                // The difference of the two pointer angles is in radians. A difference of 0.5 rad
                // adds about 28.6 degrees.
                double alpha = newVector.Angle - oldVector.Angle;
                Angle += (float)(alpha * 180 / Math.PI);
                // Translate rotating center to keep it during the rotation
                PointF[] newCenter = new PointF[] { Center };
                Rotation.TransformPoints(newCenter);
                Vector translate = Vector.Subtract(center[0], newCenter[0]);
                translate.Transform(RotationInverted);
                m_Rectangle.Location = m_Rectangle.Location + translate;
                PerformShapeChanged();
                return true;

            }
            Vector delta = Vector.Subtract(newPos, oldPos);
            delta.Transform(this.RotationInverted);
            // Resize rectangle
            PointF[] basePoints = new PointF[] { m_Rectangle.Location, m_Rectangle.Location + Sx + Sy };
            switch (gripIndex)
            {
                case 0:
                    basePoints[0].X += delta.X;
                    basePoints[0].Y += delta.Y;
                    break;
                case 1:
                    basePoints[1].X += delta.X;
                    basePoints[0].Y += delta.Y;
                    break;
                case 2:
                    basePoints[0].X += delta.X;
                    basePoints[1].Y += delta.Y;
                    break;
                case 3:
                    basePoints[1].X += delta.X;
                    basePoints[1].Y += delta.Y;
                    break;
                case 4:
                    basePoints[0].Y += delta.Y;
                    break;
                case 5:
                    basePoints[0].X += delta.X;
                    break;
                case 6:
                    basePoints[1].Y += delta.Y;
                    break;
                case 7:
                    basePoints[1].X += delta.X;
                    break;
            }

            float x = basePoints[0].X;
            float y = basePoints[0].Y;
            float dx = basePoints[1].X - basePoints[0].X;
            float dy = basePoints[1].Y - basePoints[0].Y;

            // Resizes that would flip the rectangle or give it zero size are rejected, and the
            // shape is left unchanged. For example, dragging grip 7 by -120 on a 100-wide
            // rectangle gives dx = -20, so the method returns false.
            if (dx > 0 && dy > 0)
            {
                m_Rectangle.X = x;
                m_Rectangle.Y = y;
                m_Rectangle.Width = dx;
                m_Rectangle.Height = dy;
                PerformShapeChanged();

                return true;
            }
            return false;
        }

        public override Cursor GetDragCursor(int gripIndex, Matrix2D transform)
        {
            Cursor dragCursor = GetDragCursorNotRotated(gripIndex);
            if (dragCursor != null)
            {
                PointF[] gp = GetGrips(transform);
                Vector v = Vector.Subtract(gp[1], gp[0]);
                // The angle of the displayed top edge is turned into 45-degree steps for cycling
                // through CursorRound. At 50 degrees, (int)72.5 = 72, 72 % 180 = 72 and 72 / 45 =
                // 1, so SizeNWSE becomes SizeNS.
                int numRot = (int)(v.Angle * 180 / Math.PI + 22.5) % 180 / 45;
                if (numRot > 0)
                {
                    // The rotate cursor is not in CursorRound, so IndexOf gives -1 and it is
                    // returned unrotated.
                    int k = Array.IndexOf<Cursor>(CursorRound, dragCursor);
                    if (k >= 0)
                        dragCursor = CursorRound[(k + numRot) % CursorRound.Length];
                }
            }
            return dragCursor;
        }

        private Cursor GetDragCursorNotRotated(int gripIndex)
        {
            switch (gripIndex)
            {
                case 0: case 3: return Cursors.SizeNWSE;
                case 1: case 2: return Cursors.SizeNESW;
                case 4: case 6: return Cursors.SizeNS;
                case 5: case 7: return Cursors.SizeWE;
                case 8: return m_RotateCursor;
            }
            return null;
        }

        public override void Transform(Matrix2D transform)
        {
            // Passes both edge vectors through the rotation and the new transform. The new angle
            // is the direction of the transformed width edge, and the new size is the two edge
            // lengths, so the result is always a rectangle.
            Vector vecSx = Sx;
            Vector vecSy = Sy;
            Matrix2D rotation = Rotation;
            rotation.Multiply(transform, Order.Append);
            vecSx.Transform(rotation);
            vecSy.Transform(rotation);
            // Angle must be updated before RotationInverted is read below. That way the
            // transformed location is expressed in the new rotated frame.
            Angle = (float)(vecSx.Angle * 180 / Math.PI);

            PointF[] pt = new PointF[] { m_Rectangle.Location };
            rotation.TransformPoints(pt);
            RotationInverted.TransformPoints(pt);

            m_Rectangle = new RectangleF(pt[0].X, pt[0].Y, vecSx.Scalar, vecSy.Scalar);

        }

        public void CopyTo(RectangleArea dst)
        {
            // Writing the fields directly skips the Angle normalisation and raises no change event
            // for these two values.
            dst.m_Rectangle = this.m_Rectangle;
            dst.m_Angle = this.m_Angle;
            base.CopyTo(dst);
        }

    }
}
