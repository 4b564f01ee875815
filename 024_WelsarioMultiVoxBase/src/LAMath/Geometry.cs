using System.Linq;

#region

using System;
using MathNet.Numerics.LinearAlgebra;

#endregion

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    using Welsario.Framework;

    /// <summary>
    ///     Содержит математические функции работы с двухмерной и
    ///     трехмерной геометрией.
    /// </summary>
    public static class Geometry
    {
        /// <summary>
        ///     Создает окружность из указанного количества точек.
        /// </summary>
        /// <param name="center">
        ///     Центр окружности.
        /// </param>
        /// <param name="radius">
        ///     Радиус окружности.
        /// </param>
        /// <param name="count">
        ///     Количество точек.
        /// </param>
        /// <returns>
        ///     Массив созданных точек.
        /// </returns>
        public static Vector2[] Circle(Vector2 center, float radius, int count)
        {
            // Points are spaced evenly starting at angle 0. With Sin on X and Cos on Y the first
            // point lies at (0, radius) from the centre. For count 4 the step is pi/2, giving
            // offsets (0,r), (r,0), (0,-r), (-r,0).
            double step = 2*Math.PI/count;

            return Enumerable.Range(0, count).Select(w =>

                center + radius*new Vector2(Math.Sin(w*step), Math.Cos(w*step))).ToArray();
        }

        /// <summary>
        ///     Вычисляет кротчайшее расстояние от трехмерной точки до
        ///     отрезка.
        /// </summary>
        /// <param name="p0">
        ///     Начало отрезка.
        /// </param>
        /// <param name="p1">
        ///     Конец отрезка.
        /// </param>
        /// <param name="point">
        ///     Внешняя точка.
        /// </param>
        /// <returns>
        ///     Проекция точки на отрезок и расстояние.
        /// </returns>
        public static Tuple<Vector3, double>? LineDistance3(Vector3 p0, Vector3 p1, Vector3 point)
        {
            // v is the distance along the segment from p0 to the foot of the perpendicular, and
            // the range checks below compare it with the segment length.
            Vector3 norm = (p1 - p0).Normalize();

            double v = (point - p0).DotProduct(norm);

            // Unlike LineDistance2, a projection falling outside the segment gives null here
            // instead of snapping to an end.
            if (v < 0)
            {
                return null;
            }

            if (v > (p1 - p0).Length)
            {
                return null;
            }

            Vector3 res = p0 + v*norm;

            return new Tuple<Vector3, double>(res, (point - res).Length);
        }

        /// <summary>
        ///     Вычисляет кротчайшее расстояние от трехмерной точки до
        ///     отрезка.
        /// </summary>
        /// <param name="p0">
        ///     Начало отрезка.
        /// </param>
        /// <param name="p1">
        ///     Конец отрезка.
        /// </param>
        /// <param name="point">
        ///     Внешняя точка.
        /// </param>
        /// <returns>
        ///     Проекция точки на отрезок и расстояние.
        /// </returns>
        public static Tuple<Vector3, double> LineDistance2(Vector3 p0, Vector3 p1, Vector3 point)
        {
            Vector3 norm = (p1 - p0).Normalize();

            double v = (point - p0).DotProduct(norm);

            // Projections before p0 or past p1 clamp to that end point, so the result is the true
            // distance to the segment rather than to the line.
            if (v < 0)
            {
                return new Tuple<Vector3, double>(p0, (point - p0).Length);
            }

            if (v > (p1 - p0).Length)
            {
                return new Tuple<Vector3, double>(p1, (point - p1).Length);
            }

            var res = p0 + v*norm;

            return new Tuple<Vector3, double>(res, (point - res).Length);
        }

        /// <summary>
        ///     Вычисляет кротчайшее расстояние от трехмерной точки до
        ///     отрезка, а так же коэффициент проекции.
        /// </summary>
        /// <param name="p0">
        ///     Начало отрезка.
        /// </param>
        /// <param name="p1">
        ///     Конец отрезка.
        /// </param>
        /// <param name="point">
        ///     Внешняя точка.
        /// </param>
        /// <returns>
        ///     Проекция точки на отрезок и расстояние.
        /// </returns>
        public static Tuple<double, double> LineDistanceAndProjectionK(Vector3 p0, Vector3 p1, Vector3 point)
        {
            // A zero-length segment is handled separately because dividing by length below would
            // give NaN. Its distance is just the distance to p0, with ratio 0.
            double length = (p1 - p0).Length;

            if (length == 0)
            {
                return new Tuple<double, double>((point - p0).Length, 0);
            }

            Vector3 norm = (p1 - p0)/length;

            double v = (point - p0).DotProduct(norm);

            var res = p0 + v*norm;

            // The second value is the projection ratio along p0->p1 and is not clamped: 0 at p0, 1
            // at p1, negative before p0 and above 1 past p1. The distance is measured to the
            // infinite line.
            return new Tuple<double, double>((point - res).Length, v/length);
        }

        /// <summary>
        ///     Вычисляет кротчайшее расстояние от трехмерной точки до
        ///     отрезка.
        /// </summary>
        /// <param name="p0">
        ///     Начало отрезка.
        /// </param>
        /// <param name="p1">
        ///     Конец отрезка.
        /// </param>
        /// <param name="point">
        ///     Внешняя точка.
        /// </param>
        /// <returns>
        ///     Расстояние.
        /// </returns>
        public static double LineDistance(Vector3 p0, Vector3 p1, Vector3 point)
        {
            // Distance to the segment, with end clamping via LineDistance2.
            return LineDistance2(p0, p1, point).Value2;
        }

        /// <summary>
        ///     Вычисляет межлу прямыми в трехмерном пространстве.
        /// </summary>
        /// <param name="line1">
        ///     Первая прямая.
        /// </param>
        /// <param name="line2">
        ///     Вторая прямая.
        /// </param>
        /// <returns>
        ///     Пара точек: проекция первой точки на вторую и наоборот.
        /// </returns>
        public static Tuple<Vector3, Vector3>? LinesDistance(Line3D line1, Line3D line2)
        {
            Vector3 p0 = line1.Direction;

            Vector3 p1 = line2.Direction;

            Vector3 p2 = line1.Point;

            Vector3 p3 = line2.Point;

            // The cross product of the directions is perpendicular to both lines, and a zero
            // length means they are parallel. With parallel lines there is no unique closest pair,
            // hence null.
            var dirn = Vector3.CrossProduct(p0, p1);

            if (dirn.Length == 0)
            {
                return null;
            }

            dirn = dirn.Normalize();

            // This plane passes through line2 with normal dirn, so it contains line2. Projecting
            // line1 onto it and intersecting the result with line2 gives the foot on line2.
            var plane = new Plane3DMath.Plane(p3, dirn);

            var q5 = Plane3DMath.ProjectPointOnPlane(plane, p2);

            var c = Vector3.CrossProduct(p1, p0);

            var q1 = p3 + (Vector3.CrossProduct(q5.Value1 - p3, p0).DotProduct(c)/c.DotProduct(c))*p1;

            // Moving back from the line2 foot along dirn by the signed plane distance returns to
            // the matching point on line1. The result order is (point on line2, point on line1).
            Vector3 q0 = q1 + (q5.Value2)*dirn;

            return new Tuple<Vector3, Vector3>(q1, q0);
        }


        /// <summary>
        ///     Возвращает конечный периметр прямоугольника,
        ///     заданного множеством точек.
        /// </summary>
        /// <param name="angle">
        ///     Угол.
        /// </param>
        /// <param name="points">
        ///     Набор точек.
        /// </param>
        /// <returns>
        ///     Периметр.
        /// </returns>
        public static double GetRectBoundsPerimeter(double angle, Vector2[] points)
        {
            Matrix3x3 transform = Matrix3x3.Rotate(angle);

            // The query is deferred, so each of the four Min/Max calls below re-rotates every
            // point. GetBoundRectangle materialises the rotation with ToArray.
            var transformed = points.Select(p => p*transform);

            double x1 = transformed.Select(p => p.X).Min();

            double x2 = transformed.Select(p => p.X).Max();

            double y1 = transformed.Select(p => p.Y).Min();

            double y2 = transformed.Select(p => p.Y).Max();

            double width = x2 - x1;

            double height = y2 - y1;

            // The perimeter of the axis-aligned box around the points after rotating them by
            // angle.
            return (width + height)*2;
        }

        /// <summary>
        ///     Аппроксимирует множество двухмерных точек прямоугольником
        ///     с минимальным периметром.
        /// </summary>
        /// <param name="points">
        ///     Массив точек.
        /// </param>
        /// <returns>
        ///     Прямоугольник.
        /// </returns>
        public static LARectangle? FitRectangle(Vector2[] points)
        {
            // This is a brute-force search of 100 angles in steps of pi/200, covering [0, pi/2). A
            // quarter turn is enough because rotating by 90 degrees only swaps width and height
            // and keeps the perimeter. The result has at most pi/400 angular error.
            var bestAngle = Enumerable.Range(0, 100).
                Select(aIndex => new
                                     {
                                         aIndex,

                                         ang = (aIndex*Math.PI)/200
                                     }).

                Select(a => new
                                {
                                    a, 

                                    perimeter = GetRectBoundsPerimeter(a.ang, points)
                                }).

                OrderBy(a => a.perimeter).

                Select(a => new
                                {
                                    ang = a.a.ang, 

                                    a.perimeter
                                }).First();

            LARectangle res = GetBoundRectangle(bestAngle.ang, points);

            return res;
        }

        private static LARectangle PostProcessUpDown(LARectangle rect)
        {
            // The matrix maps world to rectangle-local coordinates, and the inverse maps local
            // back to world. The check flips the rectangle by pi when its local +Y half-height end
            // lies lower in world Y than the -Y end, which fixes which way it faces.
            Matrix3x3 tRect = Matrix3x3.Translate(-rect.Center.X, -rect.Center.Y) *Matrix3x3.Rotate(rect.Angle);

            tRect = tRect.Invert();

            if ((new Vector2(0, rect.Height/2)*tRect).Y < (new Vector2(0, -rect.Height/2)*tRect).Y)
            {
                rect.Angle += Math.PI;
            }

            return rect;
        }

        private static LARectangle PostProcessRectangle(LARectangle rect)
        {
            // This keeps Width as the longer side: when Height is longer, the sides are swapped
            // and the angle turns by a quarter, which describes the same box.
            if (rect.Height > rect.Width)
            {
                return PostProcessUpDown(new LARectangle
                                             {
                                                 Center = rect.Center,

                                                 Angle = rect.Angle + Math.PI/2,

                                                 Width = rect.Height,

                                                 Height = rect.Width
                                             });
            }

            return PostProcessUpDown(rect);
        }


        /// <summary>
        ///     Рассчитывает минимальный прямоугольник, описанный в
        ///     множестве точек.
        /// </summary>
        /// <param name="angle">
        ///     Угол.
        /// </param>
        /// <param name="points">
        ///     Множество точек.
        /// </param>
        /// <returns>
        ///     Минимальный прямоугольник, описанный в
        ///     множестве точек.
        /// </returns>
        public static LARectangle GetBoundRectangle(double angle, Vector2[] points)
        {
            Matrix3x3 transform = Matrix3x3.Rotate(angle);

            var transformed = points.Select(p => p*transform).ToArray();

            double x1 = transformed.Select(p => p.X).Min();

            double x2 = transformed.Select(p => p.X).Max();

            double y1 = transformed.Select(p => p.Y).Min();

            double y2 = transformed.Select(p => p.Y).Max();

            double width = x2 - x1;

            double height = y2 - y1;

            return PostProcessRectangle(
                new LARectangle
                    {

                        Angle = angle,

                        Center = new Vector2((x1 + x2)/2, (y1 + y2)/2)*transform.Invert(),

                        Height = height,

                        Width = width
                    });
        }
    }
}
