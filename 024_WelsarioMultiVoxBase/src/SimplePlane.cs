/*
 * Represents an image plane in patient space as Ax+By+Cz+D=0, built from the image's six direction
 * cosines and its origin, and finds where a second plane's image crosses this one. MakeFromImage
 * takes a plane from the buffer store or reads one from the DICOM data set, and the constructor
 * derives the normal and D. GetLineInMainSystem gets the cross direction from GetDirection and a
 * point on both planes from GetCrossPoint. It clips that line to each image rectangle with
 * GetSection in that plane's local frame, then maps the second pair of points into this plane's
 * frame. The coefficients are set once in the constructor.
 */
namespace Welsario.MultiVox.Base
{
    using Math = System.Math;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Welsario.Dicom.Imaging;
    using Welsario.Dicom.Lib;
    using Welsario.Framework;
    using Welsario.Imaging;
    using Welsario.MultiVox.Configuration;
    using Welsario.MultiVox.Utils;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Image = Welsario.Imaging.Image;
    using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

    /// <summary>
    /// Каждая плоскость определяется уравнением Ax+By+Cz+D=0
    /// </summary>
    public class SimplePlane
    {
        #region Базовые поля, которых в прототипе не было.

        /// <summary>
        /// Origin used by ShiftTransform; it is the same array object as imagePosition, not a copy.
        /// vec1 and vec2 are copies of the row and column direction cosines.
        /// </summary>
        private double[] shift;
        private double[] vec1;
        private double[] vec2;

        #endregion

        #region Поля

        private readonly string coordUID;
        private readonly double[] imageOrientation;
        private readonly double[] imagePosition;
        /// <summary>
        /// Extent of the image in plane coordinates; GetSection clips the cross line to 0..Width
        /// and 0..Height.
        /// </summary>
        private SizeF imageSize;

        #endregion

        #region Свойства

        public double A { get; private set; }

        public double B { get; private set; }

        public double C { get; private set; }

        public double D { get; private set; }

        /// <summary>
        /// With the local setting BypassCoordUIDSpaceCheck on, any two planes count as sharing a
        /// frame of reference. Otherwise the UID strings must match exactly, and two nulls also
        /// match.
        /// </summary>
        public static bool IsTheSameCoord(SimplePlane a, SimplePlane b)
        {
            if (SerializableSettings<LocalSettings>.Instance.BypassCoordUIDSpaceCheck)
                return true;
            return a.coordUID == b.coordUID;
        }

        public String CoordUID { get { return coordUID; } }

        #region Для визуализации (как правило, будет, только при move to slice).

        public Welsario.MultiVox.Base.LAMath.Vector3 XRow { get { return this.imageOrientation.ToLAVector3(); } }

        /// <summary>
        /// Column direction taken from elements 3 to 5 of the orientation, while XRow takes
        /// elements 0 to 2.
        /// </summary>
        public Welsario.MultiVox.Base.LAMath.Vector3 YRow { get { return this.imageOrientation.Skip(3).ToArray().ToLAVector3(); } }

        public Welsario.MultiVox.Base.LAMath.Vector3 ImagePositionVector { get { return this.ImagePosition.ToLAVector3(); } }

        public double[] ImageOrientation { get { return imageOrientation; } }

        public double[] ImagePosition { get { return imagePosition; } }

        #endregion

        #endregion

        #region Построение из изображения

