/*
 * Реализация алгоритма триангуляции,
 * вычисляющего разбиение множества точек на
 * выпуклые треугольники.
 */

using System;
using System.Collections.Generic;
using Welsario.Math.Geometry;
using Welsario.MultiVox;


namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Builds triangles over a point set by advancing a queue of directed edges, starting from the
    /// leftmost point. Each edge is closed with the best vertex on its positive side.
    /// </summary>
    public static class Triangulation
    {

        // Ребро многоугольника (пары индексов
        // вершин).
        private class Edge
        {
            /// <summary>
            /// Indices into the vertex array. Direction matters, because RemoveEdge matches the
            /// ordered pair only.
            /// </summary>
            public int n1;
            public int n2;

            public Edge(int n1, int n2)
            {
                this.n1 = n1;
                this.n2 = n2;
            }
        }



        // Инициализация "фронта" многоугольника
        // кратчайшим ребром.
        private static Edge initFrontier(XAController.Vertex[] vertices)
        {
            // n1 ends at the first vertex with the smallest X.
            int n1 = 0;
            int n2 = 0;
            double minatan = double.NegativeInfinity, minDy = double.NegativeInfinity;

            // Поиск минимальной X-координаты.
            for (int i = 1; i < vertices.Length; i++)
                if (vertices[i].P.X < vertices[n1].P.X)
                    n1 = i;

            // Выбираем, среди всех ребер (n1,i) начальное -
            // имеющее максимальный тангенс угла наклона (для случая Y = max_int).
            for (int i = 0; i < vertices.Length; i++)
                if (i != n1)
                {
                    double atan;
                    if (vertices[i].P.X == vertices[n1].P.X)
                    {
                        if (vertices[i].P.Y > vertices[n1].P.Y)
                            atan = double.PositiveInfinity;
                        else
                            atan = double.NegativeInfinity;
                    }
                    else
                    {
                        atan = (vertices[i].P.Y - vertices[n1].P.Y) / (vertices[i].P.X - vertices[n1].P.X);
                    }
                    // Keeps the steepest slope from n1, with a point straight above winning as
                    // +infinity. On equal slopes the smaller |dy| wins: from (0,0), (1,1) beats
                    // (2,2) in either order.
                    if ((atan > minatan) || (atan == minatan &&
                        minDy > System.Math.Abs(vertices[i].P.Y - vertices[n1].P.Y)))
                    {
                        minatan = atan;
                        minDy = System.Math.Abs(vertices[i].P.Y - vertices[n1].P.Y);
                        n2 = i;
                    }
                }
                return new Edge(n1, n2);
        }



        // (x1*x2+y1*y2)/(sqrt(x1^2+y1^2)*sqrt(x2^2+y2^2).
        private static double Angle(double x1, double y1, double x2, double y2)
        {
            // Returns the cosine of the angle between the two vectors. A zero-length vector (k
            // coinciding with an edge end) gives NaN, which fails the < best_at test, so such a
            // point is never picked.
            return
                (x1 * x2 + y1 * y2) /
                (System.Math.Sqrt(x1 * x1 + y1 * y1) *
                System.Math.Sqrt(x2 * x2 + y2 * y2));
        }



        // Удаление ребра
        // (если оно может быть удалено)
        // из набора ребер.
        private static bool RemoveEdge(List<Edge> edges, int n1, int n2)
        {
            // Returns true only when the exact ordered pair was found and removed.
            int i = edges.FindIndex(delegate(Edge w) { return (w.n1 == n1) && (w.n2 == n2); });
            if (i >= 0)
            {
                edges.RemoveAt(i);
                return true;
            }
            return false;
        }



        // "Триангуляция" множества точек.
        // !!! Возможны пересечения треугольников в кольцах.
        // !!! Точки не являются уникальными.
        public static XAController.Triangle[] Triangulate(XAController.Vertex[] vertices)
        {
            List<XAController.Triangle> triangles = new List<XAController.Triangle>();
            List<Edge> edges = new List<Edge>();
            edges.Add(initFrontier(vertices));
            // Runs until every queued edge has been either closed by a triangle or dropped.
            while (edges.Count > 0)
            {
                Edge ed = edges[0];
                edges.RemoveAt(0);
                // Направленное ребро.
                double A = vertices[ed.n2].P.Y - vertices[ed.n1].P.Y;
                double B = vertices[ed.n1].P.X - vertices[ed.n2].P.X;
                // Дополняем уравнение прямой,
                // проходящей по ребру по правую сторону.
                double C = vertices[ed.n1].P.Y * vertices[ed.n2].P.X -
                    vertices[ed.n2].P.Y * vertices[ed.n1].P.X;
                // Поиск лучшей вершины для натягивания
                // ребра.
                int best_nk = -1;
                // The start value of 1.0 is the cosine of zero. The smallest cosine means the
                // widest angle at k over the edge: for the edge (0,0)-(0,1), k=(1,0.5) gives 0.6
                // and beats k=(2,0.5) at about 0.88. On ties the first vertex wins.
                double best_at = 1.0;
                for (int k = 0; k < vertices.Length; k++)
                    // Вершину разрешено выбирать только по
                    // одну сторону ребра.
                    if (vertices[k].P.X * A +
                        vertices[k].P.Y * B + C > 0)
                    {
                        double at = Angle(
                            vertices[k].P.X - vertices[ed.n1].P.X,
                            vertices[k].P.Y - vertices[ed.n1].P.Y,
                            vertices[k].P.X - vertices[ed.n2].P.X,
                            vertices[k].P.Y - vertices[ed.n2].P.Y);
                        if (at < best_at)
                        {
                            best_at = at;
                            best_nk = k;
                        }
                    }
                // With no vertex on that side, the edge lies on the boundary and is simply
                // dropped.
                if (best_nk != -1)
                {
                    // Удаляем ребра, которые совпадают
                    // с вновь сформированными.
                    if (!RemoveEdge(edges, best_nk, ed.n1))
                        edges.Add(new Edge(ed.n1, best_nk));
                    if (!RemoveEdge(edges, ed.n2, best_nk))
                        edges.Add(new Edge(best_nk, ed.n2));
                    // Добавляем в набор найденный треугольник.
                    XAController.Triangle tr = new XAController.Triangle();
                    tr.V1 = vertices[ed.n1];
                    tr.V2 = vertices[ed.n2];
                    tr.V3 = vertices[best_nk];
                    triangles.Add(tr);
                }
            }
            return triangles.ToArray();
        }
    }
}
