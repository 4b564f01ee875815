/*
 * Numeric helpers for sampled data. They cover kernel smoothing with edge clamping, trapezoidal
 * integration, a central-difference derivative, Y scaling, point distance and a normalised
 * Gaussian kernel. The Curve overloads read points through ToArray, keep each X, write new Y
 * values only into new arrays, and build a new Curve from them. GetGaussKernel yields weights
 * summing to 1 that suit SmoothCurve.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welsario.Graph;

namespace Welsario.MultiVox.Utils
{
    public class Math
    {
        public static double[] SmoothCurve(double[] curve, double[] kernel)
        {
            // The kernel is centred on index half and reaches half samples to each side. Samples
            // past either end are replaced by the first or last value. Example with kernel [1,2,1]
            // and curve [0,4,0]: result[1]=(0+8+0)/4=2 and result[0]=(0+0+4)/4=1.
            int half = kernel.Length / 2;
            double sum = 0;

            for (int i = 0; i < kernel.Length; i++)
                sum += kernel[i];

            double[] result = new double[curve.Length];

            for (int i = 0; i < result.Length; i++)
            {
                double black = 0;

                for (int j = -half; j <= half; j++)
                {
                    if (i + j < 0)
                        black += curve[0] * kernel[j + half];
                    else if (i + j > result.Length - 1)
                        black += curve[result.Length - 1] * kernel[j + half];
                    else
                        black += curve[i + j] * kernel[j + half];
                }
                // Dividing by the kernel sum keeps a constant curve constant, even when the kernel
                // is not normalised.
                black /= sum;

                result[i] = black;
            }

            return result;
        }

        public static Curve SmoothCurve(Curve curve, float[] Kernel)
        {
            PointF[] pfs = curve.ToArray();
            int half = Kernel.Length / 2;
            float sum = 0;

            for (int i = 0; i < Kernel.Length; i++)
                sum += Kernel[i];

            PointF[] result = new PointF[pfs.Length];
            for (int i = 0; i < result.Length; i++)
            {
                // Applies the same clamped convolution as the array overload to Y, while X is
                // copied unchanged.
                PointF resultPoint = new PointF(pfs[i].X,0) ;
                for (int j = -half; j <= half; j++)
                {
                    if (i + j < 0)
                        resultPoint.Y += pfs[0].Y * Kernel[j + half];
                    else if (i + j > result.Length - 1)
                        resultPoint.Y += pfs[result.Length - 1].Y * Kernel[j + half];
                    else
                        resultPoint.Y += pfs[i + j].Y * Kernel[j + half];
                }
                resultPoint.Y /= sum;
                result[i] = resultPoint;
            }
            return new Curve(result);
        }
 
        /// <summary>
        /// Uses the cumulative trapezoid rule, starting from c at the first X. Example with points
        /// (0,1),(2,3): the second value is c+(1+3)·2/2 = c+4.
        /// </summary>
        public static Curve IntegrateCurve(Curve curve, float c)
        {
            PointF[] pfs = curve.ToArray();
            PointF[] pfs2 = new PointF[pfs.Length];
            pfs2[0].X = pfs[0].X;
            pfs2[0].Y = c;

            for (int i = 1; i < pfs.Length; i++)
            {
                PointF pfs3 = new PointF(0,0);
                pfs3.X = pfs[i].X;
                pfs3.Y = pfs2[i - 1].Y + (pfs[i].Y + pfs[i - 1].Y) * (pfs[i].X - pfs[i - 1].X) / 2;
                pfs2[i] = pfs3;
            }
            return new Curve(pfs2);
        }

        public static Curve DiffCurve(Curve curve)
        {
            // With fewer than two points there is no neighbour to difference, so every Y is zero
            // and X is kept.
            if (curve.Count < 2)
                return new Curve(curve.ToArray().Select(w => w.X).ToArray(), (new int[curve.Count]).Select(w => {return 0f;}).ToArray());

            PointF[] pfs = curve.ToArray();
            PointF[] pfs2 = new PointF[pfs.Length];
     
            // Interior points use the central difference between both neighbours, and the
            // endpoints then copy the slope next to them. Example with (0,0),(1,1),(2,4): the
            // middle slope is (4-0)/(2-0)=2, and both ends become 2. With exactly two points the
            // loop is skipped and both Y values stay 0.
            for (int i = 1; i < pfs.Length - 1; i++)
            {
                PointF pfs3 = new PointF(0,0);
                pfs3.X = pfs[i].X;
                pfs3.Y =  (pfs[i + 1].Y - pfs[i - 1].Y) / (pfs[i + 1].X - pfs[i - 1].X);
                pfs2[i] = pfs3;
            }
            pfs2[0].X = pfs[0].X;
            pfs2[pfs2.Length - 1].X = pfs[pfs2.Length - 1].X;
            pfs2[0].Y = pfs2[1].Y;
            pfs2[pfs2.Length - 1].Y = pfs2[pfs2.Length-2].Y;
            return new Curve(pfs2);
        }


        public static Curve MultiplyCurveYValues(Curve curve, float v)
        {
            PointF[] pfs = curve.ToArray();
            PointF[] pfs2 = new PointF[pfs.Length];
            pfs.CopyTo(pfs2,0);
            for (int i = 0; i < pfs.Length; i++)
                pfs2[i] = new PointF(pfs[i].X, pfs[i].Y * v);

            return new Curve(pfs2);
        }


        /// <summary>
        /// Euclidean distance; the differences are computed in float and the root in double.
        /// </summary>
        public static double Length(PointF p1, PointF p2)
        {

            float dx = p1.X - p2.X;

            float dy = p1.Y - p2.Y;

            return System.Math.Sqrt(dx * dx + dy * dy);

        }

        public static float[] GetGaussKernel(float sigmaSqr)
        {
            // sigmaSqr serves as the variance. The length is twice it, truncated and then raised
            // to an odd number so there is one centre tap. Example: sigmaSqr=2 gives length 4,
            // which becomes 5 with half 2. Below 0.5 the kernel is a single tap of 1.
            int length = (int)(sigmaSqr * 2);
            if (length % 2 == 0)
                length++;

            int half = length / 2;

            float[] kernel = new float[length];
            for (int i = 0; i < length; i++)
                kernel[i] = 1f / (float)System.Math.Sqrt(sigmaSqr * 2 * System.Math.PI) * (float)System.Math.Exp(-((i - half) * (i - half)) / (2f * sigmaSqr));

            // Normalising makes the weights sum to 1, so the constant prefactor has no effect on
            // the result.
            float sum = kernel.Sum();
            for (int i = 0; i < kernel.Length; i++)
                kernel[i] /= sum;

            return kernel;
        }
    }
}