		/// <summary>
		/// Построение простой плоскости из изображения, если есть данные о положении окна.
		/// </summary>
		/// <param name="image"> Изображение. </param>
		/// <returns>
		/// <see cref="SimplePlane"/>. 
		/// </returns>
		public static SimplePlane MakeFromImage(Image image)
        {
            // A plane supplied by the buffer store takes precedence, and the data set is not read
            // in that case.
            var store = ((ImageBase)image).Data as DirectImageBufferProxy;
            if (store != null)
            {
                if (store.BufferStore is ISimplePlaneContainer)
                    return ((ISimplePlaneContainer)store.BufferStore).Plane;
            }

            var dataSet = image.DataSet;
            if (dataSet != null)
            {
                var sopCommon = new SOPCommonModule(dataSet);
                
                double[] orientation = (double[])dataSet.GetData(Tags.ImageOrientation);
                double[] position = (double[])dataSet.GetData(Tags.ImagePosition);
                var coordUID = (string)dataSet.GetData(Tags.FrameOfReferenceUID);
                // Without a frame of reference UID the method returns null, unless the bypass
                // setting is on, in which case a fixed UID is used.
                if (coordUID == null)
                {
                    if (SerializableSettings<LocalSettings>.Instance.BypassCoordUIDSpaceCheck)
                    {
                        coordUID = "0.0.0.0";
                    }
                    else
                    {
                       return null;
                    }
                }

                // Если обычное ремечение нету
                if (orientation == null && position == null)
                {
                    // и это мультифрейм
                    if (sopCommon.SOPClassUID == "1.2.840.10008.5.1.4.1.1.2.1" // CT Image Storage
                        || sopCommon.SOPClassUID == "1.2.840.10008.5.1.4.1.1.4.1") // MR Image Storage
                    {
                        // Per-frame Functional Groups Sequence (5200,9230)
                        var patSequences = image.DataSet.GetData(0x52009230u) as DicomDataSet[];

                        // The per-frame item is picked by the store's FrameIndex, and only the
                        // first item of each plane sequence is read.
                        if (patSequences != null && ((ImageBase)image).Data is DirectImageBufferProxy)
                        {
                            var store2 = (((ImageBase)image).Data as DirectImageBufferProxy).BufferStore as DCMImageBufferStore;
                            if (store2 != null)
                            {
                                int index = store2.FrameIndex;
                                DicomDataSet patSequence = patSequences[index];
                                DicomDataSet[] planes = patSequence.GetData(Tags.PlaneOrientationSequence) as DicomDataSet[];
                                if (planes != null)
                                    orientation = planes[0].GetData(Tags.ImageOrientation) as double[];
                                DicomDataSet[] positions = patSequence.GetData(Tags.PlanePositionSequence) as DicomDataSet[];
                                if (positions != null)
                                    position = positions[0].GetData(Tags.ImagePosition) as double[];
                            }
                        }
                    }
                }

                // Both values are needed. If only one was found at the top level, the per-frame
                // lookup was skipped and null results.
                if (orientation != null && position != null)
                    return new SimplePlane(orientation, position, image.MetricSize, coordUID);
            }

            return null;
        }

        #endregion

        #region Конструктор

        /// <summary>
        /// imageOrientation must hold at least six values and imagePosition at least three.
        /// Example: orientation {1,0,0, 0,1,0} and position {0,0,5} give vec1 (1,0,0), vec2
        /// (0,1,0), normal (0,0,1) and D = -5, which is the plane z = 5.
        /// </summary>
        public SimplePlane(
            double[] imageOrientation,
            double[] imagePosition,
            SizeF imageSize,
            String coordUID)
        {
            this.imagePosition = imagePosition;
            this.imageOrientation = imageOrientation;
            this.coordUID = coordUID;
            this.imageSize = imageSize;

            // Смещение плоскости.
            this.shift = imagePosition;

            // строго координаты ориджина
            double px0 = imagePosition[0];
            double py0 = imagePosition[1];
            double pz0 = imagePosition[2];

            this.vec1 = new[] { imageOrientation[0], imageOrientation[1], imageOrientation[2] };
            this.vec2 = new[] { imageOrientation[3], imageOrientation[4], imageOrientation[5] };

            #region нормаль к плоскости

            // The normal is vec1 × vec2 and is not normalised; its length is 1 only when the two
            // cosines are unit length and orthogonal.
            A = vec1[1] * vec2[2] - vec2[1] * vec1[2];
            B = vec1[2] * vec2[0] - vec2[2] * vec1[0];
            C = vec1[0] * vec2[1] - vec2[0] * vec1[1];
            
            #endregion

            #region D-Константа

            // D is chosen so the image position satisfies the equation, which puts the plane
            // through the image origin.
            this.D = -A * px0 - B * py0 - C * pz0;

            #endregion
        }

        #endregion

        #region Точки и направления

        /// <summary>
        /// The cross product of the two normals gives the direction of the line where the planes
        /// meet. It is the zero vector for parallel planes, and GetLineInMainSystem checks for
        /// that.
        /// </summary>
        private double[] GetDirection(SimplePlane plane)
        {
            double dirX = this.B * plane.C - this.C * plane.B;
            double dirY = this.C * plane.A - this.A * plane.C;
            double dirZ = this.A * plane.B - this.B * plane.A;

            return (new[] { dirX, dirY, dirZ });
        }

