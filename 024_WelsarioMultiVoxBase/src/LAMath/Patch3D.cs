namespace Welsario.MultiVox.Base.LAMath
{
    using Math = System.Math;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    public class Patch3D : ICloneable
    {
        private const double epsilon = 0.0001;

        public Vertex[] Vertices;

        public Polygon[] Polygons;

        public struct Vertex
        {
            public Vector3 Point;
            public Vector3 Normal;
            public Vector3 Velocity;

            public Vertex(Vector3 point, Vector3 normal, Vector3 velocity)
            {
                Point = point;
                Normal = normal;
                Velocity = velocity;
            }
        }

        public struct Polygon
        {
            public int V1;
            public int V2;
            public int V3;

            public Polygon(int v1, int v2, int v3)
            {
                V1 = v1;
                V2 = v2;
                V3 = v3;
            }

            public override string ToString()
            {
                return V1 + "; " + V2 + "; " + V3;
            }
        }



        /// <summary>
        /// A triangle index paired with the squared distance from the query point to the triangle's
        /// centroid.
        /// </summary>
        private struct SortTriangle
        {
            // индекс треугольника
            public int i;
            // расстояние
            public double distance;

            public SortTriangle(int i, double distance)
            {
                this.i = i;
                this.distance = distance;
            }
        }

        /// <summary>
        /// The polygon index and the two parameters of the point along V1→V2 and V1→V3 of that
        /// polygon.
        /// </summary>
        private struct PointOnPatch
        {
            // индекс полигона
            public int Polygon;
            // первый параметр положения точки на полигоне
            public double Position1;
            // второй параметр положения точки на полигоне
            public double Position2;

            public PointOnPatch(int polygon, double position1, double position2)
            {
                Polygon = polygon;
                Position1 = position1;
                Position2 = position2;
            }
        }

        /// <summary>
        /// Создание патча по указанным параметрам.
        /// </summary>
        /// <param name="side1">Вершины первого контура.</param>
        /// <param name="side2">Вершины второго контура, при этом его начало должно лежать близко к концу первого контура.</param>
        /// <param name="side3">Вершины третьего контура, при этом его начало должно лежать близко к концу второго контура.</param>
        /// <param name="side4">Вершины четвертого контура, при этом его начало должно лежать близко к концу третьего контура.</param>
        /// <param name="dim1">Количество вершин вдоль первого и третьего контуров.</param>
        /// <param name="dim2">Количество вершин вдоль второго и четвертого контуров.</param>
        /// <returns>Возвращает нормальный патч.</returns>
        /// <exception cref="ArgumentException">Возбуждается при неправильном размере массива контура.</exception>
        public static Patch3D BuildPatch3D(Vector3[] side1, Vector3[] side2, Vector3[] side3, Vector3[] side4, int dim1, int dim2)
        {
            // At most one side may be null. That side is later reconstructed from its opposite
            // side.
            int count = 0;
            if (side1 == null) count++;
            if (side2 == null) count++;
            if (side3 == null) count++;
            if (side4 == null) count++;
            if (count > 1) throw new ArgumentException("Only 1 side can be null");

            // выровняем стороны по ориентации
            if (NeedReverse(side1, side4, side2)) side1 = Shape3DMath.Reverse(side1);
            if (NeedReverse(side2, side1, side3)) side2 = Shape3DMath.Reverse(side2);
            if (NeedReverse(side3, side4, side2)) side3 = Shape3DMath.Reverse(side3);
            if (NeedReverse(side4, side1, side3)) side4 = Shape3DMath.Reverse(side4);

            return BuildOrientPatch3D(side1, side2, side3, side4, dim1, dim2);
        }

        /// <summary>
        /// Создание патча по указанным параметрам.
        /// </summary>
        /// <param name="side1">Вершины первого контура.</param>
        /// <param name="side2">Вершины второго контура, при этом его начало должно лежать близко к концу первого контура.</param>
        /// <param name="side3">Вершины третьего контура, при этом его начало должно лежать близко к концу второго контура.</param>
        /// <param name="side4">Вершины четвертого контура, при этом его начало должно лежать близко к концу третьего контура.</param>
        /// <param name="dim1">Количество вершин вдоль первого и третьего контуров.</param>
        /// <param name="dim2">Количество вершин вдоль второго и четвертого контуров.</param>
        /// <returns>Возвращает нормальный патч с вычисленными скоростями вершин.</returns>
        public static Patch3D BuildPatch3D(Patch3D.Vertex[] side1, Patch3D.Vertex[] side2, Patch3D.Vertex[] side3, Patch3D.Vertex[] side4, int dim1, int dim2)
        {
            // A null side stays null, so the single permitted missing side passes through to the
            // point-based builder.
            Func<Vertex[], Vector3[]> Trans = w => w == null ? null : w.Select(w2 => w2.Point).ToArray();

            // сначала построим чистый патч
            Patch3D p = Patch3D.BuildPatch3D(Trans(side1), Trans(side2), Trans(side3), Trans(side4), dim1, dim2);
            // Null means the dimensions were below 2 or the sides were too degenerate to span a
            // patch. In that case no velocities are computed.
            if (p == null) return null;

            // теперь вычислим скорости в вершинах
            p.ComputeVelocities(side1, side2, side3, side4, dim1, dim2);

            return p;
        }

        /// <summary>
        /// Проверяем нужно ли менять ориентацию contour для коннекта с контурами side1 и side2.
        /// </summary>
        /// <param name="side">Контур, который нужно ориентировать.</param>
        /// <param name="side1">Вершины первого контура.</param>
        /// <param name="side2">Вершины второго контура.</param>
        /// <returns>true , если нужно изменить ориентацию.</returns>
        private static bool NeedReverse(Vector3[] side, Vector3[] side1, Vector3[] side2)
        {
            if (side == null) return false;
            Vector3 v1 = side[0];
            Vector3 v2 = side[side.Length - 1];
            // если первый контур уже существует
            if (side1 != null)
            {
                return !(MinDistance(v1, side1) < MinDistance(v2, side1));
            }
            return !(MinDistance(v2, side2) < MinDistance(v1, side2));
        }

        /// <summary>
        /// Минимальное расстояние от точки до конца данного контура.
        /// </summary>
        /// <param name="p">Точка.</param>
        /// <param name="d">Контур.</param>
        /// <returns>Возвращает минимальное расстояние.</returns>
        private static double MinDistance(Vector3 p, Vector3[] d)
        {
            double l1 = (d[0] - p).LengthSquare;
            double l2 = (d[d.Length - 1] - p).LengthSquare;
            if (l1 < l2) return l1;
            return l2;
        }

        /// <summary>
        /// Создание патча по указанным параметрам.
        /// </summary>
        /// <param name="side1">Вершины первого контура.</param>
        /// <param name="side2">Вершины второго контура, при этом его начало должно лежать близко к концу первого контура.</param>
        /// <param name="side3">Вершины третьего контура, при этом его начало должно лежать близко к концу второго контура.</param>
        /// <param name="side4">Вершины четвертого контура, при этом его начало должно лежать близко к концу третьего контура.</param>
        /// <param name="dim1">Количество вершин вдоль первого и третьего контуров.</param>
        /// <param name="dim2">Количество вершин вдоль второго и четвертого контуров.</param>
        /// <returns>Возвращает нормальный патч.</returns>
        /// <exception cref="ArgumentException">Возбуждается при неправильном размере массива контура.</exception>
        private static Patch3D BuildOrientPatch3D(Vector3[] side1, Vector3[] side2, Vector3[] side3, Vector3[] side4, int dim1, int dim2)
        {
            // A dimension below 2 would make lambda divide by zero, so null is returned instead.
            if (dim1 < 2 || dim2 < 2) return null;

            Patch3D p = new Patch3D();
            // создаем необходимые массивы
            p.Vertices = new Vertex[dim1 * dim2];
            // There are two triangles per grid cell: (dim1-1)*(dim2-1) cells. For example, 3×4
            // vertices give 12 triangles.
            p.Polygons = new Polygon[(dim1 - 1) * (dim2 - 1) * 2];

            // выясняем крайние точки патча
            Vector3 A = side1 == null ? side4[0] : side1[0];
            Vector3 B = side2 == null ? side1.Last() : side2[0];
            Vector3 C = side3 == null ? side2.Last() : side3.Last();
            Vector3 D = side4 == null ? side3[0] : side4.Last();

            // A side whose first and last points coincide is treated as missing. From here on its
            // shape is rebuilt from the opposite side, fitted to the corners.
            if (side1 != null && side1.First() == side1.Last()) side1 = null;
            if (side2 != null && side2.First() == side2.Last()) side2 = null;
            if (side3 != null && side3.First() == side3.Last()) side3 = null;
            if (side4 != null && side4.First() == side4.Last()) side4 = null;

            // если несвязные прямые контуры - то невозможно построить патч
            if (side1 == null && side3 == null) return null;
            if (side2 == null && side4 == null) return null;
            
            // перестраиваем сетку контуров
            Vector3[] rside1 = side1 == null ? Shape3DMath.Reshape3D(Shape3DMath.FitShapeToNewEnds(side3, A, B), dim1) : Shape3DMath.Reshape3D(side1, dim1);
            Vector3[] rside2 = side2 == null ? Shape3DMath.Reshape3D(Shape3DMath.FitShapeToNewEnds(side4, B, C), dim2) : Shape3DMath.Reshape3D(side2, dim2);
            Vector3[] rside3 = side3 == null ? Shape3DMath.Reshape3D(Shape3DMath.FitShapeToNewEnds(side1, D, C), dim1) : Shape3DMath.Reshape3D(side3, dim1);
            Vector3[] rside4 = side4 == null ? Shape3DMath.Reshape3D(Shape3DMath.FitShapeToNewEnds(side2, A, D), dim2) : Shape3DMath.Reshape3D(side4, dim2);

            // вычисляем средние длины сторон
            double sr1 = (rside1.Last() - rside1.First()).Length;
            double sr2 = (rside2.Last() - rside2.First()).Length;
            double sr3 = (rside3.Last() - rside3.First()).Length;
            double sr4 = (rside4.Last() - rside4.First()).Length;

            // вычисляем касательные к ребрам
            Vector3[] ts = ComputeTangentPlanes(rside1, rside2, rside3, rside4, 100);

            Vector3[] v1 = ComputeTangentSide(ts[0], ts[1], dim1);
            Vector3[] v2 = ComputeTangentSide(ts[2], ts[3], dim2);
            Vector3[] v3 = ComputeTangentSide(ts[4], ts[5], dim1);
            Vector3[] v4 = ComputeTangentSide(ts[6], ts[7], dim2);

            // вычисляем патч
            for (int i = 0; i < dim1; i++)
            {
                // lambda runs from 0 at side1's start to 1 at its end. For example, dim1 = 5 and i
                // = 1 give 0.25, so the curve built from side4 gets weight 0.75 and the one from
                // side2 gets 0.25.
                double lambda = (double)i / (double)(dim1 - 1);

                // вычисляем коффициенты для смешивания Side2 и Side4 или Side1 и Side3
                double dst = (rside1[i] - rside3[i]).Length;
                // The end tangents are scaled by how long this cross-section is compared with the
                // side it copies. For example, dst = 2 and sr2 = 4 give k2 = 0.5. A zero-length
                // chord gives 0 rather than dividing by zero.
                double k2 = sr2 == 0 ? 0 : dst / sr2;
                double k4 = sr4 == 0 ? 0 : dst / sr4;
                Vector3[] es = null;
                // When side2 or side4 collapsed to a point, only the surviving opposite side
                // shapes the cross-section. The two branches cannot both run, because a null pair
                // was rejected above.
                if (side2 == null)
                {
                    // вычисляем двухсвязный контур
                    es = Shape3DMath.FitShapeToNewEndsUsingTangents(rside4, rside1[i], v1[i] * k4, rside3[i], v3[i] * k4);
                }
                if (side4 == null)
                {
                    // вычисляем двухсвязный контур
                    es = Shape3DMath.FitShapeToNewEndsUsingTangents(rside2, rside1[i], v1[i] * k2, rside3[i], v3[i] * k2);
                }
                if (side2 != null && side4 != null)
                {
                    // вычисляем двухсвязные контуры для слияния и их существенность
                    Vector3[] es1 = Shape3DMath.FitShapeToNewEndsUsingTangents(rside4, rside1[i], v1[i] * k4, rside3[i], v3[i] * k4);
                    // The two fitted curves are weighted in place, then summed point by point into
                    // es1. es aliases es1, so es1 is consumed here.
                    Shape3DMath.ShapePerPointMultiplyOnDouble(es1, 1 - lambda);
                    Vector3[] es2 = Shape3DMath.FitShapeToNewEndsUsingTangents(rside2, rside1[i], v1[i] * k2, rside3[i], v3[i] * k2);
                    Shape3DMath.ShapePerPointMultiplyOnDouble(es2, lambda);

                    // сливаем контуры
                    es = es1;
                    Shape3DMath.ShapeToShapePerPointAdd(es, es2);
                }
                for (int j = 0; j < dim2; j++)
                {
                    p.Vertices[i * dim2 + j].Point = es[j];
                }
            }

            // теперь в другую сторону
            for (int i = 0; i < dim2; i++)
            {
                double lambda = (double)i / (double)(dim2 - 1);

                // вычисляем коффициенты для смешивания Side1 и Side3 или Side2 и Side4
                double dst = (rside2[i] - rside4[i]).Length;
                double k1 = sr1 == 0 ? 0 : dst / sr1;
                double k3 = sr3 == 0 ? 0 : dst / sr3;
                Vector3[] es = null;

                if (side1 == null)
                {
                    // вычисляем двухсвязный контур
                    es = Shape3DMath.FitShapeToNewEndsUsingTangents(rside3, rside4[i], v4[i] * k3, rside2[i], v2[i] * k3);
                }
                if (side3 == null)
                {
                    // вычисляем двухсвязный контур
                    es = Shape3DMath.FitShapeToNewEndsUsingTangents(rside1, rside4[i], v4[i] * k1, rside2[i], v2[i] * k1);
                }
                if (side1 != null && side3 != null)
                {
                    // вычисляем двухсвязные контуры для слияния и их существенность
                    Vector3[] es1 = Shape3DMath.FitShapeToNewEndsUsingTangents(rside1, rside4[i], v4[i] * k1, rside2[i], v2[i] * k1);
                    Shape3DMath.ShapePerPointMultiplyOnDouble(es1, 1 - lambda);
                    Vector3[] es2 = Shape3DMath.FitShapeToNewEndsUsingTangents(rside3, rside4[i], v4[i] * k3, rside2[i], v2[i] * k3);
                    Shape3DMath.ShapePerPointMultiplyOnDouble(es2, lambda);

                    // сливаем контуры
                    es = es1;
                    Shape3DMath.ShapeToShapePerPointAdd(es, es2);
                }
                for (int j = 0; j < dim1; j++)
                {
                    // The second sweep averages its column curve with the point the first sweep
                    // wrote at the same index. The first loop must therefore run before this one,
                    // or the average reads zero points.
                    p.Vertices[j * dim2 + i].Point = (p.Vertices[j * dim2 + i].Point + es[j]) / 2;
                }
            }

            // создаем полигоны
            for (int x = 0; x < dim1 - 1; x++)
            {
                for (int y = 0; y < dim2 - 1; y++)
                {
                    // Each grid cell (x, y) yields two triangles stored side by side at index
                    // (x*(dim2-1)+y)*2, and vertex (x, y) lives at x*dim2+y. For example, with
                    // dim2 = 3 and cell (1, 0): i = 4, j = 3, giving triangles (3, 6, 4) and (6,
                    // 7, 4). Both share the diagonal 6-4 with the same winding, so GetBoundaries
                    // cancels it.
                    int i = (x * (dim2 - 1) + y) * 2;
                    int j = x * dim2 + y;
                    p.Polygons[i] = new Polygon(j, j + dim2, j + 1);
                    p.Polygons[i + 1] = new Polygon(j + dim2, j + dim2 + 1, j + 1);
                }
            }

            // генерируем нормали
            p.GenerateNormals();

            return p;
        }

        /// <summary>
        /// Генерирование нормалей.
        /// </summary>
        public void GenerateNormals()
        {
            int[] counter = new int[Vertices.Length];

            // 1... установка их в ноль
            for (int i = 0; i < Vertices.Length; i++)
            {
                Vertices[i].Normal = new Vector3(0, 0, 0);
            }

            // 2... подсчет нормалей для вершин полигонов
            for (int i = 0; i < Polygons.Length; i++)
            {
                Polygon polygon = Polygons[i];
                Vector3 u = Vertices[polygon.V2].Point - Vertices[polygon.V1].Point;
                Vector3 v = Vertices[polygon.V3].Point - Vertices[polygon.V1].Point;
                Vector3 n = Vector3.CrossProduct(u, v).Normalize();
                // A zero cross product means a degenerate triangle. Skipping it keeps it from
                // pulling neighbours' counts without adding a direction.
                if (n != new Vector3(0, 0, 0))
                {
                    Vertices[polygon.V1].Normal.Add(n);
                    Vertices[polygon.V2].Normal.Add(n);
                    Vertices[polygon.V3].Normal.Add(n);
                    counter[polygon.V1]++;
                    counter[polygon.V2]++;
                    counter[polygon.V3]++;
                }
            }
            for (int i = 0; i < Vertices.Length; i++)
            {
                if (counter[i] > 0)
                {
                    Vertices[i].Normal.Divide(counter[i]);
                    Vertices[i].Normal.Normalize();
                }
            }
            // Vertices touched only by degenerate triangles borrow the mean of the other two
            // corners of a triangle. This is a single pass in polygon order, so a normal filled in
            // here can feed a later triangle, and the result depends on that order.
            for (int i = 0; i < Polygons.Length; i++)
            {
                Polygon polygon = Polygons[i];
                Vector3 n1 = Vertices[polygon.V1].Normal;
                Vector3 n2 = Vertices[polygon.V2].Normal;
                Vector3 n3 = Vertices[polygon.V3].Normal;
                if (n1 == new Vector3(0, 0, 0))
                {
                    Vertices[polygon.V1].Normal = ((n2 + n3) / 2).Normalize();
                }
                if (n2 == new Vector3(0, 0, 0))
                {
                    Vertices[polygon.V2].Normal = ((n1 + n3) / 2).Normalize();
                }
                if (n3 == new Vector3(0, 0, 0))
                {
                    Vertices[polygon.V3].Normal = ((n2 + n1) / 2).Normalize();
                }
            }
            // 3... проверка итоговых нормалей
            for (int i = 0; i < Vertices.Length; i++)
            {
                Vector3 tt = Vertices[i].Normal;
                if (tt == new Vector3())
                {
                    throw new Exception("Normal is null");
                }
            }
        }

        /// <summary>
        /// Добавление ребра; если уже есть встречное ребро, оба взаимно уничтожаются.
        /// </summary>
        /// <param name="edges">Списки рёбер по вершинам.</param>
        /// <param name="v1">Начальная вершина ребра.</param>
        /// <param name="v2">Конечная вершина ребра.</param>
        private void AddEdge(List<int>[] edges, int v1, int v2)
        {
            int count = edges.Length;
            // Indices outside the vertex array are rejected before either list is touched.
            if (v1 >= count || v1 < 0 || v2 >= count || v2 < 0)
            {
                throw new ArgumentException("out of range");
            }
            // ищем встречное ребро
            List<int> reverse = edges[v2];
            int index = reverse.IndexOf(v1);
            if (index == -1)
            {
                edges[v1].Add(v2);
                return;
            }
            reverse.RemoveAt(index);
        }

        /// <summary>
        /// Получение массива контуров границ патча.
        /// </summary>
        /// <returns>Возвращает массив контуров, которые образуют границы патча.</returns>
        /// <remarks>В результате могут получиться вырожденные массивы, если патч содержит внутренности.</remarks>
        public int[][] GetBoundaries()
        {
            // возвращаемый результат
            List<int[]> contours = new List<int[]>();
            // количество вершин
            int count = Vertices.Length;
            // определяем добавленные рёбра
            List<int>[] reverseEdges = new List<int>[count];

            for (int i = 0; i < count; i++)
            {
                reverseEdges[i] = new List<int>();
            }
            // добавление всех рёбер в массив
            for (int i = 0; i < Polygons.Length; i++)
            {
                int j = Polygons[i].V1;
                int k = Polygons[i].V2;
                int l = Polygons[i].V3;
                AddEdge(reverseEdges, j, k);
                AddEdge(reverseEdges, k, l);
                AddEdge(reverseEdges, l, j);
            }

            bool[] visited = new bool[count];
            // текущий индекс вершины
            int currentVertex = 1;
            // следующий индекс вершины
            int nextVertex = 0;

            // перебираем всех возможные вершины в поиске замкнутых частей полигональной поверхности
            while (currentVertex != -1)
            {
                for (int i = 0; i < count; i++)
                {
                    visited[i] = false;
                }
                // ищем начальную вершину для обхода
                currentVertex = -1;
                for (int i = 0; i < count; i++)
                {
                    if (reverseEdges[i].Count > 0)
                    {
                        currentVertex = i;
                        break;
                    }
                }
                if (currentVertex == -1) break;

                // обходим вершины до тех пор, пока не встретится уже посещённая вершина
                for (int i = 0; i < count; i++)
                {
                    if (reverseEdges[currentVertex].Count == 0)
                    {
                        throw new ArgumentException("bad surface");
                    }
                    if (visited[currentVertex]) break;
                    visited[currentVertex] = true;
                    currentVertex = reverseEdges[currentVertex][0];
                }
                int contourBegin = currentVertex;
                // создаем новый массив
                List<int> next = new List<int>();

                // идем по ребрам одно за другим, пока не вернемся на начальную вершину
                for (int i = 0; i < count; i++)
                {
                    if (reverseEdges[currentVertex].Count == 0)
                        break;
                    next.Add(currentVertex);
                    nextVertex = reverseEdges[currentVertex][0];
                    reverseEdges[currentVertex].RemoveAt(0);
                    if (nextVertex == contourBegin)
                        break;
                    currentVertex = nextVertex;
                }
                // добавляем полученный контур
                contours.Add(next.ToArray());
            }

            return contours.ToArray();
        }

        /// <summary>
        /// Вычисляет касательные плоскости к границам патча.
        /// </summary>
        /// <param name="side1">Первая сторона контура.</param>
        /// <param name="side2">Вторая сторона контура.</param>
        /// <param name="side3">Третья сторона контура.</param>
        /// <param name="side4">Четвертая сторона контура.</param>
        /// <param name="threshold">Порог определения, что контур вырожден.</param>
        /// <returns>Возвращает касательные к границам патча в следующем порядке: start-side1, end-side1, start-side2, end-side2, start-side3, end-side3, start-side4, end-side4.</returns>
        private static Vector3[] ComputeTangentPlanes(Vector3[] side1, Vector3[] side2, Vector3[] side3, Vector3[] side4, double threshold)
        {
            // выясняем длины сторон
            double l1 = (side1.Last() - side1[0]).Length;
            double l2 = (side2.Last() - side2[0]).Length;
            double l3 = (side3.Last() - side3[0]).Length;
            double l4 = (side4.Last() - side4[0]).Length;
            Vector3[] result = new Vector3[8];

            bool f1 = l1 == 0 ? false : !(l3 / l1 > threshold);
            bool f2 = l2 == 0 ? false : !(l4 / l2 > threshold);
            bool f3 = l3 == 0 ? false : !(l1 / l3 > threshold);
            bool f4 = l4 == 0 ? false : !(l2 / l4 > threshold);

            result[0] = f4 ? Shape3DMath.FirstTangent(side4) : Shape3DMath.FirstTangent(side3);
            result[1] = f2 ? Shape3DMath.FirstTangent(side2) : Shape3DMath.LastTangent(side3);
            result[2] = f1 ? Shape3DMath.LastTangent(side1) : Shape3DMath.FirstTangent(side4);
            result[3] = f3 ? Shape3DMath.LastTangent(side3) : Shape3DMath.LastTangent(side4);
            result[4] = f4 ? Shape3DMath.LastTangent(side4) : Shape3DMath.FirstTangent(side1);
            result[5] = f2 ? Shape3DMath.LastTangent(side2) : Shape3DMath.LastTangent(side1);
            result[6] = f1 ? Shape3DMath.FirstTangent(side1) : Shape3DMath.FirstTangent(side2);
            result[7] = f3 ? Shape3DMath.FirstTangent(side3) : Shape3DMath.LastTangent(side2);
            
            return result;
        }

        /// <summary>
        /// Вычисление касательных направлений вдоль контуров.
        /// </summary>
        /// <param name="t1">Вектор начальной касательной.</param>
        /// <param name="t2">Вектор конечной касательной.</param>
        /// <param name="dim">Размерность массива.</param>
        /// <returns>Возвращает массив векторов, каждый из которых описывает касательную к каждой вершине контура.</returns>
        private static Vector3[] ComputeTangentSide(Vector3 t1, Vector3 t2, int dim)
        {
            Vector3[] v = new Vector3[dim];

            double l1 = t1.Length;
            double l2 = t2.Length;

            for (int i = 0; i < dim; i++)
            {
                // dim must be at least 2, or this divides by zero.
                double ml = (double)i / (double)(dim - 1);

                double l = l1 * (1 - ml) + l2 * ml;

                v[i] = (Vector3.VectorWeightSumm(t1, t2, ml)).Normalize() * l;
            }

            return v;
        }

        /// <summary>
        /// Вставка треугольника в массив с сохранением сортировки.
        /// </summary>
        /// <param name="list">Массив сортированных граней.</param>
        /// <param name="t">Новая грань патча.</param>
        private static unsafe void InsertTriangle(SortTriangle[] list, SortTriangle t)
        {
            // цикл вставки
            fixed (SortTriangle* Ptr = &list[0])
                for (int j = list.Length, i = 0; i < j; i++)
                {
                    // вычисляем необходимость вставки треугольника на i-ой позиции
                    if (t.distance < Ptr[i].distance)
                    {
                        // раздвигаем массив
                        for (int k = j - 1; k > i; k--) Ptr[k] = Ptr[k - 1];
                        // вставляем новый треугольник
                        Ptr[i] = t;
                        break;
                    }
                }
        }

        /// <summary>
        /// Проекция лежащей вблизи патча точки на него.
        /// </summary>
        /// <param name="point">Точка проецирования.</param>
        /// <param name="patch">Проецируемый патч.</param>
        /// <returns>Возвращает точку, лежащую на патче, ближайшую к точке проецирования.</returns>
        public static Vector3 ProjectPointOnPatch3D(Vector3 point, Patch3D patch)
        {
            PointOnPatch position = new PointOnPatch();
            return ProjectPointOnPatch3D(point, patch, out position);
        }

        /// <summary>
        /// Проекция лежащей вблизи патча точки на него.
        /// </summary>
        /// <param name="point">Точка проецирования.</param>
        /// <param name="patch">Проецируемый патч.</param>
        /// <param name="velocity">Вычисленная скорость точки, лежащей на патче, ближайшей к точке проецирования.</param>
        /// <returns>Возвращает точку, лежащую на патче, ближайшую к точке проецирования.</returns>
        public static Vector3 ProjectPointOnPatch3D(Vector3 point, Patch3D patch, out Vector3 velocity)
        {
            PointOnPatch position = new PointOnPatch();
            Vector3 r = ProjectPointOnPatch3D(point, patch, out position);

            Vector3 v1 = patch.Vertices[patch.Polygons[position.Polygon].V1].Velocity;
            Vector3 v2 = patch.Vertices[patch.Polygons[position.Polygon].V2].Velocity;
            Vector3 v3 = patch.Vertices[patch.Polygons[position.Polygon].V3].Velocity;

            // Linear interpolation over the triangle: Position1 runs along V1→V2 and Position2
            // along V1→V3. For example, 0.25 and 0.5 give 0.25·v1 + 0.25·v2 + 0.5·v3.
            velocity = v1 + (v2 - v1) * position.Position1 + (v3 - v1) * position.Position2;

            return r;
        }

        /// <summary>
        /// Проекция лежащей вблизи патча точки на него.
        /// </summary>
        /// <param name="point">Точка проецирования.</param>
        /// <param name="patch">Проецируемый патч.</param>
        /// <param name="position">Позиция точки на полигоне.</param>
        /// <returns>Возвращает точку, лежащую на патче, ближайшую к точке проецирования.</returns>
        private static Vector3 ProjectPointOnPatch3D(Vector3 point, Patch3D patch, out PointOnPatch position)
        {
            // With no valid projection, the zero vector is returned and position stays at polygon
            // 0 with zero parameters.
            Vector3 result = new Vector3();
            double mindst = Double.MaxValue;
            position.Polygon = 0;
            position.Position1 = 0;
            position.Position2 = 0;
            PointOnPatch lPosition = new PointOnPatch(0, 0, 0);

            // создаем отсортированные массива по приоритетам вершин
            int bestCount = 10;
            SortTriangle[] bestTriangles = new SortTriangle[bestCount];
            // The -1 index marks an unused slot. It is skipped when the patch has fewer than ten
            // triangles.
            for (int i = 0; i < bestCount; i++) bestTriangles[i] = new SortTriangle(-1, Double.MaxValue);

            // предварительно отсортируем полигоны по близости к точке
            for (int i = 0; i < patch.Polygons.Length; i++)
            {
                Vector3 a = patch.Vertices[patch.Polygons[i].V1].Point;
                Vector3 b = patch.Vertices[patch.Polygons[i].V2].Point;
                Vector3 c = patch.Vertices[patch.Polygons[i].V3].Point;
                Vector3 m = (a + b + c) / 3;
                SortTriangle triangle = new SortTriangle(i, (m - point).LengthSquare);
                InsertTriangle(bestTriangles, triangle);
            }

            // перебираем ближайшие полигоны
            for (int j = 0; j < bestCount; j++)
            {
                int i = bestTriangles[j].i;
                if (i == -1) continue;

                Vector3 v1 = patch.Vertices[patch.Polygons[i].V1].Point;
                Vector3 v2 = patch.Vertices[patch.Polygons[i].V2].Point;
                Vector3 v3 = patch.Vertices[patch.Polygons[i].V3].Point;

                Vector3 P = ProjectPointOnPolygon(point, v1, v2, v3, out lPosition);

                if (P.Validate())
                {
                    double dst = (point - P).LengthSquare;
                    if (dst < mindst)
                    {
                        mindst = dst;
                        result = P;
                        position = lPosition;
                        position.Polygon = i;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Проецирование точки на полигон.
        /// </summary>
        /// <param name="p">Проецируемая точка.</param>
        /// <param name="v1">Первая вершина полигона.</param>
        /// <param name="v2">Вторая вершина полигона.</param>
        /// <param name="v3">Третья вершина полигона.</param>
        /// <returns>Возвращает ближайшую к проекцируемой точке точку, лежащую на полигоне.</returns>
        private static Vector3 ProjectPointOnPolygon(Vector3 p, Vector3 v1, Vector3 v2, Vector3 v3)
        {
            PointOnPatch pos;
            return ProjectPointOnPolygon(p, v1, v2, v3, out pos);
        }

        /// <summary>
        /// Проецирование точки на полигон.
        /// </summary>
        /// <param name="p">Проецируемая точка.</param>
        /// <param name="v1">Первая вершина полигона.</param>
        /// <param name="v2">Вторая вершина полигона.</param>
        /// <param name="v3">Третья вершина полигона.</param>
        /// <param name="position">Позиция точки на полигоне.</param>
        /// <returns>Возвращает ближайшую к проекцируемой точке точку, лежащую на полигоне.</returns>
        private static Vector3 ProjectPointOnPolygon(Vector3 p, Vector3 v1, Vector3 v2, Vector3 v3, out PointOnPatch position)
        {
            position.Polygon = 0;
            position.Position1 = 0;
            position.Position2 = 0;

            // проекция на вырожденный полигон (просто отрезок)
            if (v2 == v3) return Shape3DMath.ProjectPointOnSegment(p, v1, v2, out position.Position1);


            // предположения
            Vector3 x1 = v2 - v1;
            Vector3 x2 = v3 - v1;
            Vector3 _x = v1 - p;

            // решим систему вида:
            /*
             * [a b], [pos1],    [d]
             *        [     ] =
             * [c d], [pos2],    [f]
             */

            // определяем коффициенты уравнения
            double d = Vector3.DotProduct(x1, _x);
            double a = Vector3.DotProduct(x1, x1);
            double b = Vector3.DotProduct(x1, x2);
            double f = Vector3.DotProduct(x2, _x);
            double c = Vector3.DotProduct(x2, x1);
            double alpha = Vector3.DotProduct(x2, x2);

            // решаем уравнение
            double2 ans = AlgebraMath.SolveEquation2x2(a, b, d, c, alpha, f);

            // найден ответ, удовлетворяющий требуемым ограничениям
            if (ans.X >= 0 && ans.Y >= 0 && ans.X + ans.Y <= 1)
            {
                position.Position1 = ans.X;
                position.Position2 = ans.Y;
                return v1 + ans.X * x1 + ans.Y * x2;
            }
            // иначе будем учитывать граничный случай
            else
            {
                double part1 = 0;
                double part2 = 0;
                double part3 = 0;
                Vector3 r1 = Shape3DMath.ProjectPointOnSegment(p, v1, v2, out part1);
                Vector3 r2 = Shape3DMath.ProjectPointOnSegment(p, v1, v3, out part2);
                Vector3 r3 = Shape3DMath.ProjectPointOnSegment(p, v2, v3, out part3);

                double l1 = (p - r3).LengthSquare;
                double l2 = (p - r2).LengthSquare;
                double l3 = (p - r1).LengthSquare;

                // проекция на прямую v3-v2
                if (l1 < l2 && l1 < l3)
                {
                    position.Position1 = (1 - part3);
                    position.Position2 = part3;
                    return r3;
                }
                // проекция на прямую v1-v2
                if (l3 < l1 && l3 < l2)
                {
                    position.Position1 = part1;
                    return r1;
                }
                // проекция на прямую v1-v3
                if (l2 <= l1 && l2 < l3)
                {
                    position.Position2 = part2;
                    return r2;
                }
                position.Position1 = part1;
                return r1;
            }
        }

        /// <summary>
        /// Вычисление скоростей движения вершин в полигонах.
        /// </summary>
        /// <param name="side1">Вершины первого контура.</param>
        /// <param name="side2">Вершины второого контура.</param>
        /// <param name="side3">Вершины третьего контура.</param>
        /// <param name="side4">Вершины четвёртого контура.</param>
        /// <param name="dim1">Размерность первого и третьего контуров.</param>
        /// <param name="dim2">Размерность второго и четвёртого контуров.</param>
        private void ComputeVelocities(Vertex[] side1, Vertex[] side2, Vertex[] side3, Vertex[] side4, int dim1, int dim2)
        {
            int count = 0;
            if (side1 == null) count++;
            if (side2 == null) count++;
            if (side3 == null) count++;
            if (side4 == null) count++;
            if (count > 1) throw new ArgumentException("Only 1 side can be null");

            Func<Vertex[], Vector3[]> Trans = w => w == null ? null : w.Select(w2 => w2.Point).ToArray();
            Func<Vertex[], Vector3[]> TransVelocity = w => w == null ? null : w.Select(w2 => w2.Velocity).ToArray();

            // выровняем стороны по ориентации
            if (NeedReverse(Trans(side1), Trans(side4), Trans(side2))) side1 = side1.Reverse().ToArray();
            if (NeedReverse(Trans(side2), Trans(side1), Trans(side3))) side2 = side2.Reverse().ToArray();
            if (NeedReverse(Trans(side3), Trans(side4), Trans(side2))) side3 = side3.Reverse().ToArray();
            if (NeedReverse(Trans(side4), Trans(side1), Trans(side3))) side4 = side4.Reverse().ToArray();

            Vector3 side1normal = side1 != null ? side1[0].Normal : new Vector3();
            Vector3 side2normal = side2 != null ? side2[0].Normal : new Vector3();
            Vector3 side3normal = side3 != null ? side3[0].Normal : new Vector3();
            Vector3 side4normal = side4 != null ? side4[0].Normal : new Vector3();

            // выполняем пересчет скоростей в соответствии с параллельными переносами
            ComputeOrientVelocities(Shape3DMath.ReshapeParameter3D(Trans(side1), TransVelocity(side1), dim1), side1normal, Shape3DMath.ReshapeParameter3D(Trans(side2), TransVelocity(side2), dim2), side2normal,
                                 Shape3DMath.ReshapeParameter3D(Trans(side3), TransVelocity(side3), dim1), side3normal, Shape3DMath.ReshapeParameter3D(Trans(side4), TransVelocity(side4), dim2), side4normal,
                                 dim1, dim2);
        }

        /// <summary>
        /// Вычисление скоростей для вершин патча в связи с движением его границ.
        /// </summary>
        /// <param name="side1velocities">Скорости первой стороны контура.</param>
        /// <param name="side1normal">Нормаль первой стороны контура.</param>
        /// <param name="side2velocities">Скорости второй стороны контура.</param>
        /// <param name="side2normal">Нормаль второй стороны контура.</param>
        /// <param name="side3velocities">Скорости третьей стороны контура.</param>
        /// <param name="side3normal">Нормаль третьей стороны контура.</param>
        /// <param name="side4velocities">Скорости четвертой стороны контура.</param>
        /// <param name="side4normal">Нормаль четвертой стороны контура.</param>
        /// <param name="dim1">Размерность первого и третьего контуров.</param>
        /// <param name="dim2">Размерность второго и четвертого контуров.</param>
        private void ComputeOrientVelocities(Vector3[] side1velocities, Vector3 side1normal, Vector3[] side2velocities, Vector3 side2normal,
                                  Vector3[] side3velocities, Vector3 side3normal, Vector3[] side4velocities, Vector3 side4normal,
                                  int dim1, int dim2)
        {
            // нормализуем нормали
            side1normal.Normalize();
            side2normal.Normalize();
            side3normal.Normalize();
            side4normal.Normalize();

            // определяем стартовый индекс
            int w = dim1 * dim2 - dim2;

            // массивы векторов скоростей на границе патча
            Vector3[] v = new Vector3[4];
            // массивы векторов нормалей на границе патча
            Vector3[] n = new Vector3[4];

            // матрицы перехода к нормали в точке
            Matrix4x4 m1 = new Matrix4x4(1);
            Matrix4x4 m2 = new Matrix4x4(1);
            Matrix4x4 m3 = new Matrix4x4(1);
            Matrix4x4 m4 = new Matrix4x4(1);

            // обратные долготы по границам
            double ol1 = 0;
            double ol2 = 0;
            double ol3 = 0;
            double ol4 = 0;

            // индекс текущей вершины патча
            int index = 0;

            // выполняем обход по строкам
            for (int i = 0; i < dim1; i++)
            {
                Vertex p1 = Vertices[i * dim2];
                Vertex p2 = Vertices[i * dim2 + dim2 - 1];

                // выполняем обход по столбцам
                for (int j = 0; j < dim2; j++)
                {
                    Vertex p3 = Vertices[w + j];
                    Vertex p4 = Vertices[j];

                    // определяем нормаль в точке
                    Vertex p = Vertices[index];

                    if (side1velocities != null)
                    {
                        m1 = Matrix4x4.RotateMatrixFromTwoVectors(p1.Normal, p.Normal);
                        v[0] = side1velocities[i] * m1;
                        n[0] = side1normal * m1;
                    }
                    if (side2velocities != null)
                    {
                        m2 = Matrix4x4.RotateMatrixFromTwoVectors(p3.Normal, p.Normal);
                        v[1] = side2velocities[j] * m2;
                        n[1] = side2normal * m2;
                    }
                    if (side3velocities != null)
                    {
                        m3 = Matrix4x4.RotateMatrixFromTwoVectors(p2.Normal, p.Normal);
                        v[2] = side3velocities[i] * m3;
                        n[2] = side3normal * m3;
                    }
                    if (side4velocities != null)
                    {
                        m4 = Matrix4x4.RotateMatrixFromTwoVectors(p4.Normal, p.Normal);
                        v[3] = side4velocities[j] * m4;
                        n[3] = side4normal * m4;
                    }

                    // расчет долгот
                    {
                        bool norm = true;
                        if (p.Point != p1.Point)
                        {
                            ol1 = 1 / (p.Point - p1.Point).LengthSquare;
                        }
                        else
                        {
                            norm = false;
                        }
                        if (p.Point != p2.Point)
                        {
                            ol3 = 1 / (p.Point - p2.Point).LengthSquare;
                        }
                        else
                        {
                            norm = false;
                        }
                        if (!norm)
                        {
                            ol1 = p.Point == p1.Point ? 1 : 0;
                            ol3 = p.Point == p2.Point ? 1 : 0;
                        }

                        double t = ol1 + ol3;

                        ol1 /= t;
                        ol3 /= t;
                    }

                    {
                        bool norm = true;
                        if (p.Point != p3.Point)
                        {
                            ol2 = 1 / (p.Point - p3.Point).LengthSquare;
                        }
                        else
                        {
                            norm = false;
                        }
                        if (p.Point != p4.Point)
                        {
                            ol4 = 1 / (p.Point - p4.Point).LengthSquare;
                        }
                        else
                        {
                            norm = false;
                        }
                        if (!norm)
                        {
                            ol2 = p.Point == p3.Point ? 1 : 0;
                            ol4 = p.Point == p4.Point ? 1 : 0;
                        }

                        double t = ol2 + ol4;

                        ol2 /= t;
                        ol4 /= t;
                    }

                    // вычисляем скорость
                    Vertices[index].Velocity = UncertainVectorsWeightedSumm(v, n, new double[] { ol1, ol2, ol3, ol4 });

                    index++;
                }
            }

        }

        /// <summary>
        /// Сложение векторов с неопределенностями и весами с исключением неопределенностей.
        /// </summary>
        /// <param name="vectors">Массив векторов складываемого типа.</param>
        /// <param name="uncertains">Массив векторов неопределенностей.</param>
        /// <param name="weights">Веса коэффициентов для соответствующих векторов.</param>
        /// <returns>Возвращает взвешенную сумму векторов с исключением неопределенностей.</returns>
        private static Vector3 UncertainVectorsWeightedSumm(Vector3[] vectors, Vector3[] uncertains, double[] weights)
        {
            int count = vectors.Length;

            if (count != uncertains.Length || count != weights.Length) throw new ArgumentException("vectors.Length != uncertains.Length || vectors.Length != weights.Length");

            // вычисляем ненулевые ограничения
            int c1 = 0;
            int i0 = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                if (weights[i] != 0)
                {
                    c1++;
                    i0 = i;
                }
            }

            // A single nonzero weight skips the solve and returns that vector unchanged, because
            // its own constraint would leave the matrix singular along nᵢ.
            if (c1 == 0) throw new Exception("All weights are 0");
            if (c1 == 1) return vectors[i0];

            // вычислим выражения, необходимые для решения системы уравнений с неопределенностями
            Vector3 a = new Vector3(0, 0, 0);
            Matrix4x4 b = new Matrix4x4(0);
            for (int i = 0; i < count; i++)
            {
                a.X += vectors[i].X * weights[i];
                a.Y += vectors[i].Y * weights[i];
                a.Z += vectors[i].Z * weights[i];
                b.M11 += (1 - uncertains[i].X * uncertains[i].X) * weights[i];
                b.M22 += (1 - uncertains[i].Y * uncertains[i].Y) * weights[i];
                b.M33 += (1 - uncertains[i].Z * uncertains[i].Z) * weights[i];
                b.M12 -= uncertains[i].X * uncertains[i].Y * weights[i];
                b.M13 -= uncertains[i].X * uncertains[i].Z * weights[i];
                b.M23 -= uncertains[i].Y * uncertains[i].Z * weights[i];
            }
            // The matrix is symmetric, so only the upper triangle is accumulated.
            b.M21 = b.M12;
            b.M31 = b.M13;
            b.M32 = b.M23;

            // Parallel uncertainty directions make the system singular, and this throws rather
            // than returning an arbitrary value.
            if (b.Determinant == 0)
            {
                throw new Exception("Det = 0");
            }

            // вычисляем результат
            return (a) * (b.Invert());
        }

        /// <summary>
        /// Загрузка патча из XML-документа.
        /// </summary>
        /// <param name="element">Данные в XML-формате.</param>
        /// <returns>Возвращает "загруженный" патч.</returns>
        public static Patch3D Load(XmlElement element)
        {
            Patch3D patch = new Patch3D();

            Func<XmlElement, Polygon> XELTOP = w => new Polygon(Int32.Parse(w.GetAttribute("PV1"), CultureInfo.InvariantCulture),
                                                                    Int32.Parse(w.GetAttribute("PV2"), CultureInfo.InvariantCulture),
                                                                    Int32.Parse(w.GetAttribute("PV3"), CultureInfo.InvariantCulture));
            Func<XmlElement, Vertex> XELTOV = w => new Vertex()
            {
                Normal = new Vector3(
                    Double.Parse(w.GetAttribute("VNX"), CultureInfo.InvariantCulture),
                    Double.Parse(w.GetAttribute("VNY"), CultureInfo.InvariantCulture),
                    Double.Parse(w.GetAttribute("VNZ"), CultureInfo.InvariantCulture)),
                Point = new Vector3(
                    Double.Parse(w.GetAttribute("VPX"), CultureInfo.InvariantCulture),
                    Double.Parse(w.GetAttribute("VPY"), CultureInfo.InvariantCulture),
                    Double.Parse(w.GetAttribute("VPZ"), CultureInfo.InvariantCulture)),
                Velocity = new Vector3(
                    Double.Parse(w.GetAttribute("VVX"), CultureInfo.InvariantCulture),
                    Double.Parse(w.GetAttribute("VVY"), CultureInfo.InvariantCulture),
                    Double.Parse(w.GetAttribute("VVZ"), CultureInfo.InvariantCulture)),
            };

            patch.Polygons = element.SelectNodes("Polygon").OfType<XmlElement>().Select(w => XELTOP(w)).ToArray();
            patch.Vertices = element.SelectNodes("Vertex").OfType<XmlElement>().Select(w => XELTOV(w)).ToArray();

            return patch;
        }

        /// <summary>
        /// Сохранение патча в XML-документе.
        /// </summary>
        /// <param name="doc">Документ, в котором хранится патч.</param>
        /// <returns>Возвращает адрес патча в документе.</returns>
        public XmlElement Save(XmlDocument doc)
        {
            XmlElement result = doc.CreateElement("Patch");

            foreach (var poly in Polygons)
            {
                XmlElement polyElement = doc.CreateElement("Polygon");

                polyElement.SetAttribute("PV1", poly.V1.ToString(CultureInfo.InvariantCulture));
                polyElement.SetAttribute("PV2", poly.V2.ToString(CultureInfo.InvariantCulture));
                polyElement.SetAttribute("PV3", poly.V3.ToString(CultureInfo.InvariantCulture));

                result.AppendChild(polyElement);
            }

            foreach (var v in Vertices)
            {
                Vertex vertex = v;

                XmlElement vertexElement = doc.CreateElement("Vertex");

                vertexElement.SetAttribute("VNX", vertex.Normal.X.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VNY", vertex.Normal.Y.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VNZ", vertex.Normal.Z.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VPX", vertex.Point.X.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VPY", vertex.Point.Y.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VPZ", vertex.Point.Z.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VVX", vertex.Velocity.X.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VVY", vertex.Velocity.Y.ToString(CultureInfo.InvariantCulture));
                vertexElement.SetAttribute("VVZ", vertex.Velocity.Z.ToString(CultureInfo.InvariantCulture));

                result.AppendChild(vertexElement);
            }

            return result;
        }

        /// <summary>
        /// Получение итоговой вершины, в которую сливается данная.
        /// </summary>
        /// <param name="weld">Массив слияния вершин.</param>
        /// <param name="v">Индекс вершины.</param>
        /// <returns>Возвращает индекс итоговой вершины.</returns>
        private int GetValue(int[] weld, int v)
        {
            while (weld[v] != v)
            {
                v = weld[v];
            }
            return v;
        }

        public void OptimizePatch(double edgeThreshold, int maxIterations)
        {
            OptimizePatch(edgeThreshold, maxIterations, null);
        }

        /// <summary>
        /// Оптимизация патча.
        /// </summary>
        /// <param name="edgeThreshold">Порог отсеивания граней, вносящих маленький геометрический вклад.</param>
        /// <param name="maxIterations">Количество итераций алгоритма.</param>
        /// <param name="bendedPatch">Соответствующий оптимизированному патч без систем скоростей (из-за отсутствия возможностей).</param>
        public void OptimizePatch(double edgeThreshold, int maxIterations, Patch3D bendedPatch)
        {
            int countVertices = Vertices.Length;
            int countPolygons = Polygons.Length;

            // создание массива для удаления ковриков
            int[] weld = new int[countVertices];
            // заполнение его
            for (int i = 0; i < countVertices; i++)
            {
                weld[i] = i;
            }

            // квадрат порога определения площади полигона
            double sqThreshold = edgeThreshold * edgeThreshold;
            // признак звершения оптимизации
            bool end = false;
            // цикл оптимизации
            for (int i = 0; i < maxIterations; i++)
            {
                if (end) break;

                end = true;

                // перебираем все полигоны в поисках тех, у которых есть грани короче границы
                for (int j = 0; j < countPolygons; j++)
                {
                    Polygon polygon = Polygons[j];
                    // A V1 of -1 marks a polygon already removed by a merge.
                    if (polygon.V1 != -1)
                    {
                        // заменяем точки
                        int v1 = GetValue(weld, polygon.V1);
                        int v2 = GetValue(weld, polygon.V2);
                        int v3 = GetValue(weld, polygon.V3);

                        // случай вырожденного полигона
                        if (v1 == v2 || v1 == v3 || v2 == v3)
                        {
                            Polygons[j].V1 = -1;
                            end = false;
                        }
                        // проверяем на наличие производимых вершин близко лежащих
                        else
                        {
                            Polygons[j].V1 = v1;
                            Polygons[j].V2 = v2;
                            Polygons[j].V3 = v3;

                            Vector3 p1 = Vertices[v1].Point;
                            Vector3 p2 = Vertices[v2].Point;
                            Vector3 p3 = Vertices[v3].Point;

                            // производим замену вершин полигонов
                            if ((p1 - p2).LengthSquare < sqThreshold)
                            {
                                if (v2 > v1) weld[v2] = v1;
                                else weld[v1] = v2;
                                Polygons[j].V1 = -1;
                                end = false;
                            }
                            else
                                if ((p1 - p3).LengthSquare < sqThreshold)
                                {
                                    if (v3 > v1) weld[v3] = v1;
                                    else weld[v1] = v3;
                                    Polygons[j].V1 = -1;
                                    end = false;
                                }
                                else
                                    if ((p2 - p3).LengthSquare < sqThreshold)
                                    {
                                        if (v3 > v2) weld[v3] = v2;
                                        else weld[v2] = v3;
                                        Polygons[j].V1 = -1;
                                        end = false;
                                    }
                        }
                    }
                }
            }

            // удаляем ковры, пересчитывая нормали и определяем новый массив вершин для патча


            // массив соответствия между вершинами старой и новой конструкции
            int[] b = new int[countVertices];

            // список вершин старого (и нового) патча
            List<Vertex> oldList = new List<Vertex>();
            List<Vertex> bendedList = new List<Vertex>();

            // заполняем необходимые массивы
            int index = 0;
            // Surviving vertices are renumbered in ascending order. A merged vertex takes its
            // root's new index. The root index is always smaller, so b for it is already set.
            for (int i = 0; i < countVertices; i++)
            {
                if (weld[i] == i)
                {
                    b[i] = index;
                    oldList.Add(Vertices[i]);
                    if (bendedPatch != null) bendedList.Add(bendedPatch.Vertices[i]);
                    index++;
                }
                else
                {
                    b[i] = b[GetValue(weld, i)];
                }
            }

            Vertices = oldList.ToArray();
            if (bendedPatch != null) bendedPatch.Vertices = bendedList.ToArray();

            // определяем новые полигоны
            List<Polygon> polygonsList = new List<Polygon>();
            for (int i = 0; i < countPolygons; i++)
            {
                if (Polygons[i].V1 != -1)
                {
                    polygonsList.Add(new Polygon(b[Polygons[i].V1], b[Polygons[i].V2], b[Polygons[i].V3]));
                }
            }
            Polygons = polygonsList.ToArray();
            // Merging can leave vertices no polygon uses. They are removed here before normals are
            // rebuilt, because GenerateNormals throws on a vertex without a normal.
            CorrectPatch();
            GenerateNormals();
            if (bendedPatch != null)
            {
                bendedPatch.Polygons = polygonsList.ToArray();
                bendedPatch.CorrectPatch();
                bendedPatch.GenerateNormals();
            }
        }

        /// <summary>
        /// Корректировка патча путем удаления вершин, к которым нет привязки.
        /// </summary>
        private void CorrectPatch()
        {
            // привязка вершин
            int[] weights = new int[Vertices.Length];

            // определяем привязку вершин к полигонам
            for (int i = 0; i < Polygons.Length; i++)
            {
                weights[Polygons[i].V1]++;
                weights[Polygons[i].V2]++;
                weights[Polygons[i].V3]++;
            }

            // индексы вершин
            int[] idxs = new int[Vertices.Length];
            int p = 0;

            // определяем новые индексы для вершин, которые необходимо сохранить
            for (int i = 0; i < Vertices.Length; i++)
            {
                if (weights[i] > 0)
                {
                    idxs[i] = p;
                    p++;
                }
            }

            // сохраняем требуемые вершины
            Vertices = Vertices.Where((w, i) => weights[i] != 0).ToArray();

            // заменяем индексы вершин
            for (int i = 0; i < Polygons.Length; i++)
            {
                Polygons[i].V1 = idxs[Polygons[i].V1];
                Polygons[i].V2 = idxs[Polygons[i].V2];
                Polygons[i].V3 = idxs[Polygons[i].V3];
            }
        }

        /// <summary>
        /// Оптимизация границы.
        /// </summary>
        /// <param name="threshold">Порог оптимизации границы.</param>
        public void OptimizeBoundary(double threshold)
        {
            // количество вершин
            int countVertices = Vertices.Length;
            // количество полигонов
            int countPolygons = Polygons.Length;
            // контуры границ
            var contours = GetBoundaries();
            // создание массива для удаления ковриков
            int[] weld = new int[countVertices];

            // заполняем массив на "не стирание" вершины
            for (int i = 0; i < countVertices; i++)
            {
                weld[i] = i;
            }

            // вычисляем квадрат порога
            double sqThreshold = threshold * threshold;

            // перебираем контуры границ
            for (int i = 0; i < contours.Length; i++)
            {
                int[] c = contours[i];

                // перебираем точки контуров
                for (int j = 0; j < c.Length; j++)
                {
                    int c1 = c[j];
                    int c2 = j == c.Length - 1 ? c[0] : c[j + 1];

                    Vector3 p1 = Vertices[c1].Point;
                    Vector3 p2 = Vertices[c2].Point;

                    // производим замену вершин полигонов
                    if ((p1 - p2).LengthSquare < sqThreshold)
                    {
                        // The higher index is linked to the lower one so that roots tend to come
                        // first when b is filled.
                        if (c2 > c1) weld[c2] = c1;
                        else weld[c1] = c2;
                    }
                }
            }


            // удаляем ковры, пересчитывая нормали и определяем новый массив вершин для патча


            // массив соответствия между вершинами старой и новой конструкции
            int[] b = new int[countVertices];

            // список вершин старого (и нового) патча
            List<Vertex> newList = new List<Vertex>();

            // заполняем необходимые массивы
            int index = 0;
            for (int i = 0; i < countVertices; i++)
            {
                if (weld[i] == i)
                {
                    b[i] = index;
                    newList.Add(Vertices[i]);
                    index++;
                }
                else
                {
                    b[i] = b[GetValue(weld, i)];
                }
            }

            Vertices = newList.ToArray();

            // определяем новые полигоны
            List<Polygon> polygonsList = new List<Polygon>();
            for (int i = 0; i < countPolygons; i++)
            {
                int i0 = b[Polygons[i].V1];
                int i1 = b[Polygons[i].V2];
                int i2 = b[Polygons[i].V3];
                if (i0 != i1 && i1 != i2 && i0 != i2)
                {
                    polygonsList.Add(new Polygon(i0, i1, i2));
                }
            }
            Polygons = polygonsList.ToArray();
            GenerateNormals();
        }

        /// <summary>
        /// Объединение двух патчей в один.
        /// </summary>
        /// <param name="p1">Первый патч.</param>
        /// <param name="p2">Второй патч.</param>
        /// <param name="threshold">Пороговое расстояние для интересующих вершин на контурах границ при объединении.</param>
        /// <returns>Возвращает объединенный патч.</returns>
        public static Patch3D MergePatches(Patch3D p1, Patch3D p2, double threshold)
        {
            // оптимизируем границы
            p1.OptimizeBoundary(threshold);
            p2.OptimizeBoundary(threshold);

            // получаем контуры границ
            var cs1 = p1.GetBoundaries();
            var cs2 = p2.GetBoundaries();

            double sqThreshold = threshold * threshold;

            int count = p2.Vertices.Length;

            int[] eq = new int[count];
            double[] b = new double[count];
            // инициализация массива для нахождения соответствие между вершинами
            for (int i = 0; i < count; i++)
            {
                eq[i] = -1;
            }


            // ищем соотвествия между границами
            foreach (var c1 in cs1)
            {
                for (int j = 0; j < c1.Length; j++)
                {
                    foreach (var c2 in cs2)
                    {
                        for (int k = 0; k < c2.Length; k++)
                        {
                            int i1 = c1[j];
                            int i2 = c2[k];
                            Vector3 p = p1.Vertices[i1].Point;
                            Vector3 q = p2.Vertices[i2].Point;
                            double sqDst = (p - q).LengthSquare;
                            if (sqDst < sqThreshold)
                            {
                                if (eq[i2] == -1)
                                {
                                    eq[i2] = i1;
                                    b[i2] = sqDst;
                                }
                                else
                                {
                                    if (b[i2] > sqDst)
                                    {
                                        eq[i2] = i1;
                                        b[i2] = sqDst;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // создаем новый патч
            Patch3D patch = new Patch3D();

            // создаем его составные части
            List<Vertex> vertices = p1.Vertices.ToList();
            List<Polygon> polygons = p1.Polygons.ToList();

            // цикл создания индексов вершин
            int lastIndex = p1.Vertices.Length;
            for (int i = 0; i < count; i++)
            {
                if (eq[i] == -1)
                {
                    vertices.Add(p2.Vertices[i]);
                    eq[i] = lastIndex;
                    lastIndex++;
                }
            }

            // добавляем полигоны их в существующим с поправкой индексов вершин
            for (int i = 0; i < p2.Polygons.Length; i++)
            {
                polygons.Add(new Polygon(eq[p2.Polygons[i].V1], eq[p2.Polygons[i].V2], eq[p2.Polygons[i].V3]));
            }

            patch.Vertices = vertices.ToArray();
            patch.Polygons = polygons.ToArray();
            patch.GenerateNormals();
            return patch;
        }

        /// <summary>
        /// Объединение нескольких патчей в один.
        /// </summary>
        /// <param name="patches">Массив патчей.</param>
        /// <param name="threshold">Пороговое расстояние для интересующих вершин на контурах границ при объединении.</param>
        /// <returns>Возвращает объединенный патч.</returns>
        public static Patch3D CreateSurface(Patch3D[] patches, double threshold)
        {
            if (patches == null || patches.Length == 0) return null;
            if (patches.Length == 1) return (Patch3D)patches[0].Clone();
            Patch3D p = MergePatches(patches[0], patches[1], threshold);
            for (int i = 2; i < patches.Length; i++)
            {
                p = MergePatches(p, patches[i], threshold);
                p.GetBoundaries();
            }
            return p;
        }

        /// <summary>
        /// Осуществляет "срез" патча в указанной плоскости.
        /// </summary>
        /// <param name="slice">
        /// Срезовая матрица преобразования.
        /// Плоскость среза задается единичной нормалью, выходящей из плоскости среза, и расстоянием до плоскости среза, равным компоненте Z вектора смещения.
        /// </param>
        /// <returns>Возвращает контур среза.</returns>
        public Vector2[] Slice(Matrix4x4 slice)
        {
            // матрица обратного преобразования для перевода вершин и вычисления контура в собственных координатах среза
            Matrix4x4 slice1 = slice.Invert();

            // сюда заносим контур срезов полигонов
            List<Vector4> contours = new List<Vector4>();

            // обработка полигонов
            foreach (var poly in Polygons)
            {
                Vector3 v1 = Vertices[poly.V1].Point * slice1;
                Vector3 v2 = Vertices[poly.V2].Point * slice1;
                Vector3 v3 = Vertices[poly.V3].Point * slice1;

                // выявляем отсутствие пересечения
                if (v1.Z > 0 && v2.Z > 0 && v3.Z > 0) continue;
                if (v1.Z < 0 && v2.Z < 0 && v3.Z < 0) continue;

                // и полигон в срезе
                if (v1.Z == 0 && v2.Z == 0 && v3.Z == 0) continue;

                // нормальные пересечения отрезков с плоскостью
                List<Vector2> pars = new List<Vector2>();
                Vector2 v1_ = new Vector2(v1.X, v1.Y);
                Vector2 v2_ = new Vector2(v2.X, v2.Y);
                Vector2 v3_ = new Vector2(v3.X, v3.Y);
                double abs1 = Math.Abs(v1.Z);
                double abs2 = Math.Abs(v2.Z);
                double abs3 = Math.Abs(v3.Z);

                // пересечение при перетекании 1-2 
                if (TestSliceSide(v1.Z, v2.Z))
                {
                    // The cut point divides the edge in inverse proportion to the distances from
                    // the plane. For example, z1 = 1 and z2 = -3 give (v1·3 + v2·1)/4, a quarter
                    // of the way from v1.
                    Vector2 p = (v1_ * abs2 + v2_ * abs1) / (abs1 + abs2);
                    pars.Add(p);
                }
                // пересечение при перетекании 1-3
                if (TestSliceSide(v1.Z, v3.Z))
                {
                    Vector2 p = (v1_ * abs3 + v3_ * abs1) / (abs1 + abs3);
                    pars.Add(p);
                }
                // пересечение при перетекании 3-2
                if (TestSliceSide(v3.Z, v2.Z))
                {
                    Vector2 p = (v3_ * abs2 + v2_ * abs3) / (abs3 + abs2);
                    pars.Add(p);
                }
                // ошибка проекции
                if (pars.Count < 2)
                {
                    throw new Exception("cannot create slice");
                }

                // добавляем контур
                contours.Add(new Vector4(pars[0].X, pars[0].Y, pars[1].X, pars[1].Y));
            }

            // упорядочиваем контур
            List<Vector2> ordered = new List<Vector2>();

            if (contours.Count == 0) return ordered.ToArray();

            // ручное добавление первой пары
            ordered.Add(new Vector2(contours[0].X, contours[0].Y));
            ordered.Add(new Vector2(contours[0].Z, contours[0].W));
            contours.RemoveAt(0);

            // упорядочение контура от начала к концу
            {
                bool flag = true;
                while (flag)
                {
                    flag = false;
                    Vector2 current = ordered[ordered.Count - 1];
                    for (int i = 0; i < contours.Count; i++)
                    {
                        Vector4 val = contours[i];

                        if (val.X == current.X && val.Y == current.Y)
                        {
                            contours.RemoveAt(i);
                            ordered.Add(new Vector2(val.Z, val.W));
                            flag = true;
                            break;
                        }
                        if (val.Z == current.X && val.W == current.Y)
                        {
                            contours.RemoveAt(i);
                            ordered.Add(new Vector2(val.X, val.Y));
                            flag = true;
                            break;
                        }
                    }
                }
            }

            // упорядочение контура от конца к началу
            ordered.Reverse();
            {
                bool flag = true;
                while (flag)
                {
                    flag = false;
                    Vector2 current = ordered[ordered.Count - 1];
                    for (int i = 0; i < contours.Count; i++)
                    {
                        Vector4 val = contours[i];

                        if (val.X == current.X && val.Y == current.Y)
                        {
                            contours.RemoveAt(i);
                            ordered.Add(new Vector2(val.Z, val.W));
                            flag = true;
                            break;
                        }
                        if (val.Z == current.X && val.W == current.Y)
                        {
                            contours.RemoveAt(i);
                            ordered.Add(new Vector2(val.X, val.Y));
                            flag = true;
                            break;
                        }
                    }
                }
            }

            return ordered.ToArray();
        }

        /// <summary>
        /// Reports true when the edge reaches or crosses z = 0 but does not lie in the plane.
        /// </summary>
        private bool TestSliceSide(double f1, double f2)
        {
            if (f1 * f2 > 0) return false;
            if (f1 == 0 && f2 == 0) return false;
            return true;
        }

        /// <summary>
        /// Замыкает все открытые границы патча.
        /// </summary>
        public void CloseGaps()
        {
            // контуры патча
            var contours = GetBoundaries();

            for (int j = 0; j < contours.Length; j++)
            {
                if (contours[j].Length > 2)
                {
                    int[] c = contours[j];

                    // создаем новые полигоны
                    Polygon[] polygons = new Polygon[c.Length - 2];

                    for (int i = 2; i < c.Length; i++)
                    {
                        polygons[i - 2] = new Polygon(c[i], c[i - 1], c[0]);
                    }

                    // добавляем их в патч
                    Polygons = Polygons.Concat(polygons).ToArray();
                    return;
                }
            }
        }

        /// <summary>
        /// Вычисляет объем патча.
        /// </summary>
        /// <remarks>
        /// Для корректного определения объема необходим замкнутый патч.
        /// </remarks>
        public double Volume()
        {
            // замыкаем боковые полигоны
            Patch3D patch = (Patch3D)this.Clone();
            patch.CloseGaps();

            // состав патча
            Polygon[] polygons = patch.Polygons;
            Vertex[] vertices = patch.Vertices;

            // вычисляем объем
            double volume = 0;

            for (int i = 0; i < polygons.Length; i++)
            {
                Vector3 v1 = vertices[polygons[i].V1].Point;
                Vector3 v2 = vertices[polygons[i].V2].Point;
                Vector3 v3 = vertices[polygons[i].V3].Point;
                Matrix3x3 m = new Matrix3x3(v1.X, v1.Y, v1.Z, v2.X, v2.Y, v2.Z, v3.X, v3.Y, v3.Z);
                volume += m.Determinant;
            }

            return Math.Abs(volume) / 6;
        }

        /// <summary>
        /// Vertex and Polygon are structs, so copying elements gives a patch independent of this
        /// one.
        /// </summary>
        public object Clone()
        {
            Patch3D p = new Patch3D();
            p.Vertices = new Vertex[this.Vertices.Length];
            p.Polygons = new Polygon[this.Polygons.Length];
            for (int i = 0; i < Vertices.Length; i++)
            {
                p.Vertices[i] = Vertices[i];
            }
            for (int i = 0; i < Polygons.Length; i++)
            {
                p.Polygons[i] = Polygons[i];
            }
            return p;
        }
    }
}
