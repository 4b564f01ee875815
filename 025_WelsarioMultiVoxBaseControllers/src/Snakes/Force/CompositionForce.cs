using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
    /// <summary>
    /// Composition of two forces.
    /// </summary>
    public class CompositionForce : IForceProvider
    {
        /// <summary>
        /// Constructor for CompositionForce.
        /// </summary>
        /// <param name="forceA"> First force. </param>
        /// <param name="aLevel"> Alpha coefficient for first force. </param>
        /// <param name="forceB"> Second force. </param>
        /// <param name="bLevel"> Alpha coefficient for second force. </param>
        public CompositionForce(IForceProvider forceA, float aLevel, IForceProvider forceB, float bLevel)
        {
            this.forceA = forceA;
            this.forceB = forceB;

            this.aLevel = aLevel;
            this.bLevel = bLevel;
        }

        private readonly IForceProvider forceA;
        private readonly IForceProvider forceB;
        private readonly float aLevel;
        private readonly float bLevel;

        private double[] fx_internal = new double[0];
        private double[] fy_internal = new double[0];

        #region IForceProvider Members

        /// <summary>
        /// Does composition of two forces.
        /// </summary>
        /// <param name="points"> An array of points in physicall coords. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            // The scratch arrays are reused across calls and reallocated only when the length
            // changes.
            if (fx_internal.Length != fx.Length)
            {
                fx_internal = new double[fx.Length];
            }

            if (fy_internal.Length != fy.Length)
            {
                fy_internal = new double[fy.Length];
            }

            // forceA writes straight into the caller's arrays and forceB into scratch, so the
            // blend below can read both before overwriting fx and fy.
            forceA.GetForce(points, fx, fy);
            forceB.GetForce(points, fx_internal, fy_internal);
            for (int i = 0; i < points.Length; i++)
            {
                // With aLevel 0.7, bLevel 0.3 and inputs 10 and 20, the result is 13. The loop
                // uses points.Length, so fx and fy must be at least that long.
                fx[i] = aLevel * fx[i] + bLevel * fx_internal[i];
                fy[i] = aLevel * fy[i] + bLevel * fy_internal[i];
            }
        }

        #endregion
    }
}
