namespace Welsario.MultiVox.ExtendedMeasurements
{
    using System;
    using System.Drawing;
    using System.Linq;

    using Welsario.Imaging;
    using Welsario.Imaging.Overlay;

    /// <summary>
    /// Represents a <see cref="Shape"/> that consists of two lines in two dimentions. 
    /// </summary>
    public class Lines2DLengthShape : Lines2DBaseShape<Lines2DLengthShape>, IShapeWithResult
    {
        /// <summary>
        /// If the second line has a non-zero length, gets the ratio of the first line length to the second one; otherwise null.
        /// </summary>
        public float? RatioValue
        {
            // Vertices 0-1 form the first line and 2-3 the second; e.g. lengths 30 and 40 give
            // 0.75.
            get
            {
                Vector firstLine = Vector.Subtract(Vertices[0], Vertices[1]);
                Vector secondLine = Vector.Subtract(Vertices[2], Vertices[3]);
                if (secondLine.Scalar > 0)
                    return firstLine.Scalar / secondLine.Scalar;
                else return null;
            }
        }

        #region IShapeWithResult Members

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            // A shape still being drawn has fewer than four vertices and gets no label.
            if (Vertices.Count < 4)
                return new ShapeResult[0];
            float? ratioValue = RatioValue;
            if (ratioValue != null)
            {
                // Percent with one decimal: 1/3 gives 33.3, shown as "R:33.3%".
                double ratio = Math.Round(ratioValue.Value*100, 1);
                ShapeResult sr = new ShapeResult(string.Format("R:{0}%", ratio));
                PointF[] grips = GetGrips(transform);
                // The label sits at the centroid of all grips, in screen coordinates.
                float x = Enumerable.Sum(Enumerable.Select(grips, w => w.X));
                float y = Enumerable.Sum(Enumerable.Select(grips, w => w.Y));
                sr.Location = new PointF(x / (float)grips.Length, y / (float)grips.Length);
                return new ShapeResult[] { sr };
            }
            else
                return new ShapeResult[0];
        }

        #endregion
    }
}
