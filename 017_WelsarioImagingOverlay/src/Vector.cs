using System;
using System.Drawing;

namespace Welsario.Imaging.Overlay
{
    /// <summary>
    /// Plane vector for shape geometry: length (Scalar), direction (Angle, radians) and the
    /// arithmetic with PointF that the shapes use.
    /// </summary>
    [Serializable]
    public struct Vector
    {
        private float m_X;
        private float m_Y;

        public Vector(float x, float y)
        {
            m_X = x;
            m_Y = y;
        }

        public float X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        public float Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        /// <summary>
        /// Length of the vector.
        /// </summary>
        public float Scalar
        {
            get { return (float)Math.Sqrt(m_X * m_X + m_Y * m_Y); }
        }

        /// <summary>
        /// Direction in radians from the x axis, -pi..pi.
        /// </summary>
        public double Angle
        {
            get { return Math.Atan2(m_Y, m_X); }
        }

        /// <summary>
        /// Maps the vector by the matrix without its translation.
        /// </summary>
        public void Transform(Matrix2D matrix)
        {
            PointF p = matrix.TransformVector(new PointF(m_X, m_Y));
            m_X = p.X;
            m_Y = p.Y;
        }

        /// <summary>
        /// The vector from b to a.
        /// </summary>
        public static Vector Subtract(PointF a, PointF b)
        {
            return new Vector(a.X - b.X, a.Y - b.Y);
        }

        public static float ScalarProduct(Vector a, Vector b)
        {
            return a.m_X * b.m_X + a.m_Y * b.m_Y;
        }

        public static PointF operator +(PointF p, Vector v)
        {
            return new PointF(p.X + v.m_X, p.Y + v.m_Y);
        }

        public static PointF operator -(PointF p, Vector v)
        {
            return new PointF(p.X - v.m_X, p.Y - v.m_Y);
        }

        public static Vector operator +(Vector a, Vector b)
        {
            return new Vector(a.m_X + b.m_X, a.m_Y + b.m_Y);
        }

        public static Vector operator -(Vector a, Vector b)
        {
            return new Vector(a.m_X - b.m_X, a.m_Y - b.m_Y);
        }

        public static Vector operator -(Vector a)
        {
            return new Vector(-a.m_X, -a.m_Y);
        }

        public static Vector operator *(Vector a, float k)
        {
            return new Vector(a.m_X * k, a.m_Y * k);
        }

        public static Vector operator *(float k, Vector a)
        {
            return new Vector(a.m_X * k, a.m_Y * k);
        }

        public static Vector operator /(Vector a, float k)
        {
            return new Vector(a.m_X / k, a.m_Y / k);
        }
    }
}