        /// <summary>
        /// Finds a point on both planes with x fixed to 0 by solving B·y + C·z = -D for each plane.
        /// Arrays use indices 1..2, with index 0 as padding. The determinant equals the x part of
        /// GetDirection, so it is zero when the cross line has no x component. Null is returned
        /// when LinSolve.SolveSystem reports failure.
        /// </summary>
        private double[] GetCrossPointX0(SimplePlane plane)
        {
            double[,] matrix = { { 0, 0, 0 }, { 0, B, C }, { 0, plane.B, plane.C } };
            double[] ft = { 0, -this.D, -plane.D };
            double[] resultVector = new[] { 0.0, 0.0, 0.0 };

            if (LinSolve.SolveSystem(matrix, ft, 2, ref resultVector))
                return new[] { 0, resultVector[1], resultVector[2] };

            return null;
        }

        /// <summary>
        /// Same as GetCrossPointX0, but with y fixed to 0 and the system solved for x and z.
        /// </summary>
        private double[] GetCrossPointY0(SimplePlane plane)
        {
            double[,] matrix = { { 0, 0, 0 }, { 0, A, C }, { 0, plane.A, plane.C } };
            double[] ft = { 0, -this.D, -plane.D };
            double[] resultVector = new[] { 0.0, 0.0, 0.0 };

            if (LinSolve.SolveSystem(matrix, ft, 2, ref resultVector))
                return new[] { resultVector[1], 0, resultVector[2] };

            return null;
        }

        /// <summary>
        /// Same again, with z fixed to 0 and the system solved for x and y.
        /// </summary>
        private double[] GetCrossPointZ0(SimplePlane plane)
        {
            double[,] matrix = { { 0, 0, 0 }, { 0, A, B }, { 0, plane.A, plane.B } };
            double[] ft = { 0, -this.D, -plane.D };
            double[] resultVector = new[] { 0.0, 0.0, 0.0 };

            if (LinSolve.SolveSystem(matrix, ft, 2, ref resultVector))
                return new[] { resultVector[1], resultVector[2], 0 };

            return null;
        }

        /// <summary>
        /// Each candidate's residual is the larger of its two signed plane-equation values, and the
        /// candidate with the residual closest to zero is kept. An unsolved candidate keeps
        /// Double.MaxValue and so loses. Ties favour x = 0, then y = 0. Null is returned when no
        /// candidate was solved.
        /// </summary>
        private double[] GetCrossPoint(SimplePlane plane)
        {
            double[] p1;
            double[] p2;
            double[] p3;

            double x = Double.MaxValue;
            double y = Double.MaxValue;
            double z = Double.MaxValue;

            p1 = this.GetCrossPointX0(plane);
            if (p1 != null)
            {
                double r11 = p1[0] * plane.A + p1[1] * plane.B + p1[2] * plane.C + plane.D;
                double r12 = p1[0] * A + p1[1] * B + p1[2] * C + this.D;
                x = Math.Max(r11, r12);
            }
            p2 = this.GetCrossPointY0(plane);
            if (p2 != null)
            {
                double r21 = p2[0] * plane.A + p2[1] * plane.B + p2[2] * plane.C + plane.D;
                double r22 = p2[0] * A + p2[1] * B + p2[2] * C + this.D;
                y = Math.Max(r21, r22);
            }
            p3 = this.GetCrossPointZ0(plane);
            if (p3 != null)
            {
                double r31 = p3[0] * plane.A + p3[1] * plane.B + p3[2] * plane.C + plane.D;
                double r32 = p3[0] * A + p3[1] * B + p3[2] * C + this.D;
                z = Math.Max(r31, r32);
            }

            if ((p1 == null) && (p2 == null) && (p3 == null))
                return null;

            if ((Math.Abs(x) <= Math.Abs(y)) && (Math.Abs(x) <= Math.Abs(z)))
                return p1;

            if ((Math.Abs(y) <= Math.Abs(x)) && (Math.Abs(y) <= Math.Abs(z)))
                return p2;

            if ((Math.Abs(z) <= Math.Abs(x)) && (Math.Abs(z) <= Math.Abs(y)))
                return p3;

            return null;
        }

        #endregion

        /// <summary>
        /// A 1-based 4×4 homogeneous matrix stored in a 5×5 array, with row and column 0 unused,
        /// that moves a point by -shift.
        /// </summary>
        private double[,] ShiftTransform
        {
            get
            {
                return new[,]
                       {
                           { 0, 0, 0, 0, 0 },
                           { 0, 1, 0, 0, -shift[0] },
                           { 0, 0, 1, 0, -shift[1] },
                           { 0, 0, 0, 1, -shift[2] },
                           { 0, 0, 0, 0, 1 }
                       };
            }
        }

