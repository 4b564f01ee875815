using System;
using System.Linq;
using System.Threading.Tasks;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
    /// <summary>
    /// Smooths beginning force.
    /// </summary>
    public class SmoothForce : IForceProvider
    {
        /// <summary>
        /// Constructor for SmoothForce.
        /// </summary>
        /// <param name="coeffs"> Coeffs of smooth kernel. </param>
        /// <param name="forceProvider"> Beginning force provider. </param>
        public SmoothForce(double[] coeffs, IForceProvider forceProvider)
        {
            // An odd length lets the kernel centre on the current sample.
            if (coeffs.Length % 2 == 0)
            {
                throw new ArgumentException("coeffs.Length % 2 == 0");
            }

            double sum = coeffs.Sum();
            // The kernel is normalized to sum to 1 so that a constant force passes through
            // unchanged: {1, 2, 1} becomes {0.25, 0.5, 0.25}. A kernel that sums to zero gives
            // non-finite coefficients.
            this.coeffs = coeffs.Select(w => w / sum).ToArray();

            this.forceProvider = forceProvider;
        }

        private readonly double[] coeffs;
        private readonly IForceProvider forceProvider;

        private double[] procVec = new double[0];

        #region IForceProvider Members

        /// <summary>
        /// Does get smoothed force.
        /// </summary>
        /// <param name="points"> An array of points. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            lock (procVec)
            {
                forceProvider.GetForce(points, fx, fy);

                // makes smoothing
                if (procVec.Length != fx.Length)
                {
                    procVec = new double[fx.Length];
                }

                // x and y are smoothed one after the other and share procVec.
                InternalSmooth(fx, coeffs, procVec);
                InternalSmooth(fy, coeffs, procVec);
            }
        }

        static private void InternalSmooth(double[] data, double[] coeffs, double[] procVec)
        {
            // The loop reads from this snapshot, so values written into data do not feed the
            // neighbouring samples.
            Array.Copy(data, procVec, data.Length);
            Parallel.For(0, data.Length, i =>
            {
                int kernelLen = coeffs.Length;
                int vecLen = data.Length;
                double res = 0;
                for (int j = -kernelLen / 2; j <= kernelLen / 2; j++)
                {
                    // Indices wrap around the closed curve. The kernel half-width must not exceed
                    // the point count, or the index goes negative.
                    res += procVec[(i + j + vecLen) % vecLen] * coeffs[j + kernelLen / 2];
                }
                data[i] = res;
            });
        }

        #endregion
    }
}
