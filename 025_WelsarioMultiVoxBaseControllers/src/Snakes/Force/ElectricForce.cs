using System;
using System.Threading.Tasks;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.BaseControllers.Snakes.Base;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
    /// <summary>
    /// Force with Coulomb interaction.
    /// </summary>
    public class ElectricForce : IForceProvider
    {
        /// <summary>
        /// Constructor of ElectricForce.
        /// </summary>
        /// <param name="initialPosition"> Initial position of q. </param>
        /// <param name="q"> q coefficient. </param>
        public ElectricForce(Vector2 initialPosition, float q)
        {
            QPosition = initialPosition;
            Q = q;
        }

        /// <summary>
        /// q position.
        /// </summary>
        public Vector2 QPosition
        {
            get;
            set;
        }

        /// <summary>
        /// q coefficient.
        /// </summary>
        public float Q
        {
            get;
            set;
        }

        #region IForceProvider Members

        /// <summary>
        /// Gets force in points.
        /// </summary>
        /// <param name="points"> An array of points. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            // The loop runs over fx.Length, so points must be at least that long. Each index is
            // written by one iteration only.
            Parallel.For(0, fx.Length, index =>
            {
                Vector2 p = points[index];
                // A point lying exactly on QPosition keeps whatever values fx and fy already held.
                if((p - QPosition).Length > 0)
                {
                    double l = (p - QPosition).Length;
                    // This is an inverse-square law along the line from the charge. With Q = 8 at
                    // distance 2 the magnitude is 2, pointing away from QPosition for positive Q.
                    Vector2 f = (p - QPosition).Normalize() * (Q / (l * l));
                    fx[index] = f.X;
                    fy[index] = f.Y;
                }
            });
        }

        #endregion
    }
}