        /// <summary>
        /// Product of RotateTransform and ShiftTransform via Matrix.Multiply. Used with
        /// TransformValue to take a world point into this plane's local frame, with the image
        /// origin at 0 and axes along vec1, vec2 and the normal.
        /// </summary>
        private double[,] PointTransform
        {
            get
            {
                var rotate = this.RotateTransform;
                var shift = this.ShiftTransform;
                double[,] result = new double[5, 5];
                Matrix.Multiply(4, 4, 4, ref rotate, ref shift, ref result);
                return result;
            }
		}

        /// <summary>
        /// Rows 1..3 hold vec1, vec2 and the normal, so the matrix projects onto the plane's axes.
        /// It has no translation column, so it also suits direction vectors.
        /// </summary>
        private double[,] RotateTransform
        {
            get
            {
                double[,] result = new double[5, 5];

                result[1, 1] = this.vec1[0]; result[1, 2] = this.vec1[1]; result[1, 3] = this.vec1[2];
                result[2, 1] = this.vec2[0]; result[2, 2] = this.vec2[1]; result[2, 3] = this.vec2[2];
                result[3, 1] = A; result[3, 2] = B; result[3, 3] = C;
                result[4, 4] = 1;

                return result;
            }
        }

        // На входе и выходе - только реальные 3D координаты в Dbase.
        private static double[] TransformValue(double[] point, double[,] transform)
        {
            // Treats the point as (x, y, z, 1) and uses rows 1..3 only, so the column-4
            // translation is added and no perspective divide is done.
            double x = transform[1, 1] * point[0] + transform[1, 2] * point[1] + transform[1, 3] * point[2] + transform[1, 4];
            double y = transform[2, 1] * point[0] + transform[2, 2] * point[1] + transform[2, 3] * point[2] + transform[2, 4];
            double z = transform[3, 1] * point[0] + transform[3, 2] * point[1] + transform[3, 3] * point[2] + transform[3, 4];

            return new double[] { x, y, z };
        }

        #region Построение точек контура для визуализации на плоскости

        // Построение точек для отображения на плоскости - вычисляются координаты пересечений как вдоль 
        // одной, так и другой оси, а вычисленное внутри c со странной сортировкой выдается наружу.
        public PointF[] GetLineInMainSystem(SimplePlane plane)
        {
            // Returns two points in this plane's local x/y. Null is returned when the planes are
            // parallel or when either image rectangle is crossed at fewer than two points.
            double[] result;
            double[] direction;

            direction = GetDirection(plane);

            if (direction[0] != 0 || direction[1] != 0 || direction[2] != 0)
            {
                // Сначала требуется вычислить точку пересечения.
                double[] p0 = this.GetCrossPoint(plane);

                // Теперь, пользуясь уравнением, мы можем привязаться к любой плоскости, задавая X или Y. Сначала X:

                double[][] points1 = GetSection(this, p0, direction);
                double[][] points2 = GetSection(plane, p0, direction);
                
                // Each section needs two ends; with both present, resP holds at least four points,
                // so indices 1 and 2 below exist.
                if (points1 != null && points2 != null && points1.Length >= 2 && points2.Length >= 2)
                {
                    var transform2 = plane.PointTransform;
                    // Inverting the other plane's transform takes its local points back to world
                    // coordinates before they are moved into this plane's frame.
                    Matrix.Inverse(ref transform2, 4);
                    
                    points2[0] = TransformValue(points2[0], transform2);
                    points2[1] = TransformValue(points2[1], transform2);


                    points2[0] = TransformValue(points2[0], this.PointTransform);
                    points2[1] = TransformValue(points2[1], this.PointTransform);

                    double[][] resP = new double[points1.Length + points2.Length][];
                    Array.Copy(points1, resP, points1.Length);
                    Array.Copy(points2, 0, resP, points1.Length, points2.Length);
                    Array.Sort<double[]>(resP, (p1, p2) =>
                    {
                        var m = p1[0].CompareTo(p2[0]);
                        if (m == 0)
                            return p1[1].CompareTo(p2[1]);
                        return m;
                    }
                    );

                    // All points lie on one line, so after sorting by x then y the middle two
                    // bound the stretch inside both images. Example: ends at x 0 and 100 here and
                    // at 30 and 150 from the other image sort to 0, 30, 100, 150, which gives 30
                    // to 100.
                    return new[] { new PointF((float)resP[1][0], (float)resP[1][1]), new PointF((float)resP[2][0], (float)resP[2][1]) };
                }

                return null;
            }
            return null;
        }

