/*
 * Holds a shape made of two segments, vertices 0–1 and 2–3, and computes the angle between them.
 * That angle is reported in degrees as a label placed midway between the first grip and the third.
 */
using System;
using Welsario.Imaging.Overlay;
using Welsario.Imaging;
using System.Drawing;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class Angle2LinesShape : Lines2DBaseShape<Angle2LinesShape>, IShapeWithResult
    {
        /// <summary>
        /// Angle between the two lines in radians
        /// </summary>
        public float AngleValue
        {
            get
            {
                Vector v1 = Vector.Subtract(Vertices[0], Vertices[1]);
                Vector v2 = Vector.Subtract(Vertices[2], Vertices[3]);

                // A zero-length segment would make the cosine divide by zero, so the angle is
                // reported as 0 instead.
                if (v1.Scalar <= 0 || v2.Scalar <= 0)
                    return 0;

                // Acos of the normalized dot product gives a value from 0 to pi. For example,
                // perpendicular segments have a dot product of 0, which gives pi/2, shown as 90°.
                return (float)System.Math.Acos(Vector.ScalarProduct(v1, v2) / (v1.Scalar * v2.Scalar));
            }
        }

        #region IShapeWithResult Members

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            // Until the second segment exists there is no angle to show, so no label is produced.
            if (Vertices.Count < 4)
                return new ShapeResult[0];

            double angle = Shape.RoundResult(AngleValue * 180 / System.Math.PI);
            ShapeResult result = new ShapeResult(String.Format("{0}°", angle));
            PointF[] grips = GetGrips(transform);
            Vector center = Vector.Subtract(grips[2], grips[0]);
            result.Location = (grips[0] + center / 2f);

            return new ShapeResult[] { result };
        }

        #endregion
    }
}
