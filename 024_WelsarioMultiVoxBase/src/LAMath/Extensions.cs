using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Welsario.Framework.MoreLinq;
using MathNet.Numerics;
using MathNet.Numerics.Interpolation;

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    public struct Line2D
    {
        public double A;
        public double B;
        public double C;

        public Line2D(double a, double b, double c)
        {
            A = a; B = b; C = c;
        }

        public Line2D(Vector2 normal, double px, double py)
        {
            A = normal.X; B = normal.Y;
            // C places the line through (px, py).
            C = -(px * A + py * B);
        }

        public Line2D(double px, double py, Vector2 direction)
        {
            // The normal is the direction turned by 90 degrees, (dy, -dx).
            A = direction.Y;
            B = -direction.X;
            C = -(px * A + py * B);
        }

        public Line2D(Vector2 point1, Vector2 point2)
        {
            // This holds the direction from point1 to point2, and the normal is built from it.
            var normal = point2 - point1;
            A = normal.Y; 
            B = -normal.X;
            C = -(point1.X * A + point1.Y * B);
        }

        public void Normalize()
        {
            var norma = Math.Sqrt(A * A + B * B);
            // A zero normal has no direction, so no line is defined.
            if(norma == 0)
                throw new Exception("Incorrect line parameters");

            A /= norma;
            B /= norma;
            C /= norma;
        }

        public Vector2[] IntersectionsWithClosedPoly(Vector2[] poly)
        {
            var result = new List<Vector2>();
            var cA = A; // SlimMath has bad performance https://slimmath.codeplex.com/workitem/334
            var cB = B;
            var cC = C;
            // Signed value of the line equation at each vertex; its sign tells which side of the
            // line the vertex lies on. The coefficients are copied to locals so the lambda does
            // not capture the struct.
            var t = poly.Select(w => w.X * cA + w.Y * cB + cC).ToArray();

            // The modulo closes the polygon, so the last vertex is paired with the first.
            for (int i = 0; i < poly.Length; i++)
            {
                var v1 = t[i];
                var v2 = t[(i + 1) % poly.Length];
                
                // A vertex lying exactly on the line is added once here; the edge leaving it is
                // then skipped because v1 is not strictly signed. v1 / (v1 - v2) is the fraction
                // along the edge where the signed value crosses zero, e.g. v1 = 2, v2 = -6 gives
                // 0.25.
                if (v1 == 0)
                    result.Add(poly[i]);
                else if((v1 > 0 && v2 < 0) || (v1 < 0 && v2 > 0))
                    result.Add(poly[i] + (poly[(i+1) % poly.Length] - poly[i])*v1 / (v1 - v2));
            }

            return result.ToArray();
        }
    }

    public static class Extensions
    {
        #region Math
        public static double MidLength(this IEnumerable<Vector3> path)
        {
            var segments = path.Zip(path.Skip(1), (a, b) => (a - b).Length);
            // The average segment length; with fewer than two points the count is zero and the
            // division gives NaN.
            return segments.Sum() / segments.Count();
        }

        /// <summary>
        /// Index of the first smallest value; -1 for an empty sequence.
        /// </summary>
        public static int MinIndex(this IEnumerable<float> source)
        {
            int index = -1, i = 0;
            float min = float.MaxValue;
            foreach (var v in source)
            {
                if (index < 0 || v < min) { min = v; index = i; }
                i++;
            }
            return index;
        }

        /// <summary>
        /// Index of the first largest value; -1 for an empty sequence.
        /// </summary>
        public static int MaxIndex(this IEnumerable<float> source)
        {
            return source.Select(v => -v).MinIndex();
        }

        public static IEnumerable<double> Lengths(this IEnumerable<Vector2> source)
        {
            // The leading zero makes the result as long as the source, so the first point sits at
            // length 0 after accumulation. Points (0,0), (3,4), (3,5) give 0, 5, 1.
            return new double[1].Concat(source.Zip(source.Skip(1), (a, b) => (b - a).Length));
        }

        public static IEnumerable<double> Lengths(this IEnumerable<Vector3> source)
        {
            return new double[1].Concat(source.Zip(source.Skip(1), (a, b) => (b - a).Length));
        }

        /// <summary>
        /// Переводит массив Vector3 в массив Vector2 с координатами X=L, Y=selector(p), где
        /// L - длина кривой, учитывая все предыдущие точки
        /// selector - извлечение фукнции из вектора для формирования параметрического представления кривой
        /// </summary>
        public static IEnumerable<Vector2> ToParametric(this IEnumerable<Vector3> source, Func<Vector3, double> selector)
        {
            // Points (0,0), (3,4) with selector Y give (0,0) and (5,4).
            return source.Zip(Lengths(source).CumulativeSequence(), (a, b) => new Vector2(b, selector(a)));
        }

        /// <summary>
        /// Переводит массив Vector2 в массив Vector2 с координатами X=L, Y=selector(p), где
        /// L - длина кривой, учитывая все предыдущие точки
        /// selector - извлечение фукнции из вектора для формирования параметрического представления кривой
        /// </summary>
        public static IEnumerable<Vector2> ToParametric(this IEnumerable<Vector2> source, Func<Vector2, double> selector)
        {
            return source.Zip(Lengths(source).CumulativeSequence(), (a, b) => new Vector2(b, selector(a)));
        }

        /// <summary>
        /// Создает сплошную кривую из Vector3 коллекции при помощи линейной интерполяции
        /// 
        /// Передаваемая коллекция Vector3 может не соответствовать кривой в 3d,  
        /// а являться 3d представлением 2d кривой, 
        /// цель широкого позиционирования - растягивания свойства "monotonically increasing" на 
        /// все три координаты для упрощения вычислений
        /// (например источник данных представляет собой вид сбоку на кривую)
        /// </summary>
        /// <param name="source">Кривая, описываемая ортогональными проекциями на 3 плоскости</param>
        /// <param name="positions">Точки, по которым нужно восстановить кривую</param>
        /// <returns>Сплошная кривая</returns>
        public static IEnumerable<Vector3> ParametricCurveInterpolate(this IEnumerable<Vector3> source, IEnumerable<double> positions)
        {
            // Each coordinate becomes a function of cumulative arc length, so every spline
            // abscissa is non-decreasing. Repeated consecutive points give equal abscissae.
            var interpolateX = source.ToParametric(w => w.X);
            var interpolateY = source.ToParametric(w => w.Y);
            var interpolateZ = source.ToParametric(w => w.Z);

            // The three splines are rebuilt for every position and the source is enumerated again
            // each time. Positions outside the total length are extrapolated by the spline.
            foreach (var position in positions)
            {
                var x = LinearSpline.Interpolate(interpolateX.Select(w => w.X),
                                                    interpolateX.Select(w => w.Y)).Interpolate(position);
                var y = LinearSpline.Interpolate(interpolateY.Select(w => w.X),
                                                    interpolateY.Select(w => w.Y)).Interpolate(position);
                var z = LinearSpline.Interpolate(interpolateZ.Select(w => w.X),
                                                    interpolateZ.Select(w => w.Y)).Interpolate(position);

                yield return new Vector3(x, y, z);
            }
        }

        /// <summary>
        /// Создает сплошную кривую из Vector3 коллекции при помощи линейной интерполяции
        /// 
        /// Передаваемая коллекция Vector3 может не соответствовать кривой в 3d,  
        /// а являться 3d представлением 2d кривой, 
        /// цель широкого позиционирования - растягивания свойства "monotonically increasing" на 
        /// все три координаты для упрощения вычислений
        /// (например источник данных представляет собой вид сбоку на кривую)
        /// </summary>
        /// <param name="source">Кривая, описываемая ортогональными проекциями на 3 плоскости</param>
        /// <param name="position">Положение, для которого нужно восстановить кривую</param>
        /// <returns>Точка сплошной кривой</returns>
        public static Vector3 ParametricCurveInterpolate(this IEnumerable<Vector3> source, double position)
        {
            // Returns the single point that corresponds to the given arc length.
            return source.ParametricCurveInterpolate(new[] {position}).First();
        }

        /// <summary>
        /// Складывает соответствующие значения массива values и функции, определенной welPoints
        /// 
        /// welPoints выступает в роли параметра к аппроксимации значений функции при помощи гауссовской функции
        /// 
        /// Прим: 
        /// for i=0->values.length values[i] + ~gauss(x, 1, weldValues[i], sigma)
        /// </summary>
        /// <param name="sourceValues">Базовые значения</param>
        /// <param name="weldPoints">Параметры гауссовской аппроксимации сварки</param>
        /// <param name="sigma">Параметр сглаживания функции</param>
        public static IEnumerable<double> WeldValuesWithGaussian(this double[] sourceValues, IEnumerable<KeyValuePair<int, double>> weldPoints, double sigma)
        {
            Func<double, double, double, double, double> gauss = (x, amp, x0, sig) =>
                                                                    amp * Math.Exp(-((x - x0) * (x - x0)) / (2 * sig * sig));
           
            // Least squares over the given points: one gaussian basis per key, centred on that key
            // with unit amplitude, fitted to the gap between the wanted value and sourceValues.
            // Every key must be a valid index into sourceValues.
            var fit = Fit.LinearGenericFunc(weldPoints.Select(w => (double) w.Key).ToArray(),
                                        weldPoints.Select(w => w.Value - sourceValues[w.Key]).ToArray(),
                                        weldPoints.Select(w =>
                                                        {
                                                            var x0 = w.Key;
                                                            return (Func<double, double>)
                                                                   (x => gauss(x, 1, x0, sigma));
                                                        }).ToArray());

            // The fitted correction is evaluated at each index and added, so the values move
            // towards the given points while staying smooth according to sigma.
            return sourceValues.Select((w, index) => w + fit((double) index));
        }

        #endregion

        #region serialization
        public static IEnumerable<Vector2> ToVector2Enumerable(this string stored)
        {
            // Only entries written in the "P2(x, y)" form, with exactly one space after the comma,
            // are matched; any other text is skipped without error.
            var matchCollection = Regex.Matches(
                stored,
                @"P2\((?<p1>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?)\, (?<p2>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?)\)");

            foreach (Match match in matchCollection)
            {
                // Values are read as float, so double precision is lost.
                yield return new Vector2
                {
                    X = float.Parse(match.Groups["p1"].Value, System.Globalization.CultureInfo.InvariantCulture),
                    Y = float.Parse(match.Groups["p2"].Value, System.Globalization.CultureInfo.InvariantCulture),
                };
            }
        }

        public static string StoreToString(this IEnumerable<Vector3> points)
        {
            var sb = new StringBuilder();

            foreach (var point in points)
            {
                // Invariant culture keeps the decimal point as '.', so the text reads back the
                // same on any locale.
                sb.Append(string.Format("P3({0}, {1}, {2})",
                    point.X.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    point.Y.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    point.Z.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ));
            }

            return sb.ToString();
        }

        public static string StoreToString(this IEnumerable<Vector2> points)
        {
            var sb = new StringBuilder();

            foreach (var point in points)
            {
                sb.Append(string.Format("P2({0}, {1})",
                    point.X.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    point.Y.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    ));
            }

            return sb.ToString();
        }

        public static string StoreToString(this LARectangle rectangle)
        {
            // The field order and the ", " separators must stay in step with the pattern in
            // ToLARectangle.
            return string.Format("LARect(X={0}, Y={1}, A={2}, W={3}, H={4})",
                rectangle.Center.X.ToString(System.Globalization.CultureInfo.InvariantCulture),
                rectangle.Center.Y.ToString(System.Globalization.CultureInfo.InvariantCulture),
                rectangle.Angle.ToString(System.Globalization.CultureInfo.InvariantCulture),
                rectangle.Width.ToString(System.Globalization.CultureInfo.InvariantCulture),
                rectangle.Height.ToString(System.Globalization.CultureInfo.InvariantCulture)
                );
        }

        public static LARectangle ToLARectangle(this string stored)
        {
            // When the text does not match, the groups are empty and float.Parse throws.
            var match = Regex.Match(stored,
                @"LARect\(X=(?<x>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?)\, Y=(?<y>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?), A=(?<a>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?), W=(?<w>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?), H=(?<h>[-+]?[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?)\)");

            return new LARectangle
                       {
                           Center = new Vector2
                                       {
                                           X = float.Parse(match.Groups["x"].Value, System.Globalization.CultureInfo.InvariantCulture),
                                           Y = float.Parse(match.Groups["y"].Value, System.Globalization.CultureInfo.InvariantCulture)
                                       },
                           Angle = float.Parse(match.Groups["a"].Value, System.Globalization.CultureInfo.InvariantCulture),
                           Width = float.Parse(match.Groups["w"].Value, System.Globalization.CultureInfo.InvariantCulture),
                           Height = float.Parse(match.Groups["h"].Value, System.Globalization.CultureInfo.InvariantCulture)
                       };
        }


        #endregion

        #region Joining helper
        public static IEnumerable<Vector2> Connect(this IEnumerable<Vector2> curve)
        {
            // Appends the first point to the end to close the curve; an empty curve stays empty.
            return curve.Concat(curve.Take(1));
        }

        #endregion

    }
}