        private static double[][] GetSection(SimplePlane plane, double[] p0, double[] n0)
        {
            // Координаты р0 и нормаль в новый базис.

            double[] p = TransformValue(p0, plane.PointTransform);
            // Directions go through RotateTransform only, because a shift must not move a vector.
            double[] n = TransformValue(n0, plane.RotateTransform);

            // The line p + t·n is intersected with the four image edges x = 0, x = Width, y = 0
            // and y = Height in the plane's frame.
            List<double[]> points = new List<double[]>();

            double tx1, tx2, x1, y1, x2, y2;

            // When n[0] and p[0] are both zero, the points at x = 0 and x = Width are taken at
            // height p[1] and no division is done.
            if ((n[0] == 0 && (p[0] == 0)))
            {
                x1 = 0;
                y1 = p[1];

                x2 = plane.imageSize.Width;
                y2 = p[1];
            }
            else
            {
                // Начальная и конечная точки 
                tx1 = -p[0] / n[0];
                x1 = p[0] + n[0] * tx1;
                y1 = p[1] + n[1] * tx1;
                tx2 = (plane.imageSize.Width - p[0]) / n[0];
                x2 = p[0] + n[0] * tx2;
                y2 = p[1] + n[1] * tx2;
            }

            double ty1, ty2, x3, y3, x4, y4;

            if ((n[1] == 0) && (p[1] == 0))
            {
                x3 = p[0];
                y3 = 0;

                x4 = p[0];
                y4 = plane.imageSize.Height;
            }
            else
            {
                ty1 = -p[1] / n[1];
                x3 = p[0] + n[0] * ty1;
                y3 = p[1] + n[1] * ty1;
                ty2 = (plane.imageSize.Height - p[1]) / n[1];
                x4 = p[0] + n[0] * ty2;
                y4 = p[1] + n[1] * ty2;
            }

            // Если это принадлежит плоскости, добавить

            if (y1 >= 0 && y1 <= plane.imageSize.Height)
                points.Add(new[] { x1, y1, 0.0 });
            // Example: Width and Height 100, p = (50, 50), n = (1, 0). The left and right edges
            // give (0, 50) and (100, 50). For the top and bottom edges, division by zero yields
            // infinities, so x3 and x4 fail these checks and only the two side points are kept.
            if (x3 >= 0 && x3 <= plane.imageSize.Width)
                points.Add(new[] { x3, y3, 0.0 });
            if (y2 >= 0 && y2 <= plane.imageSize.Height)
                points.Add(new[] { x2, y2, 0.0 });
            if (x4 >= 0 && x4 <= plane.imageSize.Width)
                points.Add(new[] { x4, y4, 0.0 });

            // Если все правильно, то точки не повторяются и есть только две точки

            if (points.Count == 2)
                return points.ToArray();

            // More than two points arise when the line passes through a corner and two edges
            // report it. Exact duplicates are dropped, and the result is returned even if more
            // than two points remain. Fewer than two points falls through to null.
            if (points.Count > 2)
            {
                List<double[]> p2 = new List<double[]>();
                foreach (var p1 in points)
                    if (p2.Find(v => v.ValueEquals(p1)) == null)
                        p2.Add(p1);

                return p2.ToArray();
            }

            // Ошибка (возможно, надо прервать)
            return null;
        }
		#endregion

		/// <summary>
		/// Check wheter Simple Plane is equal to Simple Plane passed as an agrument.
		/// </summary>
		/// <param name="obj"> Simple plane. </param>
		/// <returns> <see cref="Boolean"/> </returns>
		public override bool Equals(object obj)
        {
            var plane = obj as SimplePlane;
            if (plane == null)
                return false;
            // Orientation is not compared directly but enters through A, B and C. All values are
            // compared exactly, with no tolerance.
            return this.A == plane.A && this.B == plane.B && this.C == plane.C && this.D == plane.D && this.imagePosition.ValueEquals(plane.imagePosition);
        }

		/// <summary>
		///	Hash code.
		/// </summary>
		/// <returns>
		/// A summ of the hashes of A, B, C, D and of the image position. 
		/// </returns>
		public override int GetHashCode()
        {
            // Sums the hashes of the fields that Equals compares.
            return this.A.GetHashCode() + this.B.GetHashCode() + this.C.GetHashCode() + this.D.GetHashCode() + this.imagePosition[0].GetHashCode() + this.imagePosition[1].GetHashCode() + this.imagePosition[2].GetHashCode();
        }
    }
}
