using System;
using System.Linq;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
    /// <summary>
    /// Forces the points of curve to stay on the same distance to each other.
    /// </summary>
    public class RingsForce : IForceProvider
    {
        /// <summary>
        /// Constructor for RingsForce.
        /// </summary>
        /// <param name="rigid"> Rigidity coefficient. </param>
        public RingsForce(float rigid)
        {
            this.rigid = rigid;
        }

        private readonly float rigid;

        #region IForceProvider Members

        /// <summary>
        /// Does calculate the force for ring curve.
        /// </summary>
        /// <param name="points"> An array of points. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            // avLen is the mean segment length, including the closing segment from the last point
            // back to the first. A square with sides of 2 gives 2.
            double avLen = points.Select((w, index) =>
                (points[index] - points[(index + 1) % points.Length]).Length).Sum() / points.Length;

            // With no points the loop does not run.
            for (int i = 0; i < points.Length; i++)
            {
                Vector2 v = points[i];
                Vector2 p = points[(points.Length + i - 1) % points.Length];
                Vector2 n = points[(points.Length + i + 1) % points.Length];

                // A neighbour farther than avLen pulls the point toward it, and a nearer one
                // pushes it away. A neighbour at distance 3 with avLen 2 and rigid 0.5 pulls with
                // magnitude 0.5.
                Vector2 f1 = (p - v).Normalize() * ((p - v).Length - avLen) * rigid;
                Vector2 f2 = (n - v).Normalize() * ((n - v).Length - avLen) * rigid;

                Vector2 s = f1 + f2;
                fx[i] = s.X;
                fy[i] = s.Y;
            }
        }

        #endregion
    }
}
