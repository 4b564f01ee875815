/*
 * Provides affine transforms of the plane and of space in the row-vector convention: a point is
 * multiplied from the left, so the translation sits in the last row and p·(a*b) applies a first,
 * then b. Matrix3x3 computes its determinant and inverse by cofactors. Matrix4x4 reaches its cells
 * through a private row/column index and copies them into a 4×4 array for elimination with partial
 * pivoting. Point transforms divide by w when it is not 1. Vector transforms drop the translation
 * row.
 */
using System;
using System.Linq;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    /// <summary>
    /// Affine transform of the plane for row vectors: (x, y, 1)·M, the translation in row 3.
    /// </summary>
    [Serializable]
    public struct Matrix3x3
    {
        public double M11, M12, M13;
        public double M21, M22, M23;
        public double M31, M32, M33;

        public Matrix3x3(double m11, double m12, double m13, double m21, double m22, double m23, double m31, double m32, double m33)
        {
            M11 = m11; M12 = m12; M13 = m13;
            M21 = m21; M22 = m22; M23 = m23;
            M31 = m31; M32 = m32; M33 = m33;
        }

        /// <summary>Linear part in rows 1 and 2, translation (dx, dy) in row 3.</summary>
        public Matrix3x3(double m11, double m12, double m21, double m22, double dx, double dy)
            : this(m11, m12, 0, m21, m22, 0, dx, dy, 1)
        {
        }

        public double Determinant
        {
            get
            {
                // This is the cofactor expansion along the first row.
                return M11 * (M22 * M33 - M23 * M32) - M12 * (M21 * M33 - M23 * M31) + M13 * (M21 * M32 - M22 * M31);
            }
        }

        /// <summary>
        /// The six-argument constructor supplies M13 = M23 = 0 and M33 = 1.
        /// </summary>
        public static Matrix3x3 Identity { get { return new Matrix3x3(1, 0, 0, 1, 0, 0); } }

        public static Matrix3x3 Rotate(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // With row vectors, (x, y) times rows (c, s) and (-s, c) gives (x c - y s, x s + y c),
            // a counter-clockwise turn for a positive angle in y-up axes. For example, an angle of
            // π/2 maps (1, 0) to (0, 1).
            return new Matrix3x3(c, s, -s, c, 0, 0);
        }

        public static Matrix3x3 Translate(double dx, double dy)
        {
            return new Matrix3x3(1, 0, 0, 1, dx, dy);
        }

        public static Matrix3x3 Scale(double sx, double sy)
        {
            return new Matrix3x3(sx, 0, 0, sy, 0, 0);
        }

        public Matrix3x3 Invert()
        {
            // The inverse is the adjugate divided by the determinant. For a singular matrix d is
            // 0, so the cells become infinite or NaN and nothing is thrown.
            double d = Determinant;
            return new Matrix3x3(
                (M22 * M33 - M23 * M32) / d, (M13 * M32 - M12 * M33) / d, (M12 * M23 - M13 * M22) / d,
                (M23 * M31 - M21 * M33) / d, (M11 * M33 - M13 * M31) / d, (M13 * M21 - M11 * M23) / d,
                (M21 * M32 - M22 * M31) / d, (M12 * M31 - M11 * M32) / d, (M11 * M22 - M12 * M21) / d);
        }

        public Matrix3x3 Transpose()
        {
            return new Matrix3x3(M11, M21, M31, M12, M22, M32, M13, M23, M33);
        }

        public Vector2 TransformPoint(Vector2 p)
        {
            double x = p.X * M11 + p.Y * M21 + M31;
            double y = p.X * M12 + p.Y * M22 + M32;
            double w = p.X * M13 + p.Y * M23 + M33;
            // For affine matrices the third column is (0, 0, 1), so w is 1 and the division is
            // skipped. For example, Translate(3, 4) maps (1, 1) to (4, 5).
            return w == 1 ? new Vector2(x, y) : new Vector2(x / w, y / w);
        }

        public Vector2 TransformVector(Vector2 v)
        {
            // The translation row is ignored, so offsets and directions are unchanged by a pure
            // translation.
            return new Vector2(v.X * M11 + v.Y * M21, v.X * M12 + v.Y * M22);
        }

        /// <summary>Transforms the points of the array in place.</summary>
        public void TransformPoints(Vector2[] points)
        {
            for (int i = 0; i < points.Length; i++)
                points[i] = TransformPoint(points[i]);
        }

        public Vector2[] TransformedPoints(Vector2[] points)
        {
            // The struct is copied to a local because a lambda inside a struct method cannot
            // capture this.
            var m = this;
            return points.Select(p => m.TransformPoint(p)).ToArray();
        }

        public static Matrix3x3 operator *(Matrix3x3 a, Matrix3x3 b)
        {
            // This is a row-by-column product, and a is applied first. For example, Translate(1,
            // 0) * Rotate(π/2) moves (0, 0) to (1, 0) and then turns it to (0, 1).
            return new Matrix3x3(
                a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31, a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32, a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33,
                a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31, a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32, a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33,
                a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31, a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32, a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33);
        }
    }

    /// <summary>
    /// Transform of space for row vectors: (x, y, z, 1)·M, the translation in row 4.
    /// </summary>
    [Serializable]
    public struct Matrix4x4
    {
        public double M11, M12, M13, M14;
        public double M21, M22, M23, M24;
        public double M31, M32, M33, M34;
        public double M41, M42, M43, M44;

        /// <summary>d on the first three diagonal places, 1 in M44.</summary>
        public Matrix4x4(double d)
            : this(d, 0, 0, 0, d, 0, 0, 0, d, 0, 0, 0)
        {
        }

        /// <summary>Linear part row by row, then the translation row.</summary>
        public Matrix4x4(double m11, double m12, double m13, double m21, double m22, double m23,
                         double m31, double m32, double m33, double m41, double m42, double m43)
        {
            // The fourth column is fixed to (0, 0, 0, 1), so matrices built here are affine and
            // TransformPoint skips the division.
            M11 = m11; M12 = m12; M13 = m13; M14 = 0;
            M21 = m21; M22 = m22; M23 = m23; M24 = 0;
            M31 = m31; M32 = m32; M33 = m33; M34 = 0;
            M41 = m41; M42 = m42; M43 = m43; M44 = 1;
        }

        /// <summary>
        /// Cells are addressed row-major as r * 4 + c, from 0 for M11 to 15 for M44. Any index not
        /// matched by a case, including out-of-range ones, falls to M44.
        /// </summary>
        private double this[int r, int c]
        {
            get
            {
                switch (r * 4 + c)
                {
                    case 0: return M11; case 1: return M12; case 2: return M13; case 3: return M14;
                    case 4: return M21; case 5: return M22; case 6: return M23; case 7: return M24;
                    case 8: return M31; case 9: return M32; case 10: return M33; case 11: return M34;
                    case 12: return M41; case 13: return M42; case 14: return M43; default: return M44;
                }
            }
            set
            {
                switch (r * 4 + c)
                {
                    case 0: M11 = value; break; case 1: M12 = value; break; case 2: M13 = value; break; case 3: M14 = value; break;
                    case 4: M21 = value; break; case 5: M22 = value; break; case 6: M23 = value; break; case 7: M24 = value; break;
                    case 8: M31 = value; break; case 9: M32 = value; break; case 10: M33 = value; break; case 11: M34 = value; break;
                    case 12: M41 = value; break; case 13: M42 = value; break; case 14: M43 = value; break; default: M44 = value; break;
                }
            }
        }

        private double[,] ToArray()
        {
            var a = new double[4, 4];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    a[r, c] = this[r, c];
            return a;
        }

        private static Matrix4x4 FromArray(double[,] a)
        {
            // The default struct is all zero, M44 included, and every one of the 16 cells is then
            // overwritten from the array.
            var m = new Matrix4x4();
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    m[r, c] = a[r, c];
            return m;
        }

        public double Determinant
        {
            get
            {
                var a = ToArray();
                double det = 1;
                // Gaussian elimination with partial pivoting runs on a copy. The determinant is
                // the product of the pivots, with the sign flipped on each row swap.
                for (int c = 0; c < 4; c++)
                {
                    int p = c;
                    for (int r = c + 1; r < 4; r++)
                        if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                    // An exactly zero pivot column means the matrix is singular, and 0 is
                    // returned. Very small pivots still proceed.
                    if (a[p, c] == 0) return 0;
                    if (p != c)
                    {
                        for (int k = 0; k < 4; k++) { var t = a[p, k]; a[p, k] = a[c, k]; a[c, k] = t; }
                        det = -det;
                    }
                    det *= a[c, c];
                    for (int r = c + 1; r < 4; r++)
                    {
                        double f = a[r, c] / a[c, c];
                        // The loop starts at k = c because entries left of column c in the lower
                        // rows are already zero.
                        for (int k = c; k < 4; k++) a[r, k] -= f * a[c, k];
                    }
                }
                return det;
            }
        }

        /// <summary>Inverse by Gauss-Jordan elimination; a singular matrix throws.</summary>
        public Matrix4x4 Invert()
        {
            var a = ToArray();
            var inv = new double[4, 4];
            for (int i = 0; i < 4; i++) inv[i, i] = 1;
            // Gauss-Jordan elimination: the same row operations that turn a into the identity turn
            // the identity in inv into the inverse.
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int r = c + 1; r < 4; r++)
                    if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                if (a[p, c] == 0)
                    throw new InvalidOperationException("Matrix is singular");
                // The swap also runs when p equals c, where it changes nothing.
                for (int k = 0; k < 4; k++)
                {
                    var t = a[p, k]; a[p, k] = a[c, k]; a[c, k] = t;
                    t = inv[p, k]; inv[p, k] = inv[c, k]; inv[c, k] = t;
                }
                double d = a[c, c];
                // Scaling the pivot row makes the pivot 1, so f below is exactly the multiple of
                // this row to subtract.
                for (int k = 0; k < 4; k++) { a[c, k] /= d; inv[c, k] /= d; }
                // Rows above the pivot are cleared as well as those below, which leaves the
                // identity rather than a triangle.
                for (int r = 0; r < 4; r++)
                {
                    if (r == c) continue;
                    double f = a[r, c];
                    for (int k = 0; k < 4; k++) { a[r, k] -= f * a[c, k]; inv[r, k] -= f * inv[c, k]; }
                }
            }
            return FromArray(inv);
        }

        public Matrix4x4 Transpose()
        {
            var m = new Matrix4x4();
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    m[c, r] = this[r, c];
            return m;
        }

        public static Matrix4x4 Translate(Vector3 t)
        {
            return new Matrix4x4(1, 0, 0, 0, 1, 0, 0, 0, 1, t.X, t.Y, t.Z);
        }

        /// <summary>Rotation by angle radians about axis (through the origin).</summary>
        public static Matrix4x4 RotationAxis(Vector3 axis, double angle)
        {
            var n = axis;
            // n is a copy of the struct, so the caller's axis is not normalized. A zero axis gives
            // NaN through the division by a zero length.
            n.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = n.X, y = n.Y, z = n.Z;
            // These are the Rodrigues rotation terms written transposed for row vectors. For
            // example, axis Z and angle π/2 give rows (0, 1, 0) and (-1, 0, 0), so (1, 0, 0) maps
            // to (0, 1, 0).
            return new Matrix4x4(
                t * x * x + c, t * x * y + s * z, t * x * z - s * y,
                t * x * y - s * z, t * y * y + c, t * y * z + s * x,
                t * x * z + s * y, t * y * z - s * x, t * z * z + c,
                0, 0, 0);
        }

        /// <summary>Rotation taking the direction of from onto the direction of to.</summary>
        public static Matrix4x4 RotateMatrixFromTwoVectors(Vector3 from, Vector3 to)
        {
            var a = from; a.Normalize();
            var b = to; b.Normalize();
            var axis = Vector3.CrossProduct(a, b);
            // The dot product is clamped into [-1, 1] so that rounding past ±1 cannot make Acos
            // return NaN.
            double cos = Math.Max(-1, Math.Min(1, Vector3.DotProduct(a, b)));
            // When the directions are parallel or opposite, the cross product is near zero and
            // gives no usable axis.
            if (axis.Length < 1e-12)
            {
                if (cos > 0)
                    return new Matrix4x4(1);
                // Opposite directions: half a turn about any axis normal to from.
                axis = Vector3.CrossProduct(a, Math.Abs(a.X) < 0.9 ? new Vector3(1, 0, 0) : new Vector3(0, 1, 0));
            }
            // RotationAxis normalizes the axis, so its length does not matter. For opposite
            // directions Acos(-1) gives π, a half turn.
            return RotationAxis(axis, Math.Acos(cos));
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            double x = p.X * M11 + p.Y * M21 + p.Z * M31 + M41;
            double y = p.X * M12 + p.Y * M22 + p.Z * M32 + M42;
            double z = p.X * M13 + p.Y * M23 + p.Z * M33 + M43;
            double w = p.X * M14 + p.Y * M24 + p.Z * M34 + M44;
            // As in Matrix3x3, w is 1 for the affine matrices the constructors build, so the
            // division is skipped.
            return w == 1 ? new Vector3(x, y, z) : new Vector3(x / w, y / w, z / w);
        }

        public Vector3 TransformVector(Vector3 v)
        {
            // The translation row M41..M43 is left out, so only the linear part acts on the
            // direction.
            return new Vector3(
                v.X * M11 + v.Y * M21 + v.Z * M31,
                v.X * M12 + v.Y * M22 + v.Z * M32,
                v.X * M13 + v.Y * M23 + v.Z * M33);
        }

        /// <summary>Transforms the points of the array in place.</summary>
        public void TransformPoints(Vector3[] points)
        {
            for (int i = 0; i < points.Length; i++)
                points[i] = TransformPoint(points[i]);
        }

        public Vector3[] TransformedPoints(Vector3[] points)
        {
            var m = this;
            return points.Select(p => m.TransformPoint(p)).ToArray();
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            // All 16 cells are written, M44 included, so the zero default of new Matrix4x4() does
            // not remain. The order rule is the same as for Matrix3x3: a is applied first.
            var m = new Matrix4x4();
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += a[r, k] * b[k, c];
                    m[r, c] = s;
                }
            return m;
        }
    }
}
