/*
 * Solves small linear systems and builds coordinate-change matrices. SolveEquation2x2 returns a
 * double2 that is NaN in both components when the system has no solution.
 * TransformSpaceToNewCoordinates returns the inverse of a matrix built from three axis vectors and
 * an optional origin.
 */
namespace Welsario.MultiVox.Base.LAMath
{
    using System;

    public static class AlgebraMath
    {
        /// <summary>
        /// Solves a1*x + b1*y + c1 = 0 and a2*x + b2*y + c2 = 0 by Cramer's rule. The constants sit
        /// on the left side, which explains the signs below. For example, x + y - 3 = 0 and x - y -
        /// 1 = 0 give det = 2 and the result (2, 1).
        /// </summary>
        public static double2 SolveEquation2x2(double a1, double b1, double c1, double a2, double b2, double c2)
        {
            double det = b1 * a2 - a1 * b2;
            // An exact zero means the lines are parallel or identical. A solution then exists only
            // if the two equations are proportional, and a single point with y = 0 (or x = 0) is
            // returned. For example, x + y + 2 = 0 given twice yields (-2, 0).
            if (det == 0)
            {
                if (c1 == 0 && c2 == 0)
                {
                    return new double2(0, 0);
                }
                // Both cross-checks must hold for the equations to be multiples of each other;
                // otherwise the lines are parallel and distinct.
                if (c1 * a2 != a1 * c2)
                {
                    return double2.NaN;
                }
                if (c1 * b2 != b1 * c2)
                {
                    return double2.NaN;
                }
                // When c1 is zero, c2 is nonzero here, and the checks above force a1 = b1 = 0. In
                // that case only the second equation carries information.
                if (c1 != 0)
                {
                    if (a1 == 0 && b1 == 0)
                    {
                        return double2.NaN;
                    }
                    if (a1 != 0)
                    {
                        return new double2(-c1 / a1, 0);
                    }
                    return new double2(0, -c1 / b1);
                }
                if (a2 == 0 && b2 == 0)
                {
                    return double2.NaN;
                }
                if (a2 != 0)
                {
                    return new double2(-c2 / a2, 0);
                }
                return new double2(0, -c2 / b2);
            }
            return new double2((c1 * b2 - b1 * c2) / det, (a1 * c2 - c1 * a2) / det);
        }

        /// <summary>
        /// Throws when the vectors give an exactly zero determinant, so nearly dependent vectors
        /// still pass. It matches the overload below with zeroPoint at the origin.
        /// </summary>
        public static Matrix4x4 TransformSpaceToNewCoordinates(Vector3 dx, Vector3 dy, Vector3 dz)
        {
            var transposedMatrix = new Matrix4x4(
                dx.X, dx.Y, dx.Z,
                dy.X, dy.Y, dy.Z,
                dz.X, dz.Y, dz.Z,
                0, 0, 0
            );

            if (transposedMatrix.Determinant == 0)
                throw new ArgumentException("Vectors dx, dy, dz are lineary dependent");

            return transposedMatrix.Invert();
        }
        public static Matrix4x4 TransformSpaceToNewCoordinates(Vector3 dx, Vector3 dy, Vector3 dz, Vector3 zeroPoint)
        {
            var transposedMatrix = new Matrix4x4(
                dx.X, dx.Y, dx.Z,
                dy.X, dy.Y, dy.Z,
                dz.X, dz.Y, dz.Z,
                zeroPoint.X, zeroPoint.Y, zeroPoint.Z
            );

            if (transposedMatrix.Determinant == 0)
                throw new ArgumentException("Vectors dx, dy, dz are lineary dependent");

            return transposedMatrix.Invert();
        }
    }
}
