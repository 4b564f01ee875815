using System;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
	using Math = System.Math;
    /// <summary>
    /// Generates normal force.
    /// </summary>
    public class BaloonForce : IForceProvider
    {
        /// <summary>
        /// Constructor of baloon force.
        /// </summary>
        /// <param name="force"> Value of force. </param>
        public BaloonForce(float force)
        {
            Scale = 1;

            this.force = force;
        }

        private float force;
        
        /// <summary>
        /// Scale of force.
        /// </summary>
        public float Scale
        {
            get;
            set;
        }

        /// <summary>
        /// Force will be perpendicular to the vector
        /// between force center and current point.
        /// If null, than force will be perpendicular to the vector
        /// between current point and next point.
        /// </summary>
        public Vector2? ForceCenter
        {
            get;
            set;
        }

        /// <summary>
        /// Moment of force.
        /// </summary>
        public float Force
        {
            get { return force; }
            set { force = value; }
        }

        #region IForceProvider Members

        /// <summary>
        /// Does calculates the normal force.
        /// </summary>
        /// <param name="points"> An array of points in physycal coords. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            // This is a -90 degree rotation. Applied to the tangent it gives a normal, and which
            // side that normal points to depends on the point order.
            Matrix3x3 rotate90 = Matrix3x3.Rotate(-Math.PI / 2);
            for (int i = 0; i < points.Length; i++)
            {
                Vector2 p;
                if (ForceCenter == null)
                {
                    // Indices wrap, so the curve is treated as closed: for i = 0 the previous
                    // point is the last one. Adding points.Length keeps i - 1 from going negative.
                    Vector2 next = points[(points.Length + i + 1) % points.Length];
                    Vector2 prev = points[(points.Length + i - 1) % points.Length];

                    // The tangent is the central difference of the two neighbours. The point
                    // itself is not used.
                    Vector2 vTangent = next - prev;

                    // When the neighbours coincide, the tangent gives no direction, so zero force
                    // is written.
                    if (vTangent.Length < 1.401298464324817e-42)
                    {
                        fx[i] = 0;
                        fy[i] = 0;
                        continue;
                    }
                    // else
                    p = rotate90.TransformVector(vTangent).Normalize();
                }
                else
                {
                    // A point on ForceCenter has no radial direction and gets zero force.
                    if ((points[i] - ForceCenter.Value).Length < 1.401298464324817e-42)
                    {
                        fx[i] = 0;
                        fy[i] = 0;
                        continue;
                    }
                    // With a center set, the direction is along the line from the center to the
                    // point, away from it for positive force.
                    p = (points[i] - ForceCenter.Value).Normalize();
                }

                Vector2 v = p * force;
                // The magnitude is force * Scale, and Scale is 1 unless it is set.
                fx[i] = v.X * Scale;
                fy[i] = v.Y * Scale;
            }
        }

        #endregion
    }
}
