using System;

#region

using System.Collections.Generic;
using System.Linq;

#endregion

namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    /// <summary>
    ///     Прямоугольная область в двухмерном векторном пространстве.
    /// </summary>
    public struct Rectangle2D
    {
        /// <summary>
        ///     Нижний левый угол области.
        /// </summary>
        public Vector2 MinConer
        {
            get
            {
                return new Vector2(X, Y);
            }
        }


        /// <summary>
        ///     Верхний правый угол области.
        /// </summary>
        public Vector2 MaxConer
        {
            get
            {
                return new Vector2(X + Width, Y + Height);
            }
        }

        /// <summary>
        ///     Получает правую координату прямоугольника.
        /// </summary>
        public double MaxX
        {
            get
            {
                return X + Width;
            }
        }

        /// <summary>
        ///     Получает нижнюю координата прямоугольника.
        /// </summary>
        public double MaxY
        {
            get
            {
                return Y + Height;
            }
        }

        /// <summary>
        ///     Получает центр прямоугольника.
        /// </summary>
        public Vector2 Center
        {
            get
            {
                return new Vector2(X + Width / 2d, Y + Height / 2d);
            }
        }


        /// <summary>
        ///     X координата.
        /// </summary>
        public double X;

        /// <summary>
        ///     Y координата.
        /// </summary>
        public double Y;

        /// <summary>
        ///     Ширина.
        /// </summary>
        public double Width;

        /// <summary>
        ///     Высота.
        /// </summary>
        public double Height;


        /// <summary>
        ///     Создает новый объект типа
        ///     <see cref="Rectangle2D" />.
        /// </summary>
        /// <param name="x">
        ///     X координата.
        /// </param>
        /// <param name="y">
        ///     Y координата.
        /// </param>
        /// <param name="width">
        ///     Ширина.
        /// </param>
        /// <param name="height">
        ///     Высота.
        /// </param>
        public Rectangle2D(double x, double y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        ///     Проверяет содержит ли прямоугольная оласть в себе заданную
        ///     точку.
        /// </summary>
        /// <param name="p">
        ///     Точка.
        /// </param>
        /// <returns>
        ///     Значение <c>true</c> если прямоугольник содержит
        ///     заданную точку, в противном случае - значение <c>false</c>.
        /// </returns>
        public bool Contains(Vector2 p)
        {
            // Half-open test: the left and top edges count as inside, the right and bottom edges
            // (MaxX, MaxY) do not, so adjacent rectangles never both contain a shared edge point.
            if (p.X >= this.X && p.X < this.MaxX && p.Y >= this.Y && p.Y < this.MaxY)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Проверяет содержит ли прямоугольная оласть в себе заданную
        ///     точку.
        /// </summary>
        /// <param name="x">
        ///     Координата x точки.
        /// </param>
        /// <param name="y">
        ///     Координата y точки.
        /// </param>
        /// <returns>
        ///     Значение <c>true</c> если прямоугольник содержит
        ///     заданную точку, в противном случае - значение <c>false</c>.
        /// </returns>
        public bool Contains(double x, double y)
        {
            // Same half-open rule as the vector overload: a point exactly on MaxX or MaxY is
            // outside.
            if (x >= this.X && x < this.MaxX && y >= this.Y && y < this.MaxY)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Проверяет пересекается ли данный прямоугольник с
        ///     заданным.
        /// </summary>
        /// <param name="another">
        ///     Прямоугольник.
        /// </param>
        /// <returns>
        ///     Значение <c>true</c> если прямоугольники пересекаются,
        ///     в противном случае - значение <c>false</c>.
        /// </returns>
        public bool Intersects(Rectangle2D another)
        {
            // Closed test, unlike Contains: rectangles that only touch along an edge or at a
            // corner count as intersecting, for example (0,0,1,1) and (1,0,1,1).
            return (this.X <= another.MaxX)
                   && (this.MaxX >= another.X)
                   && (this.Y <= another.MaxY)
                   && (this.MaxY >= another.Y);
        }

        /// <summary>
        ///     Создает новый прямоугольник как пересечение данного
        ///     прямоугольника и заданного.
        /// </summary>
        /// <param name="another">
        ///     Прямоугольник для пересечения.
        /// </param>
        /// <returns>
        ///     Новый прямоугольник.
        /// </returns>
        public Rectangle2D Intersection(Rectangle2D another)
        {
            // Nothing here checks that the rectangles overlap, so disjoint inputs give a negative
            // width or height, for example (0,0,1,1) with (3,0,1,1) gives x 3 and width -2.
            double x1 = Math.Max(X, another.X);

            double y1 = Math.Max(Y, another.Y);

            double x2 = Math.Min(MaxX, another.MaxX);

            double y2 = Math.Min(MaxY, another.MaxY);

            return new Rectangle2D(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        ///     Создает новый прямоугольник как объединение данного
        ///     и заданного прямоугольников.
        /// </summary>
        /// <param name="another">
        ///     Прямоугольник для объединения.
        /// </param>
        /// <returns>
        ///     Новый прямоугольник.
        /// </returns>
        public Rectangle2D Union(Rectangle2D another)
        {
            // The result covers both inputs plus any gap between them, for example (0,0,1,1) with
            // (3,0,1,1) gives (0,0,4,1).
            double x1 = Math.Min(X, another.X);

            double y1 = Math.Min(Y, another.Y);

            double x2 = Math.Max(MaxX, another.MaxX);

            double y2 = Math.Max(MaxY, another.MaxY);

            return new Rectangle2D(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        ///     Создает новый прямоугольник как объединение данного
        ///     прямоугольника и точки.
        /// </summary>
        /// <param name="point">
        ///     Точка для объединения.
        /// </param>
        /// <returns>
        ///     Новый прямоугольник.
        /// </returns>
        public Rectangle2D Union(Vector2 point)
        {
            // A point inside the rectangle leaves it unchanged, and a point outside stretches only
            // the sides it lies beyond.
            double x1 = Math.Min(X, point.X);

            double y1 = Math.Min(Y, point.Y);

            double x2 = Math.Max(MaxX, point.X);

            double y2 = Math.Max(MaxY, point.Y);

            return new Rectangle2D(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        ///     Создает новый прямоугольник как объединения множества
        ///     заданных прямоугольников.
        /// </summary>
        /// <param name="rectangles">
        ///     Прямоугольники для объединения.
        /// </param>
        /// <returns>
        ///     Новый прямоугольник.
        /// </returns>
        public static Rectangle2D Union(IEnumerable<Rectangle2D> rectangles)
        {
            // Seeding with the first element means it is united with itself once, which is
            // harmless. First() throws on an empty sequence, and the sequence is enumerated twice.
            Rectangle2D r = rectangles.First();

            foreach (var rect in rectangles)
            {
                r = r.Union(rect);
            }

            return r;
        }

        /// <summary>
        ///     Создает новый прямоугольник как объединения множества
        ///     заданных точек.
        /// </summary>
        /// <param name="points">
        ///     Точки для объединения.
        /// </param>
        /// <returns>
        ///     Новый прямоугольник.
        /// </returns>
        public static Rectangle2D Union(Vector2[] points)
        {
            // Each Min or Max call walks the array again, four passes in all. An empty array
            // throws, and a single point gives zero width and height.
            double x1 = points.Min(p => p.X);

            double y1 = points.Min(p => p.Y);

            double x2 = points.Max(p => p.X);

            double y2 = points.Max(p => p.Y);

            return new Rectangle2D(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        ///     Создает новый прямоугольник как пересечения множества
        ///     заданных прямоугольников.
        /// </summary>
        /// <param name="rectangles">
        ///     Прямоугольники для пересечения.
        /// </param>
        /// <returns>
        ///     Новый прямоугольник.
        /// </returns>
        public static Rectangle2D Intersection(IEnumerable<Rectangle2D> rectangles)
        {
            // Seeding with the first element means it is intersected with itself once, which is
            // harmless. First() throws on an empty sequence, and if any two inputs are disjoint
            // the result can end with a negative size.
            Rectangle2D r = rectangles.First();

            foreach (var rect in rectangles)
            {
                r = r.Intersection(rect);
            }

            return r;
        }
    }
}
