/*
 * Geometry on polylines stored as Vector2 arrays: point conversions, point-wise arithmetic, length
 * and area, nearest-point projection, inside tests, a least-squares line fit and resampling. The
 * resampling core is ReshapeParameter2D, which measures cumulative arc length along one array and
 * interpolates matching values from a second array of equal length, either linearly or with a
 * Catmull-Rom spline; the Reshape2D and TimeReshape overloads feed into it. ProjectPointOnShape
 * reports its result as a PointOnShape (segment index plus fraction), which ArrayPositionValue and
 * ExtractTangentInPoint accept back. Shape sequences are indexed [frame][point], and ReplaceArrays
 * swaps the two indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework;
using Point = System.Drawing.Point;
using PointF = System.Drawing.PointF;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    public static class Shape2DMath
    {
        /// <summary>
        /// Averages the coordinates and throws on an empty sequence. The sequence is counted three
        /// times and summed twice, so a lazy query is re-run on each pass.
        /// </summary>
        public static Vector2 CenterMass(this IEnumerable<Vector2> points)
        {
            if (points.Count() == 0)
                throw new Exception("points count is 0");
            double sumX = points.Sum(w => w.X);
            double sumY = points.Sum(w => w.Y);
            return new Vector2(sumX / points.Count(), sumY / points.Count());
        }

        public static Vector2 CenterMass(this Vector2[] points)
        {
            if (points.Length == 0)
                throw new Exception("points count is 0");
            double sumX = points.Sum(w => w.X);
            double sumY = points.Sum(w => w.Y);
            return new Vector2(sumX/points.Length, sumY/points.Length);
        }

        /// <summary>
        /// Smallest axis-aligned rectangle holding all points, with the minimum Y taken as the top
        /// edge. Coordinates are narrowed to float, and an empty sequence throws from Min.
        /// </summary>
        public static System.Drawing.RectangleF BoundingBox(this IEnumerable<Vector2> points)
        {
            double leftBound = points.Min(q => q.X);
            double topBound = points.Min(q => q.Y);
            double rightBound = points.Max(q => q.X);
            double botBound = points.Max(q => q.Y);
            return new System.Drawing.RectangleF((float)leftBound, (float)topBound, (float)(rightBound - leftBound),
                                                 (float)(botBound - topBound));
        }

        /// <summary>
        /// Narrows each coordinate to float, so any precision beyond single precision is lost.
        /// </summary>
        public static System.Drawing.PointF[] ToPointFArray(this Vector2[] points)
        {
            var array = new System.Drawing.PointF[points.Length];
            for (int i = 0; i < points.Length; ++i)
            {
                array[i] = new System.Drawing.PointF((float)(points[i].X), (float)(points[i].Y));
            }
            return array;
        }

        public static Vector2[] ToVector2Array(this PointF[] points)
        {
            var array = new Vector2[points.Length];
            for (int i = 0; i < points.Length; ++i)
            {
                array[i] = new Vector2(points[i].X, points[i].Y);
            }
            return array;
        }

        public static Vector2[] ToVector2Array(this List<System.Drawing.PointF> points)
        {
            var array = new Vector2[points.Count];
            for (int i = 0; i < points.Count; ++i)
            {
                array[i] = new Vector2(points[i].X, points[i].Y);
            }
            return array;
        }

        /// <summary>
        /// Returns a copy one element longer with newpoint at the end; the input array is not
        /// modified.
        /// </summary>
        public static Vector2[] ExtendShape(this Vector2[] array, Vector2 newpoint)
        {
            int len = array.Length;
            var ret = new Vector2[len + 1];
            for (int i = 0; i < len; ++i)
            {
                ret[i] = array[i];
            }
            ret[len] = newpoint;
            return ret;
        }

        /// <summary>
        /// Returns a copy without the final element. The input needs at least one element, since an
        /// empty input asks for an array of size -1.
        /// </summary>
        public static Vector2[] DropLast(this Vector2[] array)
        {
            int len = array.Length - 1;
            var ret = new Vector2[len];
            for (int i = 0; i < len; ++i)
            {
                ret[i] = array[i];
            }
            return ret;
        }

        /// <summary>
        /// Transposes a jagged array so that result[i][j] = array[j][i], for example turning
        /// [frame][point] into [point][frame]. The inner length is taken from array[0], so the
        /// outer array must not be empty and every inner array must be at least that long.
        /// </summary>
        public static Vector2[][] ReplaceArrays(this Vector2[][] array)
        {
            int outerLen = array.Length;
            int innerLen = array[0].Length;

            var ret = new Vector2[innerLen][];

            for (int i = 0; i < innerLen; ++i)
            {
                ret[i] = new Vector2[outerLen];
                for (int j = 0; j < outerLen; ++j)
                {
                    ret[i][j] = array[j][i];
                }
            }

            return ret;
        }

        /// <summary>
        /// Contour and curve closing. Additionally corrects points cycle.
        /// </summary>
        /// <param name="array">Contour or curve.</param>
        /// <returns>Points array which first and last element are same.</returns>
        public static Vector2[] CloseCycle(this Vector2[] array)
        {
            int len = array.Length;
            var ret = new Vector2[len];
            // This is the gap between the last and first points; removing growing fractions of it
            // spreads the correction evenly along the curve.
            Vector2 dif = array[len - 1] - array[0];
            for (int i = 0; i < len; ++i)
            {
                // Point i is shifted by dif * i/(len-1), so the first point stays put and the last
                // lands exactly on it. For (0,0),(1,0),(2,1), dif is (2,1), the middle point
                // becomes (0,-0.5) and the last becomes (0,0). At least two points are needed
                // because len - 1 is a divisor.
                ret[i] = array[i] - dif * ((double)i / (len - 1));
            }
            return ret;
        }

        /// <summary>
        /// Resamples every point's trajectory to newFramesNum frames by linear interpolation and
        /// returns the result as [newFramesNum][pointCount].
        /// </summary>
        public static Vector2[][] TimeReshape(this Vector2[][] shapes, int newFramesNum)
        {   
            var replaced = shapes.ReplaceArrays();
            int pointCount = replaced.Length;

            // The points (i, 0) are spaced one unit apart, so their arc length equals the frame
            // index. Frames are therefore spaced evenly in time, not by how far each point moves.
            var normParam = new Vector2[shapes.Length];
            for (int i = 0; i < shapes.Length; ++i)
            {
                normParam[i] = new Vector2(i, 0);
            }

            for (int i = 0; i < pointCount; ++i)
            {
                // Reaches the int overload with smooth and closed both false.
                replaced[i] = normParam.ReshapeParameter2D(replaced[i], newFramesNum);
            }

            return replaced.ReplaceArrays();
        }

        public static Vector2[] Reshape2D(this Vector2[] shape, int newdimension)
        {
            return shape.Reshape2D(newdimension, false);
        }

        public static Vector2[] Reshape2D(this Vector2[] shape, double[] distribution)
        {
            return shape.ReshapeParameter2D(shape, distribution, false, false);
        }

        public static Vector2[] Reshape2D(this Vector2[] shape, double[] distribution, bool smooth)
        {
            return shape.ReshapeParameter2D(shape, distribution, smooth, false);
        }

        public static Vector2[] Reshape2D(this Vector2[] shape, double[] distribution, bool smooth, bool closed)
        {
            return shape.ReshapeParameter2D(shape, distribution, smooth, closed);
        }

        /// <summary>
        /// Targets are the uniform fractions i/(n-1) of the total arc length; for n = 5 these are
        /// 0, 0.25, 0.5, 0.75 and 1. The shape serves both as the length measure and as the values,
        /// so the output points are evenly spaced along the curve.
        /// </summary>
        public static Vector2[] Reshape2D(this Vector2[] shape, int newdimension,  bool smooth, bool closed)
        {
            var normDistribution = new double[newdimension];
            for (int i = 0; i < newdimension; ++i)
            {
                normDistribution[i] = (double)i / (newdimension - 1);
            }
            return shape.ReshapeParameter2D(shape, normDistribution, smooth, closed);
        }

        public static Vector2[] Reshape2D(this Vector2[] shape, int newdimension, bool smooth)
        {
            return shape.Reshape2D(newdimension, smooth, false);
        }

        public static Vector2[] ReshapeParameter2D(this Vector2[] shape, Vector2[] parameter, int newdimension)
        {
            return shape.ReshapeParameter2D(parameter, newdimension, false);
        }

        /// <summary>
        /// Same uniform targets, but the arc length is measured on shape while the interpolated
        /// values come from parameter.
        /// </summary>
        public static Vector2[] ReshapeParameter2D(
            this Vector2[] shape, Vector2[] parameter, int newdimension, bool smooth, bool closed)
        {
            var normDistribution = new double[newdimension];
            for (int i = 0; i < newdimension; ++i)
            {
                normDistribution[i] = (double)i / (newdimension - 1);
            }
            return shape.ReshapeParameter2D(parameter, normDistribution, smooth, closed);
        }

        public static Vector2[] ReshapeParameter2D(this Vector2[] shape, Vector2[] parameter, int newdimension, bool smooth)
        {
            return shape.ReshapeParameter2D(parameter, newdimension, smooth, false);
        }

        /// <summary>
        /// Core resampler. The distribution holds target positions as fractions of the total arc
        /// length of shape and is expected to lie within [0, 1]; a larger value would run the
        /// segment search past the last segment. Outputs are values of parameter at those
        /// positions, and parameter must match shape in length. Null arrays or fewer than two
        /// targets return null.
        /// </summary>
        public static Vector2[] ReshapeParameter2D(
            this Vector2[] shape, Vector2[] parameter, double[] distribution, bool smooth, bool closed)
        {
            int newdimension = distribution.Length;
            if (shape == null || parameter == null || newdimension == 0)
                return null;

            if (newdimension < 2)
                return null;

            int oldDim = shape.Length;

            if (oldDim != parameter.Length)
                throw new ArgumentException("shape.Length != parameter.Length || shape.Length < 3");

            // The spline needs a neighbour on each side of a segment, so curves with fewer than
            // three points use linear interpolation.
            if (oldDim < 3) smooth = false;

            int iLast = oldDim - 1,
                iLastMinus1 = oldDim - 2;

            var newShape = new Vector2[newdimension];

            // integral[i] is the cumulative polyline length up to point i, so integral[iLast] is
            // the total length.
            var integral = new double[oldDim];

            integral[0] = 0;
            for (int i = 1; i < oldDim; ++i)
            {
                integral[i] = integral[i - 1] + (shape[i] - shape[i - 1]).Length;
            }
            double normalizationCoef = integral[iLast];

            // A closed curve repeats its first point at the end, so the spline neighbour before
            // point 0 is point iLast-1 and the one after the last point is point 1. An open curve
            // reuses its end points as their own outer neighbours.
            int overlapShift = closed ? iLast - 1 : 0;
            int overlapShift2 = closed ? 1 : iLast;

            // Only interior outputs are computed here. Both ends are set from parameter after the
            // loop, whatever the first and last distribution values are.
            for (int i = 1; i < newdimension - 1; ++i)
            {
                double x = normalizationCoef * distribution[i];
                //  Linear search.
                int segmentIndex = 0;
                // Finds the first segment whose end lies at or beyond x. Example:
                // (0,0),(1,0),(3,0) has integral [0, 1, 3]; with three uniform targets the middle
                // x is 1.5, which falls in segment 1 with xx = 0.25, and linear interpolation
                // gives (1.5, 0).
                for (; segmentIndex < oldDim - 1; ++segmentIndex)
                {
                    if (integral[segmentIndex + 1] >= x)
                        break;
                }
                //  Calculation of x0 coordinates position, relative to segment where it placed.
                double dif = integral[segmentIndex + 1] - integral[segmentIndex];
                // A zero-length segment from a repeated point would give 0/0, so its fraction is
                // taken as 0.
                double xx = (dif == 0) ? 0 : (x - integral[segmentIndex]) / dif;

                if (smooth)
                {
                    Vector2 v0 = (segmentIndex > 0) ? parameter[segmentIndex - 1] : parameter[overlapShift];
                    Vector2 v = parameter[segmentIndex];
                    Vector2 v1 = parameter[segmentIndex + 1];
                    Vector2 v2 = (segmentIndex < iLastMinus1) ? parameter[segmentIndex + 2] : parameter[overlapShift2];

                    double xx2 = xx * xx;
                    double xx3 = xx2 * xx;

                    // This is a Catmull-Rom spline between v and v1, shaped by the outer
                    // neighbours v0 and v2. At xx = 0 it yields v and at xx = 1 it yields v1, so
                    // it agrees with the linear branch at the nodes.
                    newShape[i] = (v0 * (-xx3 + 2d * xx2 - xx) + v*(3d*xx3 - 5d*xx2 + 2d)
                                   + v1*(-3d*xx3 + 4d*xx2 + xx) + v2*(xx3 - xx2))*0.5;
                }
                else
                {
                    newShape[i] = parameter[segmentIndex]
                                  + (parameter[segmentIndex + 1] - parameter[segmentIndex]) * xx;
                }
            }

            //  Set ends to begin and end of initial shape.
            newShape[0] = parameter[0];
            newShape[newdimension - 1] = parameter.Last();

            return newShape;
        }

        /// <summary>
        /// Returns a new array in reverse order; the input is not modified.
        /// </summary>
        public static Vector2[] Reverse(this Vector2[] shape)
        {
            var newShape = new Vector2[shape.Length];
            for (int i = 0; i < shape.Length; ++i)
            {
                newShape[i] = shape[shape.Length - i - 1];
            }
            return newShape;
        }

        /// <summary>
        /// Closest point on segment v1-v2, found by clamping the dot product to [0, |v2-v1|^2] so
        /// the result stays on the segment. Example: v1 (0,0), v2 (2,0) and point (3,1) give a dot
        /// product of 6, clamped to 4, which returns v2. A zero-length segment returns v1.
        /// </summary>
        public static Vector2 ProjectPointOnSegment(Vector2 point, Vector2 v1, Vector2 v2)
        {
            var dif = v2 - v1;
            double dotMagnitude = dif.LengthSquare;
            if (dotMagnitude == 0)
            {
                return v1;
            }

            double position = Vector2.DotProduct(point - v1, dif);
            if (position < 0) position = 0;
            if (position > dotMagnitude) position = dotMagnitude;
            return v1 + dif * (position / dotMagnitude);
        }

        /// <summary>
        /// Also reports the fraction along the segment in [0, 1], which is 0 for a zero-length
        /// segment.
        /// </summary>
        public static Vector2 ProjectPointOnSegment(Vector2 point, Vector2 v1, Vector2 v2, out double position)
        {
            var dif = v2 - v1;
            double dotMagnitude = dif.LengthSquare;

            position = 0;

            if (dotMagnitude == 0)
            {
                return v1;
            }

            double projection = Vector2.DotProduct(point - v1, dif);
            if (projection < 0) projection = 0;
            if (projection > dotMagnitude) projection = dotMagnitude;

            position = projection / dotMagnitude;

            return v1 + dif * position;
        }

        /// <summary>
        /// The finally block copies the segment and fraction into the out values.
        /// </summary>
        public static Vector2 ProjectPointOnShape(Vector2 point, Vector2[] shape, out int segment, out double position)
        {
            var shapePosition = new PointOnShape(0, 0);
            try
            {
                return ProjectPointOnShape(point, shape, out shapePosition);
            }
            finally
            {
                segment = shapePosition.Segment;
                position = shapePosition.Position;
            }
        }

        public static Vector2 ProjectPointOnShape(Vector2 point, Vector2[] shape)
        {
            var shapePosition = new PointOnShape(0, 0);
            return ProjectPointOnShape(point, shape, out shapePosition);
        }

        /// <summary>
        /// Nearest point on the polyline, testing each segment with the same clamped projection as
        /// ProjectPointOnSegment. Only a strictly smaller squared distance replaces the best, so on
        /// ties the earlier segment wins; a point nearest an inner vertex is reported as fraction 1
        /// of the segment before it. An empty shape returns the point itself, with position (0, 0).
        /// </summary>
        public static Vector2 ProjectPointOnShape(Vector2 point, Vector2[] shape, out PointOnShape position)
        {
            position.Segment = 0;
            position.Position = 0.0;

            if (shape.Length < 1)
                return point;

            double minDistSq = double.MaxValue;
            // Starting at shape[0] means a one-point shape, where the loop never runs, returns
            // that point with position (0, 0).
            Vector2 projection = shape[0];

            for (int i = 0, count = shape.Length - 1; i < count; ++i)
            {
                var dif = shape[i + 1] - shape[i];
                double dotMagnitude = dif.LengthSquare;
                if (dotMagnitude == 0)
                {
                    double distSq1 = (point - shape[i]).LengthSquare;
                    if (distSq1 < minDistSq)
                    {
                        minDistSq = distSq1;
                        projection = shape[i];
                        position.Segment = i;
                        position.Position = 0.0;
                    }
                }
                else
                {
                    double p = Vector2.DotProduct(shape[i + 1] - shape[i], point - shape[i]);
                    if (p > dotMagnitude)
                    {
                        double distSq2 = (point - shape[i + 1]).LengthSquare;
                        if (distSq2 < minDistSq)
                        {
                            minDistSq = distSq2;
                            projection = shape[i + 1];
                            position.Segment = i;
                            position.Position = 1.0;
                        }
                    }
                    else if (p < 0)
                    {
                        double distSq0 = (point - shape[i]).LengthSquare;
                        if (distSq0 < minDistSq)
                        {
                            minDistSq = distSq0;
                            projection = shape[i];
                            position.Segment = i;
                            position.Position = 0.0;
                        }
                    }
                    else
                    {
                        double pos = p / dotMagnitude;
                        var pr = shape[i] + dif * pos;
                        double distSq = (point - pr).LengthSquare;
                        if (distSq < minDistSq)
                        {
                            minDistSq = distSq;
                            projection = pr;
                            position.Segment = i;
                            position.Position = pos;
                        }
                    }
                }
            }

            return projection;
        }

        /// <summary>
        /// Calls Add on each element of shape1 and returns nothing, so any result lives in shape1's
        /// elements. The two lengths must match.
        /// </summary>
        public static void ShapeToShapePerPointAdd(this Vector2[] shape1, Vector2[] shape2)
        {
            if (shape1.Length != shape2.Length)
                throw new ArgumentException("shape1.Length != shape2.Length");

            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Add(shape2[i]);
            }
        }

        public static void ShapeToShapePerPointSubtract(this Vector2[] shape1, Vector2[] shape2)
        {
            if (shape1.Length != shape2.Length)
                throw new ArgumentException("shape1.Length != shape2.Length");

            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Subtract(shape2[i]);
            }
        }

        /// <summary>
        /// Returns a new array of point-wise sums and leaves both inputs unchanged; the lengths
        /// must match.
        /// </summary>
        public static Vector2[] ShapesPerPointSumm(Vector2[] shape1, Vector2[] shape2)
        {
            if (shape1.Length != shape2.Length)
                throw new ArgumentException("shape1.Length != shape2.Length");

            var result = new Vector2[shape1.Length];
            for (int i = 0; i < shape1.Length; ++i)
            {
                result[i] = shape1[i] + shape2[i];
            }
            return result;
        }

        public static Vector2[] ShapesPerPointSubtract(Vector2[] shape1, Vector2[] shape2)
        {
            if (shape1.Length != shape2.Length)
                throw new ArgumentException("shape1.Length != shape2.Length");

            var result = new Vector2[shape1.Length];
            for (int i = 0; i < shape1.Length; ++i)
            {
                result[i] = shape1[i] - shape2[i];
            }
            return result;
        }

        /// <summary>
        /// Calls Divide on each element and returns nothing, so any result lives in shape1's
        /// elements.
        /// </summary>
        public static void ShapePerPointDivideOnDouble(this Vector2[] shape1, double value)
        {
            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Divide(value);
            }
        }

        public static void ShapePerPointMultiplyOnDouble(this Vector2[] shape1, double value)
        {
            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Multiply(value);
            }
        }

        /// <summary>
        /// Sums the segment lengths of the open polyline, with no closing segment back to the first
        /// point. Fewer than two points give 0.
        /// </summary>
        public static double ShapeLength(this Vector2[] shape)
        {
            double length = 0.0;
            
            for (int i = shape.Length - 1; i > 0 ; --i)
            {
                length += (shape[i] - shape[i-1]).Length;
            }
            
            return length;
        }

        /// <summary>
        /// Shoelace formula that includes the edge from the last point back to the first, so the
        /// first point need not be repeated. The absolute value makes the result independent of
        /// orientation. For the unit square (0,0),(1,0),(1,1),(0,1) the terms sum to -2, giving 1;
        /// fewer than three points give 0.
        /// </summary>
        public static double ShapeArea(this IEnumerable<Vector2> shape)
        {
            var ar = shape.ToArray();

            if (ar.Length < 3)
            {
                return 0;
            }

            double area = ar[0].X * ar[ar.Length - 1].Y - ar[0].Y*ar[ar.Length - 1].X;
            
            for (int i = 1; i < ar.Length; ++i)
            {
                area += ar[i].X * ar[i - 1].Y - ar[i].Y*ar[i - 1].X;
            }
            
            return System.Math.Abs(area)/2;
        }

        /// <summary>
        /// Per-point velocity for each frame in [frame][point] order. It uses a forward difference
        /// at the first frame, half the difference between neighbouring frames inside, and a
        /// backward difference at the last. At least two frames are required.
        /// </summary>
        public static Vector2[][] ExtractShapeVelocities(this Vector2[][] shapes)
        {
            var velocities = new Vector2[shapes.Length][];

            if (shapes.Length < 2)
            {
                throw new ArgumentException("shapes.Length < 2");
            }

            velocities[0] = ShapesPerPointSubtract(shapes[1], shapes[0]);

            for (int i = 1; i < shapes.Length - 1; ++i)
            {
                velocities[i] = ShapesPerPointSubtract(shapes[i + 1], shapes[i - 1]);
                ShapePerPointMultiplyOnDouble(velocities[i], 0.5);
            }

            velocities[shapes.Length - 1] = ShapesPerPointSubtract(shapes[shapes.Length - 1], shapes[shapes.Length - 2]);

            return velocities;
        }

        /// <summary>
        /// Total least-squares line fit that returns {a, b, c} for the line a*x + b*y + c = 0. Here
        /// (a, b) is a unit normal, so a*x + b*y + c is a point's signed distance from the line.
        /// </summary>
        public static double[] LineAproximation(Vector2[] points)
        {
            double ss1_cos_phi_dd_sin_phi = 0, ss1_sin_phi_dd_cos_phi = 0, ss1_const = 0;
            double ss2_cos_phi_dd_sin_phi = 0, ss2_sin_phi_dd_cos_phi = 0, ss2_const = 0;

            double s_x_x = 0,
                   s_y_y = 0, s_x_y = 0, s_x = 0, s_y = 0;

            int np = points.Length;

            for (int i = 0; i < np; ++i)
            {
                double x = points[i].X, y = points[i].Y;
                // Accumulates y*y - x*x; subtracting the same quantity built from the plain sums
                // centres it on the mean point.
                s_y_y += y * y - x * x;
                s_x_y += x * y;
                s_x += x;
                s_y += y;
            }

            s_x_x = s_y_y - (s_y * s_y - s_x * s_x) / np;

            // D_0 is the centred sum of y^2 - x^2 and D_1 the centred sum of x*y. The normal
            // angles phi with tan(phi) = k, where D_1*k^2 - D_0*k - D_1 = 0, are where the
            // squared-distance sum is stationary. The two roots multiply to -1, so the candidate
            // lines are perpendicular.
            double D_0 = s_x_x;
            double D_1 = s_x_y - s_x * s_y / np;

            if (D_1 != 0)
            {
                double sq = System.Math.Sqrt(D_0 * D_0 + 4 * D_1 * D_1);
                double _k1 = (D_0 + sq) / (2 * D_1);
                double _k2 = (D_0 - sq) / (2 * D_1);

                double phi1 = System.Math.Atan(_k1);
                double phi2 = System.Math.Atan(_k2);

                double cos_phi = System.Math.Cos(phi1);
                double sin_phi = System.Math.Sin(phi1);

                // Both candidate lines pass through the mean point, which fixes each constant
                // term.
                ss1_const = -(s_x * cos_phi + s_y * sin_phi) / np;

                ss1_cos_phi_dd_sin_phi = cos_phi;

                ss1_sin_phi_dd_cos_phi = sin_phi;

                cos_phi = System.Math.Cos(phi2);
                sin_phi = System.Math.Sin(phi2);

                ss2_const = -(s_x * cos_phi + s_y * sin_phi) / np;

                ss2_cos_phi_dd_sin_phi = cos_phi;

                ss2_sin_phi_dd_cos_phi = sin_phi;
            }
            else
            {
                // With no centred x*y term, the candidates are the vertical line through the mean
                // x and the horizontal line through the mean y.
                ss1_cos_phi_dd_sin_phi = 1;
                ss1_sin_phi_dd_cos_phi = 0;
                ss1_const = -s_x / np;
                ss2_cos_phi_dd_sin_phi = 0;
                ss2_sin_phi_dd_cos_phi = 1;
                ss2_const = -s_y / np;
            }

            double totalDist_1 = 0;
            double totalDist_2 = 0;

            for (int i = 0; i < np; ++i)
            {
                double x = points[i].X, y = points[i].Y;

                double dist_1 = ss1_cos_phi_dd_sin_phi * x + ss1_sin_phi_dd_cos_phi * y + ss1_const;
                totalDist_1 += dist_1 * dist_1;

                double dist_2 = ss2_cos_phi_dd_sin_phi * x + ss2_sin_phi_dd_cos_phi * y + ss2_const;
                totalDist_2 += dist_2 * dist_2;
            }

            // Keeps the candidate with the smaller squared distance sum. Example:
            // (0,0),(1,1),(2,2) give D_0 = 0, D_1 = 2 and k = 1 or -1. The 45-degree normal scores
            // 4, while (0.707, -0.707, 0), the line y = x, scores 0 and is returned.
            if (totalDist_1 < totalDist_2)
            {
                return new[] { ss1_cos_phi_dd_sin_phi, ss1_sin_phi_dd_cos_phi, ss1_const };
            }
            else
            {
                return new[] { ss2_cos_phi_dd_sin_phi, ss2_sin_phi_dd_cos_phi, ss2_const };
            }
        }

        /// <summary>
        /// Unit tangent of the Catmull-Rom curve that ReshapeParameter2D uses on open curves. The
        /// weights are the derivatives of its basis in the fraction, with the factor 0.5 dropped
        /// because the result is normalized. Out-of-range segments are clamped, and since point is
        /// a copy the caller's value is unchanged. The shape needs at least two points.
        /// </summary>
        public static Vector2 ExtractTangentInPoint(this Vector2[] shape, PointOnShape point)
        {
            if (point.Segment < 0)
            {
                point.Segment = 0;
                point.Position = 0.0;
            }
            if (point.Segment >= shape.Length - 1)
            {
                point.Segment = shape.Length - 2;
                point.Position = 1.0;
            }

            // At the ends, the missing neighbour is the end point itself, so at segment 0 with
            // fraction 0 the tangent reduces to the direction of shape[1] - shape[0].
            var v0 = point.Segment <= 0 ? shape[0] : shape[point.Segment - 1];
            var v1 = shape[point.Segment];
            var v2 = shape[point.Segment + 1];
            var v3 = point.Segment >= shape.Length - 2 ? shape[shape.Length - 1] : shape[point.Segment + 2];

            double x = point.Position;
            double x2 = x * x;

            return (
                       v0 * (-3d * x2 + 4d * x - 1d) +
                       v1 * (9d * x2 - 10d * x) +
                       v2 * (-9d * x2 + 8d * x + 1d) +
                       v3 * (3d * x2 - 2d * x)).Normalize();


        }

        /// <summary>
        /// Linear interpolation at a segment and fraction, such as those returned by
        /// ProjectPointOnShape. Segment must be at most Length - 2.
        /// </summary>
        public static Vector2 ArrayPositionValue(this Vector2[] array, PointOnShape position)
        {
            return array[position.Segment] + (array[position.Segment + 1] - array[position.Segment])*position.Position;
        }

        /// <summary>
        /// Winding test that sums the signed angles seen from point along each edge. Inside a
        /// simple contour the sum is about ±2π and outside about 0, so 0.1 separates the two cases.
        /// </summary>
        public static bool PointContains(this IEnumerable<Vector2> contour, Vector2 point)
        {
            // Distinct drops every repeated point, including a closing copy of the first; the
            // first point is then appended to close the loop. The contour is enumerated twice.
            var ar = contour.Distinct().Concat(contour.Take(1)).ToArray();
            double angleSum = 0;
            
            for (int i = 1; i < ar.Length; ++i)
            {
                var v1 = ar[i - 1] - point;
                var v2 = ar[i] - point;
                var dotProduct = Vector2.DotProduct(v1, v2);
                double cos = dotProduct/(v1.Length*v2.Length);
                // Rounding can push the cosine slightly past ±1, where Acos would give NaN. A
                // point lying exactly on a vertex makes cos NaN, which passes through the clamp
                // and makes the result false.
                double restrictedCosD = System.Math.Min(1, System.Math.Max(-1, cos)); 
                angleSum += System.Math.Acos(restrictedCosD)*System.Math.Sign(Vector2.CrossProduct(v1, v2));
            }

            return System.Math.Abs(angleSum) > 0.1;
        }

        /// <summary>
        /// Returns the point nearest to p and its index. Because OrderBy is stable, the earliest of
        /// equally near points wins, and an empty curve throws from First.
        /// </summary>
        public static Welsario.Framework.Tuple<Vector2, int> GetNearestPoint(IEnumerable<Vector2> curve, Vector2 p)
        {
            return
                curve
                    .Select((w, index) => new {Point = w, index})
                    .Select(c => new {c, dist = (p - c.Point).Length})
                    .OrderBy(a => a.dist)
                    .Select(a => new Welsario.Framework.Tuple<Vector2, int>(a.c.Point, a.c.index))
                    .First();
        }

        /// <summary>
        /// A location on a polyline: the index of the segment's start point and a fraction along
        /// that segment, normally in [0, 1].
        /// </summary>
        public struct PointOnShape
        {
            public int Segment;
            public double Position;

            public PointOnShape(int segment, double position)
            {
                Segment = segment;
                Position = position;
            }

            /// <summary>
            /// A single coordinate along the polyline; for example, segment 2 at fraction 0.25
            /// gives 2.25.
            /// </summary>
            public double ShapePosition
            {
                get { return Segment + Position; }
            }
        }

    }
}
