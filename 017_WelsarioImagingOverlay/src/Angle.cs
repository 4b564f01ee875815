/*
 * Measures the angle at the middle vertex of a three-point polyline and supplies it, in degrees,
 * as the shape's displayed result. AngleValue computes radians from the two arms that meet at
 * vertex 1, and CreateResult converts the value, rounds it and places the label between the outer
 * grips.
 */
using System;
using System.Drawing.Drawing2D;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public class Angle : Polyline, IShapeWithResult
    {
		public Angle()
		{
		}

		public float AngleValue
		{
			get
			{
				// Assuming that Vertices.Count == 3
                var vector01 = Vector.Subtract(this.Vertices[0], this.Vertices[1]);
                var vector21 = Vector.Subtract(this.Vertices[2], this.Vertices[1]);

				// A zero-length arm would make the division below divide by zero, so that case
				// yields 0 instead of NaN.
				if (vector01.Scalar > 0.0f && vector21.Scalar > 0.0f)
				{
					// The angle is acos(dot / (|a|·|b|)), in radians from 0 to π; for example,
					// vertices (1,0), (0,0) and (0,1) give arms (1,0) and (0,1), a dot product of
					// 0, and so π/2.
					return (float)Math.Acos((Vector.ScalarProduct(vector01, vector21) / (vector01.Scalar * vector21.Scalar)));
				}
				else
				{
					return 0.0f;
				}
			}
		}

        public override bool Complete
        {
            get
            {
                // The shape counts as complete once three vertices are placed, even if the base
                // flag is not set.
                return Vertices.Count >= 3 || base.Complete;
            }
            set
            {
                base.Complete = value;
            }
        }

		public override object Clone()
		{
			Angle a = new Angle();
			CopyTo(a);
			return a;
		}

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            if (Vertices.Count >= 3)
            {
                // Radians are converted to degrees before rounding, so π/2 becomes 90.
                double angle = RoundResult(AngleValue * 180.0 / Math.PI);
                var resultText = new ShapeResult(string.Format("{0}°", angle));

                var pts = GetGrips(transform);
                var v = Vector.Subtract(pts[2], pts[0]);
                // The label sits halfway between the first and last grips, in transformed
                // coordinates.
                resultText.Location = pts[0] + v / 2.0f;

                return new ShapeResult[] { resultText };
            }
            else
            {
                return new ShapeResult[] { };
            }
        }
	}
}
