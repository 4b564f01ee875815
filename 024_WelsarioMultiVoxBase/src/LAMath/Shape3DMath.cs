/*
 * Works on polylines stored as ordered Vector3 arrays ("shapes"). It projects points onto
 * segments, lines and whole polylines, and it deforms a polyline so that chosen points or its ends
 * reach new targets, spreading the correction over the other vertices by arc-length or distance
 * weights. It also resamples a polyline by arc length, linearly or with a Catmull-Rom spline, and
 * resamples frame sequences over time by transposing them into per-point trajectories. The private
 * projection returns a PointOnShape, which FitShapeUsingModelPoints feeds into the floor/ceil
 * searches and DistanceBetweenPositions. The fitting, resampling and Reverse methods return new
 * arrays, while the void per-point extension methods act on the array passed in.
 */
using System;
using System.Linq;
using Welsario.Framework;
using System.Collections.Generic;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    /// <summary>
    /// Base class (static) for all 3D mathematics for Welsario MultiVox projects
    /// </summary>
    public static class Shape3DMath
    {
        /// <summary>
        /// A location on a polyline: the index of a segment plus a fraction along it, from 0 at its
        /// start vertex to 1 at its end vertex.
        /// </summary>
        private struct PointOnShape
        {
            public int Segment;
            public double Position;

            public PointOnShape(int segment, double position)
            {
                Segment = segment;
                Position = position;
            }
            /// <summary>
            /// A single continuous parameter that orders locations along the polyline, e.g. segment
            /// 2 at 0.25 gives 2.25.
            /// </summary>
            public double ShapePosition { get { return Segment + Position; } }
        }

        /// <summary>
        /// Returns null when points and models differ in count, and it needs at least one point,
        /// because vectors[0] is read whenever no neighbour is found.
        /// </summary>
        public static Vector3[] FitShapeUsingModelPoints(Vector3[] shape, Vector3[] points, Vector3[] models)
        {
            if (points.Length != models.Length)
                return null;

            PointOnShape[] pointpos = new PointOnShape[points.Length];
            Vector3[] vectors = new Vector3[points.Length];
            for (int i = 0; i < points.Length; ++i)
            {
                // The correction for each point is the offset from its projection on the shape to
                // its model, and pointpos records where that projection falls.
                vectors[i] = models[i] - Shape3DMath.ProjectPointOnShape(points[i], shape, out pointpos[i]);
            }

            // A shape of n vertices has n−1 segments, and DistanceBetweenPositions indexes into
            // these lengths.
            double[] segmentLengths = new double[shape.Length - 1];
            for (int i = 0; i < shape.Length - 1; ++i)
            {
                segmentLengths[i] = (shape[i + 1] - shape[i]).Length;
            }

            Vector3[] result = new Vector3[shape.Length];
            for (int i = 0; i < result.Length; ++i)
            {
                // The nearest projection strictly before vertex i; −1 (none) is clamped to index
                // 0, just as "none after" (points.Length) is clamped to the last index.
                int fp = ShapeFloorPoint(pointpos, i);
                if (fp < 0)
                    fp = 0;

                int cp = ShapeCeilPoint(pointpos, i);
                if (cp >= points.Length)
                    cp = points.Length - 1;

                Vector3 vc = vectors[fp];
                Vector3 vf = vectors[cp];

                // Vertex i as PointOnShape(i, 0); for the last vertex this segment index is out of
                // range and is clamped inside DistanceBetweenPositions.
                double pc = DistanceBetweenPositions(segmentLengths, pointpos[fp], new PointOnShape(i, 0));
                double pf = DistanceBetweenPositions(segmentLengths, pointpos[cp], new PointOnShape(i, 0));
                pc *= pc;
                pf *= pf;

                // Each side's vector is weighted by the other side's squared arc distance, so the
                // nearer one dominates; e.g. pc=1, pf=9 gives (9·vc + vf)/10. If both distances
                // are zero, the two vectors are averaged.
                result[i] = shape[i] + ((pc + pf == 0) ? (vc + vf) / 2.0 : (vc * pf + vf * pc) / (pc + pf));
            }

            return result;
        }

        /// <summary>
        /// Needs at least two vertices; the vector is not normalized and points from the first
        /// vertex toward the second.
        /// </summary>
        public static Vector3 FirstTangent(this Vector3[] shape)
        {
            return shape[1] - shape[0];
        }

        public static Vector3 LastTangent(this Vector3[] shape)
        {
            // Points from the last vertex back toward the second-to-last, i.e. into the shape,
            // like FirstTangent at the other end.
            return shape[shape.Length - 2] - shape[shape.Length - 1];
        }

        /// <summary>
        /// Returns a new array that moves vertex i1 exactly to p1 and vertex i2 exactly to p2,
        /// blending the two offsets along arc length for the other vertices. If the original i1–i2
        /// chord is zero, the result is a two-element array {p1, p2}.
        /// </summary>
        public static Vector3[] FitShapePointsToNewPositions(Vector3[] shape, int i1, int i2, Vector3 p1, Vector3 p2, bool smooth)
        {
            Vector3[] tmp = shape.ToArray();

            double oldLength = (shape[i2] - shape[i1]).Length;
            if (oldLength == 0)
                return (new Vector3[] { p1, p2 });

            double newLength = (p1 - p2).Length;
            // The whole copy is first scaled about the origin so that the i1–i2 chord length
            // matches |p1 − p2|; only then are the offsets measured.
            double scale = newLength / oldLength;
            for (int i = 0; i < tmp.Length; ++i)
            {
                tmp[i].Multiply(scale);
            }

            Vector3 vector1 = p1 - tmp[i1];
            Vector3 vector2 = p2 - tmp[i2];

            // Cumulative arc length from vertex 0, measured on the scaled copy.
            double[] lengths = new double[tmp.Length];
            lengths[0] = 0;
            for (int i = 1; i < tmp.Length; ++i)
            {
                lengths[i] = lengths[i - 1] + (tmp[i] - tmp[i - 1]).Length;
            }

            double lengthNew = lengths[lengths.Length - 1];
            double lengthOld1 = lengths[i1];
            double lengthOld2 = lengths[i2];

            Vector3[] result = new Vector3[tmp.Length];
            for (int i = 0; i < result.Length; ++i)
            {
                // Signed arc distances from i1 and to i2; at i1 the first is 0, so the result is
                // tmp[i1] + vector1 = p1, and at i2 it gives p2. Vertices outside the range
                // extrapolate, and i1 > i2 also works because both signs flip.
                double p1len = lengths[i] - lengthOld1;
                double p2len = lengthOld2 - lengths[i];

                if (smooth)
                {
                    // Squaring while keeping the sign makes the blend quadratic; with arc
                    // positions 0, 1, 3 and i = 1, the weights 2:1 become 4:1.
                    p1len = p1len * p1len * Math.Sign(p1len);
                    p2len = p2len * p2len * Math.Sign(p2len);
                }

                result[i] = tmp[i] + ((lengthNew == 0) ? (vector1 + vector2) / 2.0 : (vector1 * p2len + vector2 * p1len) / (p1len + p2len));
            }

            return result;
        }

        /// <summary>
        /// Moves the first vertex to p1 and the last to p2; the three-argument overload below uses
        /// the quadratic blend.
        /// </summary>
        public static Vector3[] FitShapeToNewEnds(Vector3[] shape, Vector3 p1, Vector3 p2, bool smooth)
        {
            return FitShapePointsToNewPositions(shape, 0, shape.Length - 1, p1, p2, smooth);
        }

        public static Vector3[] FitShapeToNewEnds(Vector3[] shape, Vector3 p1, Vector3 p2)
        {
            return FitShapeToNewEnds(shape, p1, p2, true);
        }

        /// <summary>
        /// Builds one copy of the shape driven by the start tangent and one driven by the end
        /// tangent, then cross-fades them. Returns {p1, p2} for fewer than three vertices or when
        /// the chord or an end segment has zero length.
        /// </summary>
        public static Vector3[] FitShapeToNewEndsUsingTangents(Vector3[] shape, Vector3 p1, Vector3 t1, Vector3 p2, Vector3 t2)
        {
            if (shape.Length < 3)
                return (new Vector3[] { p1, p2 });

            double vessel = (shape[0] - shape.Last()).Length;
            double tAFirst = (shape[0] - shape[1]).Length;
            double tALast = (shape[shape.Length - 1] - shape[shape.Length - 2]).Length;

            if (vessel == 0 || tAFirst == 0 || tALast == 0)
                return (new Vector3[] { p1, p2 });

            // Ratios of each tangent's length to the end segment it replaces, used below to scale
            // each copy's chord relative to the original chord.
            tAFirst = t1.Length / tAFirst;
            tALast = t2.Length / tALast;

            // Maps vertex 0 to p1 and vertex 1 to p1 + t1 with a linear blend, so the whole shape
            // follows the start tangent's direction.
            Vector3[] s1 = FitShapePointsToNewPositions(shape, 0, 1, p1, p1 + t1, false);
            double s1Length = (s1.Last() - s1[0]).Length;
            // Rescales about the origin so the chord becomes vessel·tAFirst; the shift that
            // follows puts the first vertex back on p1. A zero chord collapses the copy to the
            // origin first.
            ShapePerPointMultiplyOnDouble(s1, (s1Length == 0) ? 0 : (vessel * tAFirst / s1Length));
            Vector3 s1Bias = p1 - s1[0];
            for (int i = 0; i < s1.Length; ++i)
                s1[i].Add(s1Bias);

            // The end copy maps the last vertex to p2 and the second-to-last to p2 + t2, so t2 is
            // expected to point into the shape, as LastTangent does, and this copy is anchored at
            // its last vertex.
            Vector3[] s2 = FitShapePointsToNewPositions(shape, shape.Length - 1, shape.Length - 2, p2, p2 + t2, false);
            double s2Length = (s2.Last() - s2[0]).Length;
            ShapePerPointMultiplyOnDouble(s2, (s2Length == 0) ? 0 : (vessel * tALast / s2Length));
            Vector3 s2Bias = p2 - s2.Last();
            for (int i = 0; i < s2.Length; ++i)
                s2[i].Add(s2Bias);

            // Weights (last−i)² and i² make vertex 0 pure s1 (at p1) and the last vertex pure s2
            // (at p2); with 5 vertices, i=1 gives 0.9·s1 + 0.1·s2 and i=2 an even mix. last ≥ 2,
            // so the sum is never zero.
            int last = s1.Length - 1;
            for (int i = 0; i < s1.Length; ++i)
            {
                double p1len = (last - i) * (last - i);
                double p2len = i * i;
                s1[i] = (s1[i] * p1len + s2[i] * p2len) / (p1len + p2len);
            }

            return s1;
        }

        /// <summary>
        /// Sum of segment lengths; 0 for an empty or single-point path.
        /// </summary>
        public static double PathLength(Vector3[] path)
        {
            double d = 0;
            for (int i = 0; i < path.Length - 1; ++i)
            {
                d += (path[i + 1] - path[i]).Length;
            }
            return d;
        }

        /// <summary>
        /// Adds shape2 to shape1 element by element through Add on each element of shape1; when the
        /// lengths differ, nothing happens and nothing is reported.
        /// </summary>
        public static void ShapeToShapePerPointAdd(this Vector3[] shape1, Vector3[] shape2)
        {
            if (shape1.Length != shape2.Length)
                return;
            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Add(shape2[i]);
            }
        }
        
        public static void ShapePerPointDivideOnDouble(this Vector3[] shape1, double a)
        {
            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Divide(a);
            }
        }

        public static void ShapePerPointMultiplyOnDouble(this Vector3[] shape1, double a)
        {
            for (int i = 0; i < shape1.Length; ++i)
            {
                shape1[i].Multiply(a);
            }
        }
        
        /// <summary>
        /// Like FitShapeUsingModelPoints, but every vertex takes a weighted mean of all
        /// corrections, with weights 1/d² on the straight-line distance from the vertex to each
        /// original point.
        /// </summary>
        public static Vector3[] SmoothFitShapeUsingModelPoints(Vector3[] shape, Vector3[] points, Vector3[] models)
        {
            if (points.Length != models.Length)
                return null;

            Vector3[] vectors = new Vector3[points.Length];

            for (int i = 0; i < points.Length; ++i)
            {
                vectors[i] = models[i] - Shape3DMath.ProjectPointOnShape(points[i], shape);
            }

            // Reused for each vertex: squared distances first, then turned into weights in place.
            double[] distances = new double[points.Length];
            Vector3[] result = new Vector3[shape.Length];

            for (int i = 0; i < result.Length; ++i)
            {
                bool flag = true;
                double Sum = 0;
                for (int j = 0; j < points.Length; ++j)
                {
                    distances[j] = (shape[i] - points[j]).LengthSquare;
                    if (distances[j] == 0)
                        flag = false;
                }

                if (flag)
                    for (int j = 0; j < points.Length; ++j)
                    {
                        distances[j] = 1 / distances[j];
                        Sum += distances[j];
                    }
                else
                    for (int j = 0; j < points.Length; ++j)
                    {
                        // A vertex that coincides with one or more points takes only those
                        // corrections, averaged, because 1/0 cannot be used.
                        distances[j] = (distances[j] == 0) ? 1 : 0;
                        Sum += distances[j];
                    }
                
                // Only reachable with no points, in which case the vertex is left unchanged.
                if (Sum == 0)
                {
                    result[i] = shape[i];
                    continue;
                }

                result[i] = new Vector3(0, 0, 0);
                // E.g. squared distances 1 and 4 give weights 1 and 0.25, i.e. 80% and 20% of the
                // two corrections.
                for (int j = 0; j < points.Length; ++j)
                    result[i] += distances[j] * vectors[j];

                result[i] = shape[i] + result[i] / Sum;
            }

            return result;
        }

        public static Vector3 FindNearestPoint(Vector3 point, Vector3[] points, out int index, out double distance) 
        {
            // Compares squared distances and takes the square root only for the winner; on a tie
            // the later element is kept, and an empty array makes Aggregate throw.
            var n = points.Select((q, i) => new { Value = q, Index = i, Distance = (q - point).LengthSquare })
                .Aggregate((p1, p2) => p1.Distance < p2.Distance ? p1 : p2);
            index = n.Index;
            distance = Math.Sqrt(n.Distance);
            return n.Value;
        }

        public static Vector3 ProjectPointOnShape(Vector3 point, Vector3[] shape, out int segmentIndex, out double position)
        {
            PointOnShape pos = new PointOnShape();
            Vector3 v0 = ProjectPointOnShape(point, shape, out pos);
            segmentIndex = pos.Segment;
            position = pos.Position;
            return v0;
        }

        /// <summary>
        /// Also returns the endpoints of the winning segment, which needs at least two vertices.
        /// </summary>
        public static Vector3 ProjectPointOnShape(Vector3 point, Vector3[] shape, out Vector3 p1, out Vector3 p2)
        {
            PointOnShape pos = new PointOnShape();
            Vector3 v0 = ProjectPointOnShape(point, shape, out pos);
            p1 = shape[pos.Segment];
            p2 = shape[pos.Segment + 1];
            return v0;
        }

        public static Vector3 ProjectPointOnShape(Vector3 point, Vector3[] shape)
        {
            PointOnShape pos = new PointOnShape(0, 0);
            return ProjectPointOnShape(point, shape, out pos);
        }

        /// <summary>
        /// Nearest point over all segments, starting from the first. An empty shape returns the
        /// input point at (0, 0), and a single vertex returns that vertex. Strict comparisons keep
        /// the earliest segment on ties, so a shared vertex is reported as the end (position 1) of
        /// the earlier segment.
        /// </summary>
        private static Vector3 ProjectPointOnShape(Vector3 point, Vector3[] shape, out PointOnShape position)
        {
            position.Segment = 0;
            position.Position = 0;

            if (shape.Length < 1)
                return point;

            double distance = double.MaxValue;
            Vector3 projection = shape[0];

            int last = shape.Length - 1;
            for (int i = 0; i < last; ++i)
            {
                Vector3 lineDirection = shape[i + 1] - shape[i];
                double lineDirLength = lineDirection.LengthSquare;
                
                // A zero-length segment is treated as a single vertex.
                if (lineDirLength == 0)
                {
                    double d = (point - shape[i]).LengthSquare;
                    if (d < distance)
                    {
                        distance = d;
                        projection = shape[i];
                        position.Segment = i;
                        position.Position = 0;
                    }
                }
                else
                {
                    // t is the projection scaled by |dir|, so it is compared with |dir|² rather
                    // than 1; e.g. segment (0,0,0)–(2,0,0) and point (1,1,0) give t=2 and factor
                    // 0.5.
                    double t = Vector3.DotProduct(shape[i + 1] - shape[i], point - shape[i]);

					if (t > lineDirLength) 
                    {
                        double d = (point - shape[i + 1]).LengthSquare;
                        if (d < distance)
                        {
                            distance = d;
                            projection = shape[i + 1];
                            position.Segment = i;
                            position.Position = 1;
                        }
                    }
                    else if (t < 0)
                    {
                        double d = (point - shape[i]).LengthSquare;
                        if (d < distance)
                        {
                            distance = d;
                            projection = shape[i];
                            position.Segment = i;
                            position.Position = 0;
                        }
                    }
                    else
                    {
                        double factor = t / lineDirLength;
                        Vector3 proj = shape[i] + lineDirection * factor;
                        double d = (point - proj).LengthSquare;
                        if (d < distance)
                        {
                            distance = d;
                            projection = proj;
                            position.Segment = i;
                            position.Position = factor;
                        }
                    }
                }
            }

            return projection;
        }

        /// <summary>
        /// Projects onto the infinite line through destpoint along linedirection, so the result can
        /// lie on either side of destpoint; a zero direction returns destpoint.
        /// </summary>
        public static Vector3 ProjectPointOnLine(Vector3 point, Vector3 destpoint, Vector3 linedirection)
        {
            double lie = linedirection.LengthSquare;
            if (lie == 0)
                return destpoint;
            double t = Vector3.DotProduct(point - destpoint, linedirection);
            return destpoint + linedirection * (t / lie);
        }

        public static Vector3 ProjectPointOnSegment(Vector3 point, Vector3 v1, Vector3 v2)
        {
            Vector3 lineDirection = v2 - v1;
            double lineDirLength = lineDirection.LengthSquare;

            if (lineDirLength == 0) 
                return v1;
            
            double t = Vector3.DotProduct(point - v1, lineDirection);

            // Clamping t to [0, |dir|²] keeps the result on the segment, at v1 or v2 when the foot
            // falls outside it.
            if (t < 0)
                t = 0;
            if (t > lineDirLength)
                t = lineDirLength;

            double factor = t / lineDirLength;
            return v1 + lineDirection * factor;
        }

        public static Vector3 ProjectPointOnSegment(Vector3 point, Vector3 v1, Vector3 v2, out double position)
        {
            Vector3 lineDirection = v2 - v1;
            double lineDirLength = lineDirection.LengthSquare;

            // position is 0 for a degenerate segment and otherwise the clamped fraction in [0, 1].
            position = 0;
            if (lineDirLength == 0)
                return v1;

            double t = Vector3.DotProduct(point - v1, lineDirection);

            if (t < 0)
                t = 0;
            if (t > lineDirLength)
                t = lineDirLength;

            double factor = t / lineDirLength;
            position = factor;
            return v1 + lineDirection * factor;
        }

        /// <summary>
        /// Resamples the shape itself to newdimension points evenly spaced by arc length, keeping
        /// both end vertices.
        /// </summary>
        public static Vector3[] Reshape3D(this Vector3[] shape, int newdimension)
        {
            return ReshapeParameter3D(shape, shape, newdimension, false);
        }

        public static Vector3[] Reshape3D(this Vector3[] shape, int newdimension, bool smooth)
        {
            return ReshapeParameter3D(shape, shape, newdimension, smooth);
        }
        
        public static Vector3[] Reshape3D(this Vector3[] shape, int newdimension, bool smooth, bool closed)
        {
            return ReshapeParameter3D(shape, shape, newdimension, smooth, closed);
        }

        public static Vector3[] ReshapeParameter3D(this Vector3[] shape, Vector3[] parameter, int newdimension)
        {
            return ReshapeParameter3D(shape, parameter, newdimension, false);
        }

        public static Vector3[] ReshapeParameter3D(this Vector3[] shape, Vector3[] parameter, int newdimension, bool smooth)
        {
            return ReshapeParameter3D(shape, parameter, newdimension, smooth, false);
        }
        
        /// <summary>
        /// Targets are evenly spaced fractions i/(n−1) of total arc length; n &lt; 2 ends in a null
        /// return from the overload below.
        /// </summary>
        public static Vector3[] ReshapeParameter3D(this Vector3[] shape, Vector3[] parameter, int newdimension, bool smooth, bool closed)
        {
            double[] distribution = new double[newdimension];
            for (int i = 0; i < newdimension; ++i)
                distribution[i] = (double)i / (newdimension - 1);
            return ReshapeParameter3D (shape, parameter, distribution, smooth, closed);
        }

        /// <summary>
        /// Arc length comes from shape, while the values come from parameter at the matching
        /// vertices, so any per-vertex data can be resampled along shape's length. distribution
        /// holds fractions of total length and is expected to lie within [0, 1]; only the interior
        /// entries are used, because the ends are fixed.
        /// </summary>
        public static Vector3[] ReshapeParameter3D(this Vector3[] shape, Vector3[] parameter, double[] distribution, bool smooth, bool closed)
        {
            int newdimension = distribution.Length;

            if (shape == null || parameter == null || newdimension == 0)
                return null;

            if (newdimension < 2)
                return null;

            int dimension = shape.Length;

            if (dimension != parameter.Length)
                throw new ArgumentException ("shape.Length != parameter.Length || shape.Length < 3");

            if (dimension < 3)
                smooth = false;

            int last = dimension - 1;
            int prelast = dimension - 2;

            Vector3[] result = new Vector3[newdimension];
            double[] lengths = new double[dimension];
            lengths[0] = 0.0;

            for (int i = 1; i < dimension; ++i)
            {
                lengths[i] = lengths[i - 1] + (shape[i] - shape[i - 1]).Length;
            }

            double len = lengths[dimension - 1];

            // For a closed shape, the neighbours beyond the ends wrap one step inside the other
            // end (last−1 and 1), which treats the first and last vertices as the same point. Open
            // shapes repeat the end vertex.
            int p_start = closed ? last - 1 : 0;
            int p_end = closed ? 1 : last;

            for (int i = 1; i < newdimension - 1; ++i)
            {
                double l = len * distribution[i];
                int j = 0;
                // First segment whose end reaches l; e.g. cumulative lengths 0, 1, 3 and l = 2
                // give j = 1 and p = 0.5.
                for (; j < dimension - 1; ++j)
                {
                    if (lengths[j + 1] >= l)
                        break;
                }

                double d = lengths[j + 1] - lengths[j];

                double p = d == 0 ? 0 : (l - lengths[j]) / d;

                if (smooth)
                {
                    Vector3 s0 = j <= 0 ? parameter[p_start] : parameter[j - 1];
                    Vector3 s1 = parameter[j];
                    Vector3 s2 = parameter[j + 1];
                    Vector3 s3 = j >= prelast ? parameter[p_end] : parameter[j + 2];

                    double p2 = p * p;
                    double p3 = p2 * p;

                    // Catmull-Rom weights: at p=0 they give s1, and at p=1 they give s2, so the
                    // curve passes through the vertices.
                    result[i] = ((-p3 + 2 * p2 - p) * s0 + (3 * p3 - 5 * p2 + 2) * s1 + (-3 * p3 + 4 * p2 + p) * s2 + (p3 - p2) * s3) * 0.5;
                }
                else
                {
                    result[i] = parameter[j] + (parameter[j + 1] - parameter[j]) * p;
                }
            }

            result[0] = parameter[0];
            result[newdimension - 1] = parameter.Last();

            return result;
        }

        /// <summary>
        /// Returns a reversed copy and leaves the input untouched.
        /// </summary>
        public static Vector3[] Reverse(this Vector3[] shape)
        {
            Vector3[] result = new Vector3[shape.Length];
            for (int i = 0; i < shape.Length; ++i)
            {
                result[i] = shape[shape.Length - i - 1];
            }
            return result;
        }

        /// <summary>
        /// Arc length between two locations, in either order; a segment index past the last segment
        /// is clamped to the end of the last segment. E.g. lengths [2, 3, 4] from (0, 0.5) to (2,
        /// 0.25) give 1 + 1 + 3 = 5.
        /// </summary>
        private static double DistanceBetweenPositions(double[] lengths, PointOnShape point1, PointOnShape point2)
        {
            PointOnShape p1 = point1;
            PointOnShape p2 = point2;

            if (p1.ShapePosition > p2.ShapePosition)
            {
                p1 = point2;
                p2 = point1;
            }

            if (p1.Segment >= lengths.Length)
                p1 = new PointOnShape(lengths.Length - 1, 1);

            if (p2.Segment >= lengths.Length)
                p2 = new PointOnShape(lengths.Length - 1, 1);

            if (p1.Segment == p2.Segment)
                return lengths[p1.Segment] * (p2.Position - p1.Position);
            else
            {

                double result = lengths[p1.Segment] * (1 - p1.Position) + lengths[p2.Segment] * (p2.Position);
                for (int i = p1.Segment + 1; i < p2.Segment; ++i)
                {
                    result = result + lengths[i];
                }
                return result;
            }
        }

        /// <summary>
        /// Index of the location with the largest ShapePosition strictly below value, or −1 if
        /// there is none. A location exactly at value is excluded here and in ShapeCeilPoint.
        /// </summary>
        private static int ShapeFloorPoint(PointOnShape[] points, double value)
        {
            int d = -1;
            double l = double.MaxValue;
            for (int i = 0; i < points.Length; ++i)
            {
                double s = value - points[i].ShapePosition;
                if (s > 0)
                {
                    if (s < l)
                    {
                        l = s;
                        d = i;
                    }
                }
            }
            return d;
        }

        public static double ShapeLength(this IEnumerable<Vector3> shape)
        {
            // Sums (prev − cur).Length over the consecutive pairs supplied by SelectWithPrevious.
            return shape.SelectWithPrevious((prev, cur) => (prev - cur).Length).Sum();
        }

        public static double ShapeLength(this Vector3[] shape)
        {
            return ShapeLength((IEnumerable<Vector3>) shape);
        }
       
        /// <summary>
        /// Index of the location with the smallest ShapePosition strictly above value, or
        /// points.Length if there is none.
        /// </summary>
        private static int ShapeCeilPoint(PointOnShape[] points, double value)
        {
            int d = points.Length;
            double l = double.MaxValue;
            for (int i = 0; i < points.Length; ++i)
            {
                double s = points[i].ShapePosition - value;
                if (s > 0)
                {
                    if (s < l)
                    {
                        l = s;
                        d = i;
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Transposes a jagged array; the row count is taken from array[0], so it needs a non-empty
        /// outer array and rows at least that long. E.g. 3 frames of 5 points become 5 arrays of 3.
        /// </summary>
        public static Vector3[][] ReplaceArrays(this Vector3[][] array)
        {
            int count = array.Length;
            int len = array[0].Length;

            Vector3[][] transposed = new Vector3[len][];
            for (int j = 0; j < len; ++j)
            {
                transposed[j] = new Vector3[count];
                for (int i = 0; i < count; ++i)
                {
                    transposed[j][i] = array[i][j];
                }
            }

            return transposed;
        }

        /// <summary>
        /// Turns frames into per-point trajectories, resamples each trajectory to newFramesNum
        /// points by spatial arc length (not by frame spacing), and transposes back into
        /// newFramesNum frames.
        /// </summary>
        public static Vector3[][] TimeReshape(this Vector3[][] shapes, int newFramesNum)
        {
            Vector3[][] shapes2 = shapes.ReplaceArrays();

            int count = shapes2.Length;
            for (int i = 0; i < count; ++i)
            {
                shapes2[i] = shapes2[i].Reshape3D(newFramesNum);
            }

            return shapes2.ReplaceArrays();
        }
    }
}
