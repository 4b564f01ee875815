/*
 * Holds a fixed series of points and derives values, new curves and drawings from it. The points
 * are copied in at construction and copied out by ToArray, so a Curve never changes its points.
 * Only its line properties, legend and tension can change. Extremes, interpolation and hit tests
 * read the array directly. Smoothing and differentiation each return a new Curve. Draw maps the
 * points into a rectangle. FromExpression builds a curve by evaluating a small recursive-descent
 * parser once per sample, resolving function and constant names on System.Math by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;

namespace Welsario.Graph
{
    /// <summary>
    /// A list of points drawn as one line. Tension 0 or below draws straight segments, a positive
    /// tension a cardinal spline through the points.
    /// </summary>
    public class Curve
    {
        private readonly PointF[] m_Points;
        /// <summary>
        /// Starts non-null and the setter rejects null, so Draw can always read a pen from it.
        /// </summary>
        private LineProperties m_LineProperties = new LineProperties();
        private string m_Legend;
        private float m_Tension;

        public Curve(PointF[] points)
        {
            if (points == null)
                throw new ArgumentNullException("points");
            m_Points = (PointF[])points.Clone();
        }

        public Curve(float[] x, float[] y)
        {
            if (x == null)
                throw new ArgumentNullException("x");
            if (y == null)
                throw new ArgumentNullException("y");
            // The i-th X is paired with the i-th Y, so both arrays must be equally long.
            if (x.Length != y.Length)
                throw new ArgumentException("x.Length != y.Length");
            m_Points = new PointF[x.Length];
            for (int i = 0; i < x.Length; i++)
                m_Points[i] = new PointF(x[i], y[i]);
        }

        public int Count
        {
            get { return m_Points.Length; }
        }

        public PointF this[int index]
        {
            get { return m_Points[index]; }
        }

        public PointF[] ToArray()
        {
            return (PointF[])m_Points.Clone();
        }

        public LineProperties LineProperties
        {
            get { return m_LineProperties; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                m_LineProperties = value;
            }
        }

        public string Legend
        {
            get { return m_Legend; }
            set { m_Legend = value; }
        }

        public float Tension
        {
            get { return m_Tension; }
            set { m_Tension = value; }
        }

        public float MinX { get { return Extreme(true, true); } }
        public float MaxX { get { return Extreme(true, false); } }
        public float MinY { get { return Extreme(false, true); } }
        public float MaxY { get { return Extreme(false, false); } }

        /// <summary>
        /// Single pass seeded with the first point, so all four extreme properties throw on an
        /// empty curve. For the points (1,5), (3,2) and (2,9), MinX is 1 and MaxY is 9.
        /// </summary>
        private float Extreme(bool x, bool min)
        {
            if (m_Points.Length == 0)
                throw new InvalidOperationException("Curve is empty");
            float rc = x ? m_Points[0].X : m_Points[0].Y;
            foreach (PointF p in m_Points)
            {
                float v = x ? p.X : p.Y;
                rc = min ? Math.Min(rc, v) : Math.Max(rc, v);
            }
            return rc;
        }

        /// <summary>
        /// Y at x, interpolated linearly between the two points around x. The points are taken in
        /// their order and X is expected to grow; an x outside the curve throws.
        /// </summary>
        public float Y(float x)
        {
            for (int i = 0; i < m_Points.Length; i++)
            {
                // The exact match is tested first because the bracket test needs i > 0; without it
                // the first point could never be returned.
                if (m_Points[i].X == x)
                    return m_Points[i].Y;
                if (i > 0 && m_Points[i - 1].X < x && x < m_Points[i].X)
                {
                    PointF a = m_Points[i - 1], b = m_Points[i];
                    // With a = (0,0), b = (2,10) and x = 0.5 the result is 0 + 10 * 0.5 / 2 = 2.5.
                    return a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
                }
            }
            throw new ArgumentOutOfRangeException("x", x, "x is outside the curve");
        }

        /// <summary>
        /// Number of points with x1 &lt;= X &lt;= x2 and y1 &lt;= Y &lt;= y2.
        /// </summary>
        public int PointsInRectangle(float x1, float x2, float y1, float y2)
        {
            // Bounds are inclusive on all four sides.
            int n = 0;
            foreach (PointF p in m_Points)
                if (p.X >= x1 && p.X <= x2 && p.Y >= y1 && p.Y <= y2)
                    n++;
            return n;
        }

        /// <summary>
        /// The point nearest to (x, y), or null for an empty curve.
        /// </summary>
        public PointF? GetNearestPoint(float x, float y)
        {
            PointF? rc = null;
            double best = double.MaxValue;
            foreach (PointF p in m_Points)
            {
                double dx = p.X - x, dy = p.Y - y;
                // Squared distance orders points the same as true distance and needs no square
                // root. The strict < keeps the first of equally near points.
                double d = dx * dx + dy * dy;
                if (d < best)
                {
                    best = d;
                    rc = p;
                }
            }
            return rc;
        }

        /// <summary>
        /// Convolves Y with the kernel, repeating the end values beyond each edge, and divides by
        /// the kernel sum; X is kept.
        /// </summary>
        public Curve SmoothCurve(float[] kernel)
        {
            // For the kernel {1,2,1}, half is 1 and sum is 4.
            int half = kernel.Length / 2;
            float sum = 0;
            foreach (float k in kernel)
                sum += k;

            PointF[] result = new PointF[m_Points.Length];
            for (int i = 0; i < result.Length; i++)
            {
                float y = 0;
                for (int j = -half; j <= half; j++)
                {
                    // Clamping repeats the edge values. With Y = 0, 4, 8, point 0 takes indices 0,
                    // 0, 1, giving (0*1 + 0*2 + 4*1) / 4 = 1.
                    int index = Math.Min(Math.Max(i + j, 0), result.Length - 1);
                    y += m_Points[index].Y * kernel[j + half];
                }
                // A kernel summing to zero gives an infinite or NaN Y from the float division.
                result[i] = new PointF(m_Points[i].X, y / sum);
            }
            return new Curve(result);
        }

        /// <summary>
        /// Central-difference slope at each point; each end takes its neighbour's slope, and a
        /// curve of fewer than three points gives slope 0.
        /// </summary>
        public Curve DiffCurve()
        {
            // The Y values start at 0, so a curve of fewer than three points keeps slope 0.
            PointF[] result = new PointF[m_Points.Length];
            for (int i = 0; i < result.Length; i++)
                result[i].X = m_Points[i].X;
            for (int i = 1; i < result.Length - 1; i++)
                result[i].Y = (m_Points[i + 1].Y - m_Points[i - 1].Y) / (m_Points[i + 1].X - m_Points[i - 1].X);
            if (result.Length >= 3)
            {
                result[0].Y = result[1].Y;
                result[result.Length - 1].Y = result[result.Length - 2].Y;
            }
            return new Curve(result);
        }

        /// <summary>
        /// Draws the curve scaled to fill the rectangle.
        /// </summary>
        public void Draw(Graphics g, RectangleF area)
        {
            if (m_Points.Length == 0)
                return;
            // A flat range is widened by 0.5 on each side, so a constant curve is drawn at
            // mid-height instead of being skipped by the overload's zero-range check.
            float minY = MinY, maxY = MaxY;
            if (minY == maxY)
            {
                minY -= 0.5f;
                maxY += 0.5f;
            }
            float minX = MinX, maxX = MaxX;
            if (minX == maxX)
            {
                minX -= 0.5f;
                maxX += 0.5f;
            }
            Draw(g, area, minX, maxX, minY, maxY);
        }

        /// <summary>
        /// Draws the curve with [minX, maxX] x [minY, maxY] mapped onto the rectangle, Y upward.
        /// </summary>
        public void Draw(Graphics g, RectangleF area, float minX, float maxX, float minY, float maxY)
        {
            // Zero-width ranges would divide by zero in the scale factors.
            if (m_Points.Length == 0 || maxX == minX || maxY == minY)
                return;
            float xrate = area.Width / (maxX - minX);
            float yrate = area.Height / (maxY - minY);
            PointF[] pts = new PointF[m_Points.Length];
            for (int i = 0; i < pts.Length; i++)
                pts[i] = new PointF(area.Left + (m_Points[i].X - minX) * xrate, area.Bottom - (m_Points[i].Y - minY) * yrate);

            // The pen taken from LineProperties is disposed as soon as drawing ends.
            using (Pen pen = m_LineProperties.Pen)
            {
                // A single point is drawn as a 2-pixel ellipse because DrawLines needs at least
                // two points.
                if (pts.Length == 1)
                    g.DrawEllipse(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
                else if (m_Tension > 0)
                    g.DrawCurve(pen, pts, m_Tension);
                else
                    g.DrawLines(pen, pts);
            }
        }

        /// <summary>
        /// A curve of count points of the expression in t over [t0, t1]. The expression knows
        /// numbers, t, + - * /, brackets and the System.Math members (Math.Cos(t), Math.PI).
        /// </summary>
        public static Curve FromExpression(string expression, float t0, float t1, int count)
        {
            ExpressionParser parser = new ExpressionParser(expression);
            PointF[] points = new PointF[count];
            for (int i = 0; i < count; i++)
            {
                // For t0 = 0, t1 = 1 and count = 5, t runs 0, 0.25, 0.5, 0.75, 1. A count of 1
                // gives t0 alone and a count of 0 an empty curve.
                float t = count > 1 ? t0 + (t1 - t0) * i / (count - 1) : t0;
                points[i] = new PointF(t, (float)parser.Evaluate(t));
            }
            return new Curve(points);
        }

        /// <summary>
        /// Precedence follows the call chain: Sum handles + and -, Product handles * and /, and
        /// Unary handles signs, brackets, numbers, t and System.Math names.
        /// </summary>
        private class ExpressionParser
        {
            private readonly string m_Text;
            private int m_Pos;
            private double m_T;

            public ExpressionParser(string text)
            {
                m_Text = text;
            }

            public double Evaluate(double t)
            {
                // Position and t are reset each call, so one parser serves every sample.
                m_T = t;
                m_Pos = 0;
                double v = Sum();
                Skip();
                // Text left over after a complete sum, such as "t)", is rejected.
                if (m_Pos != m_Text.Length)
                    throw new FormatException("Unexpected '" + m_Text[m_Pos] + "' in " + m_Text);
                return v;
            }

            private void Skip()
            {
                while (m_Pos < m_Text.Length && char.IsWhiteSpace(m_Text[m_Pos]))
                    m_Pos++;
            }

            private bool Take(char c)
            {
                Skip();
                if (m_Pos < m_Text.Length && m_Text[m_Pos] == c)
                {
                    m_Pos++;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The loop folds left to right, so "8-3-2" gives 3.
            /// </summary>
            private double Sum()
            {
                double v = Product();
                while (true)
                {
                    if (Take('+')) v += Product();
                    else if (Take('-')) v -= Product();
                    else return v;
                }
            }

            private double Product()
            {
                double v = Unary();
                while (true)
                {
                    if (Take('*')) v *= Unary();
                    else if (Take('/')) v /= Unary();
                    else return v;
                }
            }

            private double Unary()
            {
                // Unary recursion lets signs stack, as in "--t".
                if (Take('-')) return -Unary();
                if (Take('+')) return Unary();
                if (Take('('))
                {
                    double v = Sum();
                    if (!Take(')'))
                        throw new FormatException("')' expected in " + m_Text);
                    return v;
                }
                Skip();
                int start = m_Pos;
                if (m_Pos < m_Text.Length && (char.IsDigit(m_Text[m_Pos]) || m_Text[m_Pos] == '.'))
                {
                    while (m_Pos < m_Text.Length && (char.IsDigit(m_Text[m_Pos]) || m_Text[m_Pos] == '.' || m_Text[m_Pos] == 'e' || m_Text[m_Pos] == 'E'))
                        m_Pos++;
                    // Invariant culture makes '.' the decimal point whatever the user's locale; a
                    // text like "1.2.3" makes double.Parse throw.
                    return double.Parse(m_Text.Substring(start, m_Pos - start), CultureInfo.InvariantCulture);
                }
                // Dots count as name characters, so "Math.Cos" is read as one name before the
                // prefix is stripped.
                while (m_Pos < m_Text.Length && (char.IsLetterOrDigit(m_Text[m_Pos]) || m_Text[m_Pos] == '.' || m_Text[m_Pos] == '_'))
                    m_Pos++;
                string name = m_Text.Substring(start, m_Pos - start);
                if (name == "t")
                    return m_T;
                // The prefix is optional: "Cos(t)" and "Math.Cos(t)" resolve the same.
                if (name.StartsWith("Math."))
                    name = name.Substring(5);
                // An empty name arises when an operand is missing, as in "t*".
                if (name.Length == 0)
                    throw new FormatException("Value expected in " + m_Text);
                if (Take('('))
                {
                    List<object> args = new List<object>();
                    if (!Take(')'))
                    {
                        do
                            args.Add(Sum());
                        while (Take(','));
                        if (!Take(')'))
                            throw new FormatException("')' expected in " + m_Text);
                    }
                    // Every argument is a double, so GetMethod picks the overload with that many
                    // double parameters. "Pow(t,2)" finds Pow(double, double).
                    Type[] types = new Type[args.Count];
                    for (int i = 0; i < types.Length; i++)
                        types[i] = typeof(double);
                    MethodInfo method = typeof(Math).GetMethod(name, types);
                    if (method == null)
                        throw new FormatException("Unknown function " + name);
                    return Convert.ToDouble(method.Invoke(null, args.ToArray()));
                }
                // A name without brackets is read as a public static field of Math, such as PI or
                // E.
                FieldInfo field = typeof(Math).GetField(name);
                if (field == null)
                    throw new FormatException("Unknown name " + name);
                return Convert.ToDouble(field.GetValue(null));
            }
        }
    }
}
