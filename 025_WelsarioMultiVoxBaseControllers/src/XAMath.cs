/*
 * Builds a backward warp map between paired triangles: for each pixel covered by a destination
 * triangle, it writes into two float images the x and y of the matching point in the source
 * triangle. The constructor caches, per triangle index, the affine elements that carry destination
 * points into the source triangle. FillMap scans each destination triangle row by row, and FillRow
 * evaluates those elements along each span. Triangles are filled in input order, so where they
 * overlap the later one's values remain.
 */
using System.Collections.Generic;
using System.Drawing;
using Welsario.Framework;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers
{
    public class XAMath
    {
        /// <summary>
        /// Keyed by triangle index; FillRow reads each array as x' = x*m[0] + y*m[2] + m[4] and y'
        /// = x*m[1] + y*m[3] + m[5].
        /// </summary>
        Dictionary<int, float[]> transitionCache = new Dictionary<int, float[]>();
        List<Triangle> newTriangles = new List<Triangle>();

        /// <summary>
        /// Value1 of each tuple is the source triangle and Value2 the destination; only the first
        /// three points of each array are read.
        /// </summary>
        public XAMath(Tuple<PointF[], PointF[]>[] triangles)
        {
            int index = 0;
            foreach (var pair in triangles)
            {
                var oldTriangle = new Triangle { P1 = pair.Value1[0], P2 = pair.Value1[1], P3 = pair.Value1[2], Index = index };
                var newTriangle = new Triangle { P1 = pair.Value2[0], P2 = pair.Value2[1], P3 = pair.Value2[2], Index = index };
                newTriangles.Add(newTriangle);
                // The argument order gives the destination-to-source mapping that the backward
                // lookup in FillMap needs.
                transitionCache[newTriangle.Index] = TransitionMatrix(newTriangle, oldTriangle).Elements;
                index++;
            }
            foreach (var triangle in newTriangles)
                triangle.Cache();
        }

        /// <summary>
        /// Maps a tr1 point to its coordinates along tr1's edges, then places those coordinates on
        /// tr2. Example: tr1 (0,0),(2,0),(0,2) and tr2 (10,10),(11,10),(10,11) send (1,1) to
        /// (10.5,10.5).
        /// </summary>
        static Matrix2D TransitionMatrix(Triangle tr1, Triangle tr2)
        {
            var result = GetMatrix(tr1);
            var inverse = GetMatrix(tr2);
            // GetMatrix already returns an inverse, so inverting again restores the unit-to-tr2
            // mapping.
            inverse.Invert();
            result.Multiply(inverse, Order.Append);
            return result;
        }

        void swap(ref int a, ref int b)
        {
            int tmp = a;
            a = b;
            b = tmp;
        }

        void swap(ref float a, ref float b)
        {
            float tmp = a;
            a = b;
            b = tmp;
        }

        public unsafe void FillMap(ImageBuffer xMap, ImageBuffer yMap)
        {
            // Both maps are addressed as float rows with their own pitch, so size and format must
            // match.
            if (xMap.Size != yMap.Size) throw new System.ArgumentException("Size must be equal");
            if (xMap.Format != yMap.Format) throw new System.ArgumentException("Format must be equal");
            if (xMap.Format != PixelFormat.YF) throw new System.ArgumentException("Format must be YF");

            int width = yMap.Width;
            int height = yMap.Height;
            int xPitch = xMap.Pitch;
            int yPitch = yMap.Pitch;
            byte* xData = (byte*)xMap.Pointer.ToPointer();
            byte* yData = (byte*)yMap.Pointer.ToPointer();

            foreach (var tr in newTriangles)
            {
                float[] m = transitionCache[tr.Index];

                // Vertices are truncated to whole pixels, and each span is clipped to the image
                // while scanning, so triangles partly outside the frame are drawn only over their
                // visible part.
                int y1 = (int)tr.P1Y;
                int x1 = (int)tr.P1X;
                int y2 = (int)tr.P2Y;
                int x2 = (int)tr.P2X;
                int y3 = (int)tr.P3Y;
                int x3 = (int)tr.P3X;

                // These compare-and-swaps sort the vertices so y1 <= y2 <= y3, carrying each x
                // with its y.
                if (y2 < y1)
                {
                    swap(ref y1, ref y2);
                    swap(ref x1, ref x2);
                }
                if (y3 < y1)
                {
                    swap(ref y1, ref y3);
                    swap(ref x1, ref x3);
                }
                if (y2 > y3)
                {
                    swap(ref y2, ref y3);
                    swap(ref x2, ref x3);
                }

                float longSlope = y3 != y1 ? (float)(x3 - x1) / (y3 - y1) : 0f;
                float upperSlope = y2 != y1 ? (float)(x2 - x1) / (y2 - y1) : 0f;
                float lowerSlope = y3 != y1 ? (float)(x3 - x2) / (y3 - y2) : 0f;

                float left = x1;
                float right = x1;
                if (y1 == y2)
                {
                    if (x1 < x2) right = x2;
                    else left = x2;
                }

                // In the upper half the smaller slope drives the left edge. Example:
                // (0,0),(10,5),(0,10) gives long slope 0 and upper slope 2, so left stays at 0 and
                // right reaches 10 at row 5.
                float leftSlope = longSlope;
                float rightSlope = upperSlope;
                if (leftSlope > rightSlope) swap(ref leftSlope, ref rightSlope);

                // Offsets may start at a negative row; they are dereferenced only for rows inside
                // 0..height-1.
                int xOffset = y1 * xPitch;
                int yOffset = y1 * yPitch;
                for (int y = y1; y < y2; y++)
                {
                    if (y >= 0 && y < height)
                        FillRow((float*)(xData + xOffset), (float*)(yData + yOffset), y, System.Math.Max(left, 0f), System.Math.Min(right, width - 1), m);
                    left += leftSlope;
                    right += rightSlope;
                    xOffset += xPitch;
                    yOffset += yPitch;
                }

                // The edges converge in the lower half, so the larger slope moves the left edge.
                // In the example, slope 0 keeps left at 0 while slope -2 brings right from 10 to 0
                // at row 10.
                if (longSlope < lowerSlope) swap(ref longSlope, ref lowerSlope);
                for (int y = y2; y <= y3; y++)
                {
                    if (y >= 0 && y < height)
                        FillRow((float*)(xData + xOffset), (float*)(yData + yOffset), y, System.Math.Max(left, 0f), System.Math.Min(right, width - 1), m);
                    left += longSlope;
                    right += lowerSlope;
                    xOffset += xPitch;
                    yOffset += yPitch;
                }
            }
        }

        /// <summary>
        /// After one full evaluation at the span start, each step in x adds exactly m[0] and m[1];
        /// both span ends are inclusive.
        /// </summary>
        static unsafe void FillRow(float* xRow, float* yRow, int y, float left, float right, float[] m)
        {
            int start = (int)left;
            int end = (int)right;
            float mappedX = start * m[0] + y * m[2] + m[4];
            float mappedY = start * m[1] + y * m[3] + m[5];
            for (int x = start; x <= end; x++)
            {
                xRow[x] = mappedX;
                yRow[x] = mappedY;
                mappedX += m[0];
                mappedY += m[1];
            }
        }

        /// <summary>
        /// Before inversion the matrix sends (0,0), (1,0) and (0,1) to P1, P2 and P3; the returned
        /// inverse maps triangle points to those unit coordinates.
        /// </summary>
        static Matrix2D GetMatrix(Triangle tr)
        {
            var matrix = new Matrix2D(tr.P2X - tr.P1X, tr.P2Y - tr.P1Y, tr.P3X - tr.P1X, tr.P3Y - tr.P1Y, tr.P1X, tr.P1Y);
            matrix.Invert();
            return matrix;
        }

        /// <summary>
        /// Cache must run after all three points are set, since ContainsPoint and PointInBounds use
        /// only the values it computes.
        /// </summary>
        class Triangle
        {
            public float minX;
            public float maxX;
            public float minY;
            public float maxY;
            public float P1X;
            public float P1Y;
            public float P2X;
            public float P2Y;
            public float P3X;
            public float P3Y;
            float minusP2YP1Y;
            float minusP1XP2X;
            float minusP3YP2Y;
            float minusP2XP3X;
            float minusP1YP3Y;
            float minusP3XP1X;
            float P1YP2XminusP1XP2Y;
            float P2YP3XminusP2XP3Y;
            float P3YP1XminusP3XP1Y;
            public int Index;

            public PointF P1 { set { P1X = value.X; P1Y = value.Y; } }
            public PointF P2 { set { P2X = value.X; P2Y = value.Y; } }
            public PointF P3 { set { P3X = value.X; P3Y = value.Y; } }

            public void Cache()
            {
                minX = System.Math.Min(System.Math.Min(P1X, P2X), P3X);
                minY = System.Math.Min(System.Math.Min(P1Y, P2Y), P3Y);
                maxX = System.Math.Max(System.Math.Max(P1X, P2X), P3X);
                maxY = System.Math.Max(System.Math.Max(P1Y, P2Y), P3Y);
                minusP2YP1Y = P2Y - P1Y;
                minusP1XP2X = P1X - P2X;
                minusP3YP2Y = P3Y - P2Y;
                minusP2XP3X = P2X - P3X;
                minusP1YP3Y = P1Y - P3Y;
                minusP3XP1X = P3X - P1X;
                P1YP2XminusP1XP2Y = P1Y * P2X - P1X * P2Y;
                P2YP3XminusP2XP3Y = P2Y * P3X - P2X * P3Y;
                P3YP1XminusP3XP1Y = P3Y * P1X - P3X * P1Y;
            }

            /// <summary>
            /// Each sign tells which side of edge P1→P2, P2→P3 or P3→P1 the point is on; the point
            /// is inside when all nonzero signs agree, so edges and vertices count for either
            /// winding. Example: (0,0),(1,0),(0,1) with (0.25,0.25) gives -1 three times.
            /// </summary>
            internal bool ContainsPoint(float px, float py)
            {
                int s1 = System.Math.Sign(px * minusP2YP1Y + py * minusP1XP2X + P1YP2XminusP1XP2Y);
                int s2 = System.Math.Sign(px * minusP3YP2Y + py * minusP2XP3X + P2YP3XminusP2XP3Y);
                int s3 = System.Math.Sign(px * minusP1YP3Y + py * minusP3XP1X + P3YP1XminusP3XP1Y);
                if (s1 == s2 && s2 == s3) return true;
                if (s1 == s2 && s3 == 0) return true;
                if (s1 == s3 && s2 == 0) return true;
                if (s2 == s3 && s1 == 0) return true;
                if (s1 == 0 && s2 == 0) return true;
                if (s2 == 0 && s3 == 0) return true;
                if (s3 == 0 && s1 == 0) return true;
                return false;
            }

            internal bool PointInBounds(float px, float py)
            {
                if (px < minX || px > maxX) return false;
                if (py < minY || py > maxY) return false;
                return true;
            }
        }
    }
}
