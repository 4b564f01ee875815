/*
 * Projects a point orthogonally onto a plane given by a point and a normal, by solving a 4×4
 * linear system with Math.NET. Plane builds the fixed system matrix once, and ProjectPointOnPlane
 * supplies the right-hand side from the point and reads back the foot point and the signed
 * distance.
 */
using Welsario.Framework;
using MathNet.Numerics.LinearAlgebra;

namespace Welsario.MultiVox.Base.LAMath 
{
    public static class Plane3DMath
    {
        public class Plane
        {
            /// <summary>
            /// The rows encode n·p = n·P0, which puts p on the plane, and p + λn = x, which moves x
            /// along the normal; the unknowns are [p.X, p.Y, p.Z, λ].
            /// </summary>
            readonly Matrix<double> a;
            readonly Vector3 planePoint;
            
            public Matrix<double> A { get { return a; }}
            public Vector3 N { get { return new Vector3(a[0, 0], a[0, 1], a[0, 2]); }}
            public Vector3 PlanePoint { get { return planePoint; }}

            public Plane(Vector3 planePoint, Vector3 n)
            {
                // Normalizing here makes λ in the solution a true distance rather than a multiple
                // of |n|.
                if (n.Length!=1.0)
                    n = n.Normalize();

                this.planePoint = planePoint;

                //copied from https://en.wikipedia.org/wiki/Planes_in_3D_space#Sixth_method
                a = Matrix<double>.Build.DenseOfRows(new[]
                                                         {
                                                             new[] {n.X, n.Y, n.Z, 0.0},
                                                             new[] {1.0, 0.0, 0.0, n.X},
                                                             new[] {0.0, 1.0, 0.0, n.Y},
                                                             new[] {0.0, 0.0, 1.0, n.Z}
                                                         });
            }
        }

        public static Tuple<Vector3, double> ProjectPointOnPlane(Plane plane, Vector3 projectPoint)
        {
            var b = Matrix<double>.Build.DenseOfColumns(
                new[]
                    {
                        new[] {Vector3.DotProduct(plane.N, plane.PlanePoint), projectPoint.X, projectPoint.Y, projectPoint.Z}
                    });

            // With a unit n, λ = n·x − n·P0, positive on the side n points to; e.g. plane z=0,
            // n=(0,0,1), x=(1,2,5) gives p=(1,2,0) and λ=5.
            var solution = plane.A.Solve(b); //[p1, p2, p3, lyambda(the distance)]
            return new Tuple<Vector3, double>(new Vector3(solution[0, 0], solution[1, 0], solution[2, 0]), solution[3, 0]);
        }
    }
}
