/*
 * Draws a line with a filled dot two thirds of the way from its first grip. It reports both the
 * full length and that two-thirds length in one two-line label at the line's midpoint.
 */
using System;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Drawing;
using AnchorStyles = System.Windows.Forms.AnchorStyles;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class Line3DevideShape : Line, IShapeWithResult
    {
        private bool showResult = true;

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            base.Draw(g, transform, bounds);

            // The dot appears only once the line is finished.
            if (Complete)
            {
                PointF[] grips = GetGrips(transform);
                float DX = grips[1].X - grips[0].X;
                float DY = grips[1].Y - grips[0].Y;

                // For example, grips at (0,0) and (30,0) put the dot at (20,0).
                PointF pt = new PointF(grips[0].X + DX * 2f / 3f, grips[0].Y + DY * 2f / 3f);

                // Draws a 20-pixel disc, first in black offset by one pixel as a shadow, then in
                // the shape's colour on top.
                g.FillEllipse(Brushes.Black, pt.X - 10 + 1, pt.Y - 10 + 1, 20, 20);

                using (SolidBrush b = new SolidBrush(Color))
                    g.FillEllipse(b, pt.X - 10, pt.Y - 10, 20, 20);
            }
        }
        #region IShapeWithResult Members

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            double lenMm = Shape.RoundResult(Length);
            double lenMmDevide = Shape.RoundResult(Length * 2f / 3f);
            // Format index 2 is the unit and is used twice. For example, a length of 9 gives L=9
            // mm and LD3=6 mm.
            ShapeResult result = new ShapeResult(String.Format("L={0} {2}\r\nLD3={1} {2}", lenMm, lenMmDevide, "mm"));
            PointF[] grips = GetGrips(transform);
            Vector center = Vector.Subtract(grips[1], grips[0]);
            result.Location = (grips[0] + center / 2f);
            result.Anchor = AnchorStyles.Left | ((center.X * center.Y > 0) ? AnchorStyles.Bottom : AnchorStyles.Top);

            return new ShapeResult[] { result };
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

        #endregion
    }
}
