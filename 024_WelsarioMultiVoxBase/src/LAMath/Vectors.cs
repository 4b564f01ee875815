/*
 * Provides value-type vectors of the plane and of space with double coordinates. Normalize, Add,
 * Subtract, Multiply and Divide change the variable they are called on and return a copy of it.
 * When they are called on a value returned by a property or a method, the change survives only in
 * that returned copy. Operators build new vectors and leave their operands as they are. Equality
 * compares coordinates exactly, and multiplying by a matrix goes through that matrix's
 * TransformPoint.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    /// <summary>
    /// Point or direction on a plane. Add, Divide and Normalize change the vector in place and
    /// return it, so they serve both as statements and inside expressions.
    /// </summary>
    [Serializable]
    public struct Vector2
    {
        public double X;
        public double Y;

        public Vector2(double x, double y)
        {
            X = x; Y = y;
        }

        public Vector2(PointF p)
        {
            X = p.X; Y = p.Y;
        }

        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        public double LengthSquare { get { return X * X + Y * Y; } }

        /// <summary>Angle of the vector from the X axis, in radians.</summary>
        public double Angle { get { return Math.Atan2(Y, X); } }

        public bool IsNaN { get { return double.IsNaN(X) || double.IsNaN(Y); } }

        /// <summary>
        /// Each coordinate is divided by the length, so (3, 4) becomes (0.6, 0.8). A zero vector
        /// becomes (NaN, NaN), which IsNaN and Validate detect.
        /// </summary>
        public Vector2 Normalize()
        {
            var l = Length;
            X /= l; Y /= l;
            // The return is a copy, so further in-place calls on the result do not reach this
            // variable.
            return this;
        }

        public Vector2 Add(Vector2 v)
        {
            X += v.X; Y += v.Y;
            return this;
        }

        public Vector2 Divide(double d)
        {
            X /= d; Y /= d;
            return this;
        }

        public Vector2 Subtract(Vector2 v)
        {
            X -= v.X; Y -= v.Y;
            return this;
        }

        public Vector2 Multiply(double d)
        {
            X *= d; Y *= d;
            return this;
        }

        /// <summary>True when both coordinates are finite numbers.</summary>
        public bool Validate()
        {
            return !double.IsNaN(X) && !double.IsInfinity(X) && !double.IsNaN(Y) && !double.IsInfinity(Y);
        }

        /// <summary>Turns the vector by angle radians, counter-clockwise for a positive angle.</summary>
        public Vector2 Rotate(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // Unlike the in-place methods, this returns a new vector and leaves this one
            // unchanged. For example, turning (1, 0) by π/2 gives about (0, 1).
            return new Vector2(X * c - Y * s, X * s + Y * c);
        }

        public Vector2 Abs()
        {
            return new Vector2(Math.Abs(X), Math.Abs(Y));
        }

        public PointF ToPointF()
        {
            // Narrowing to float keeps only about seven significant digits.
            return new PointF((float)X, (float)Y);
        }

        public static Vector2 FromPointF(PointF p)
        {
            return new Vector2(p.X, p.Y);
        }

        public static double DotProduct(Vector2 a, Vector2 b)
        {
            return a.X * b.X + a.Y * b.Y;
        }

        /// <summary>Z of the cross product of (a, 0) and (b, 0).</summary>
        public static double CrossProduct(Vector2 a, Vector2 b)
        {
            // The result is positive when b lies counter-clockwise of a. For example, a = (1, 0)
            // and b = (0, 1) give 1, and swapping them gives -1.
            return a.X * b.Y - a.Y * b.X;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.X + b.X, a.Y + b.Y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.X - b.X, a.Y - b.Y); }
        public static Vector2 operator -(Vector2 a) { return new Vector2(-a.X, -a.Y); }
        public static Vector2 operator *(Vector2 a, double d) { return new Vector2(a.X * d, a.Y * d); }
        public static Vector2 operator *(double d, Vector2 a) { return new Vector2(a.X * d, a.Y * d); }
        public static Vector2 operator /(Vector2 a, double d) { return new Vector2(a.X / d, a.Y / d); }
        /// <summary>
        /// This goes through Matrix3x3.TransformPoint, so the translation row applies, unlike
        /// TransformVector.
        /// </summary>
        public static Vector2 operator *(Vector2 v, Matrix3x3 m) { return m.TransformPoint(v); }
        /// <summary>
        /// The comparison is exact, with no tolerance. A vector with a NaN coordinate is never
        /// equal, not even to itself.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

        public override bool Equals(object obj)
        {
            // Equals follows ==, so here too a vector with NaN is not equal to itself.
            return obj is Vector2 && this == (Vector2)obj;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397);
        }

        public override string ToString()
        {
            // The invariant culture keeps a dot as the decimal separator whatever the user's
            // locale. For example, X = 1.5 and Y = 2 give "(1.5; 2)".
            return string.Format(CultureInfo.InvariantCulture, "({0}; {1})", X, Y);
        }
    }

    /// <summary>
    /// Point or direction in space; Add, Divide and Normalize change the vector in place and
    /// return it.
    /// </summary>
    [Serializable]
    public struct Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        /// <summary>
        /// This lifts a point of the plane to z = 0.
        /// </summary>
        public Vector3(Vector2 v)
            : this(v.X, v.Y, 0)
        {
        }

        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }

        public double LengthSquare { get { return X * X + Y * Y + Z * Z; } }

        public bool IsNaN { get { return double.IsNaN(X) || double.IsNaN(Y) || double.IsNaN(Z); } }

        public Vector3 Normalize()
        {
            // As in Vector2, a zero length yields NaN coordinates.
            var l = Length;
            X /= l; Y /= l; Z /= l;
            return this;
        }

        public Vector3 Add(Vector3 v)
        {
            X += v.X; Y += v.Y; Z += v.Z;
            return this;
        }

        public Vector3 Divide(double d)
        {
            X /= d; Y /= d; Z /= d;
            return this;
        }

        public Vector3 Subtract(Vector3 v)
        {
            X -= v.X; Y -= v.Y; Z -= v.Z;
            return this;
        }

        public Vector3 Multiply(double d)
        {
            X *= d; Y *= d; Z *= d;
            return this;
        }

        /// <summary>True when all coordinates are finite numbers.</summary>
        public bool Validate()
        {
            return !double.IsNaN(X) && !double.IsInfinity(X) && !double.IsNaN(Y) && !double.IsInfinity(Y)
                && !double.IsNaN(Z) && !double.IsInfinity(Z);
        }

        public double DotProduct(Vector3 v)
        {
            // This is the instance form of the static DotProduct below.
            return DotProduct(this, v);
        }

        public Vector3 Abs()
        {
            return new Vector3(Math.Abs(X), Math.Abs(Y), Math.Abs(Z));
        }

        public static double DotProduct(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector3 CrossProduct(Vector3 a, Vector3 b)
        {
            // The cross product is right-handed. For example, (1, 0, 0) × (0, 1, 0) gives (0, 0,
            // 1).
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        /// <summary>a·(1 - weight) + b·weight.</summary>
        public static Vector3 VectorWeightSumm(Vector3 a, Vector3 b, double weight)
        {
            // Weight 0 gives a, 1 gives b and 0.5 gives the midpoint. Weights outside [0, 1]
            // extrapolate along the line through a and b.
            return a * (1 - weight) + b * weight;
        }

        public static Vector3 TransformCoordinate(Vector3 v, Matrix4x4 m)
        {
            // The result is the same as v * m: the translation applies, and the division by w
            // happens when w is not 1.
            return m.TransformPoint(v);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.X, -a.Y, -a.Z); }
        public static Vector3 operator *(Vector3 a, double d) { return new Vector3(a.X * d, a.Y * d, a.Z * d); }
        public static Vector3 operator *(double d, Vector3 a) { return new Vector3(a.X * d, a.Y * d, a.Z * d); }
        public static Vector3 operator /(Vector3 a, double d) { return new Vector3(a.X / d, a.Y / d, a.Z / d); }
        public static Vector3 operator *(Vector3 v, Matrix4x4 m) { return m.TransformPoint(v); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.X == b.X && a.Y == b.Y && a.Z == b.Z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public override bool Equals(object obj)
        {
            return obj is Vector3 && this == (Vector3)obj;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}; {1}; {2})", X, Y, Z);
        }
    }

    public static class Vector3Extensions
    {
        /// <summary>
        /// This lets the product be written as a.CrossProduct(b), because the static
        /// Vector3.CrossProduct cannot be called through an instance.
        /// </summary>
        public static Vector3 CrossProduct(this Vector3 a, Vector3 b)
        {
            return Vector3.CrossProduct(a, b);
        }
    }

    /// <summary>
    /// Holds four plain coordinates and has no operations of its own.
    /// </summary>
    [Serializable]
    public struct Vector4
    {
        public double X;
        public double Y;
        public double Z;
        public double W;

        public Vector4(double x, double y, double z, double w)
        {
            X = x; Y = y; Z = z; W = w;
        }
    }
}
