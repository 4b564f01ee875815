using System;
using System.Threading.Tasks;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
	using Math = System.Math;
    /// <summary>
    /// Controlls the value of force.
    /// </summary>
    public class ForceLengthControlForce : IForceProvider
    {
        /// <summary>
        /// Constructor of ForceLengthControlForce.
        /// </summary>
        /// <param name="force"> Total force provider. </param>
        /// <param name="controlFunc"> Function for control the value of total force. </param>
        public ForceLengthControlForce(IForceProvider force, Func<double, double> controlFunc)
        {
            this.force = force;
            this.controlFunc = controlFunc;
        }

        private readonly IForceProvider force;
        private readonly Func<double, double> controlFunc;

        #region IForceProvider Members

        /// <summary>
        /// Gets controlled total force.
        /// </summary>
        /// <param name="points"> An array of points. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            // The wrapped force fills the arrays first, and then only each vector's length is
            // replaced while its direction is kept.
            force.GetForce(points, fx, fy);
            // controlFunc is called from several threads at once.
            Parallel.For(0, fx.Length, index =>
            {
                Vector2 v = new Vector2(fx[index], fy[index]);
                double l = v.Length;
                // Zero vectors stay zero and controlFunc is not called for them. With l =>
                // Math.Min(l, 1), the vector (3, 4) becomes (0.6, 0.8). A negative result reverses
                // the direction.
                if (l > 0)
                {
                    double n = controlFunc.Invoke(l);
                    v = v.Normalize() * n;
                    fx[index] = v.X;
                    fy[index] = v.Y;
                }
            });
        }

        #endregion
    }
}
