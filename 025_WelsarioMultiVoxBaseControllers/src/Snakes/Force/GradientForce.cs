/*
 * Turns an image into a force on each snake point. The constructor runs the image through its
 * modality LUT and then through an optional median filter, optional threshold and optional
 * Gaussian. It stores the X and Y gradient images and sets Scale to the inverse of the mean
 * gradient. GetForce maps each physical point to pixel coordinates and samples the gradients
 * bilinearly. In balloon mode it pulls the point toward BaloonCenter; otherwise it pushes the
 * point up the slope of gradient magnitude. Points outside the image get zero force.
 */
using System;
using System.Linq;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.Imaging;
using Welsario.Imaging.Native;

namespace Welsario.MultiVox.BaseControllers.Snakes.Force
{
	using Math = System.Math;
    /// <summary>
    /// Force is gradient force from image.
    /// </summary>
    public class GradientForce : IForceProvider, IDisposable
    {
        /// <summary>
        /// Constructor for GradientForce.
        /// </summary>
        /// <param name="image"> Studied image. </param>
        /// <param name="gaussSize"> Size of gauss filter small region. </param>
        public GradientForce(Image image, int gaussSize)
            : this(image, gaussSize, null, null, 0)
        {
        }

        /// <summary>
        /// Constructor for GradientForce.
        /// </summary>
        /// <param name="image"> Studied image. </param>
        /// <param name="gaussSize"> Size of gauss filter small region. </param>
        /// <param name="leftThreshold"> Image pixel threshold. </param>
        /// <param name="rightThreshold"> Image pixel threshold. </param>
        /// <param name="medianFilterSize"> Median filter window size. </param>
        public GradientForce(Image image, int gaussSize,
            int? leftThreshold, int? rightThreshold, int medianFilterSize)
        {
            // toImageTransform divides each physical coordinate by image.Scale, so with a scale of
            // 0.5 a point at (10, 4) maps to pixel (20, 8).
            width = image.Width;
            height = image.Height;
            toImageTransform = Matrix3x3.Scale(1.0 / image.Scale.Width, 1.0 / image.Scale.Height);

            gradXBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.YF);
            gradYBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.YF);

            // grayBufferFiltered carries the image through the median and threshold steps;
            // grayBuffer ends up holding the gradient input whichever branches run.
            using (ImageBuffer grayBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.sY2))
            using (ImageBuffer grayBufferFiltered = new ImageBuffer(image.Width, image.Height, PixelFormat.sY2))
            {
                // while only in sY2 format
                NativeModalityLut.ApplyLut(image, grayBufferFiltered);

                // The median filter writes into grayBuffer and the result is copied back; a size
                // of 0 or less skips it.
                if (medianFilterSize > 0)
                {
                    // apply median filter
                    MedianFilter.Filter(grayBufferFiltered.ToNative(), grayBuffer.ToNative(), medianFilterSize);
                    // copy result
                    ImageBuffer.Copy(grayBuffer, grayBufferFiltered);
                }

                if (leftThreshold != null || rightThreshold != null)
                {
                    // A missing bound becomes the int extreme, so only the given side limits;
                    // leftThreshold 100 alone gives the range 100 to int.MaxValue.
                    int leftValue = leftThreshold.HasValue ? leftThreshold.Value : int.MinValue;
                    int rightValue = rightThreshold.HasValue ? rightThreshold.Value : int.MaxValue;

                    ArithMethods.ThresholdInplace(grayBufferFiltered.ToNative(),
                        leftValue, rightValue);
                }

                // Any nonzero gaussSize smooths into grayBuffer and zero copies instead, so
                // grayBuffer is filled on both paths.
                if (gaussSize != 0)
                {
                    GaussFilter.Filter(grayBufferFiltered.ToNative(), grayBuffer.ToNative(), gaussSize);
                }
                else
                {
                    ImageBuffer.Copy(grayBufferFiltered, grayBuffer);
                }

                Gradients.BuildGradients(grayBuffer, gradXBuffer, gradYBuffer);
            }

            float xaverage = 0, xavMean = 0;
            // The 0/1 modality LUT reads the float gradients unchanged; the second ref value is
            // square-rooted below to form DeviationV.
            StatMethods.BufferAverageDispersion(gradXBuffer, new ModalityLut(0, 1), ref xaverage, ref xavMean, true);

            float yaverage = 0, yavMean = 0;
            StatMethods.BufferAverageDispersion(gradYBuffer, new ModalityLut(0, 1), ref yaverage, ref yavMean, true);

            AverageV = (xaverage + yaverage) / 2;
            DeviationV = (float)(Math.Sqrt(xavMean) + Math.Sqrt(yavMean)) / 2;

            // With AverageV 0.3, Scale is about 3.33, so a gradient of average size gives a force
            // near 1; a zero AverageV makes Scale infinite.
            Scale = 1 / AverageV;
        }

        /// <summary>
        /// A reused buffer for the transformed points, reallocated only when the point count
        /// changes, so the caller's array is not modified.
        /// </summary>
        private Vector2[] pathPoints_internal = new Vector2[0];

        #region IForceProvider Members

        /// <summary>
        /// Does calculate force.
        /// </summary>
        /// <param name="points"> An array of points in physycal coords. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        unsafe public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            if (pathPoints_internal.Length != points.Length)
            {
                pathPoints_internal = new Vector2[points.Length];
            }
            Array.Copy(points, pathPoints_internal, points.Length);
            toImageTransform.TransformPoints(pathPoints_internal);

            for (int index = 0; index < points.Length; index++)
            {
                int x = (int)pathPoints_internal[index].X;
                int y = (int)pathPoints_internal[index].Y;
                // Points outside the pixel grid get zero force; Interpolate_YF also returns 0 in
                // the last two columns and rows.
                if (x >= 0 && x < width - 1 && y >= 0 && y < height - 1)
                {
                    if (UseBaloonCenter)
                    {
                        // Balloon mode uses the original physical points for direction. Gradients
                        // 3 and 4 with Scale 0.5 give a force of 2.5 toward BaloonCenter.
                        float xG = Interpolate_YF(gradXBuffer, pathPoints_internal[index]);
                        float yG = Interpolate_YF(gradYBuffer, pathPoints_internal[index]);

                        Vector2 v = (BaloonCenter - points[index]).Normalize();
                        double force = Math.Sqrt(xG * xG + yG * yG) * Scale;

                        Vector2 f = v * force;

                        fx[index] = f.X;
                        fy[index] = f.Y;
                    }
                    else
                    {
                        // The central difference of gradient magnitude one pixel either side moves
                        // the point toward stronger edges; magnitudes 5 at x+1 and 3 at x−1 give
                        // fx = Scale.
                        Func<float, float, float> a2b2 = (a, b) => { return (float)Math.Sqrt(a * a + b * b); };
                        Func<Vector2, float> best = p =>
                            a2b2(Interpolate_YF(gradXBuffer, p), Interpolate_YF(gradYBuffer, p));

                        float p1 = best(pathPoints_internal[index] + new Vector2(1, 0));
                        float m1 = best(pathPoints_internal[index] + new Vector2(-1, 0));
                        float p2 = best(pathPoints_internal[index] + new Vector2(0, 1));
                        float m2 = best(pathPoints_internal[index] + new Vector2(0, -1));

                        fx[index] = (p1 - m1) / 2 * Scale;
                        fy[index] = (p2 - m2) / 2 * Scale;
                    }
                }
                else
                {
                    fx[index] = 0;
                    fy[index] = 0;
                }
            }
        }

        /// <summary>
        /// Bilinear sample of a float buffer whose rows are width floats apart; a negative
        /// coordinate or a cell in the last two columns or rows returns 0. GradientVectorForce also
        /// uses it.
        /// </summary>
        unsafe internal static float Interpolate_YF(ImageBuffer buffer, Vector2 position)
        {
            float x = (float)position.X;
            float y = (float)position.Y;

            int width = buffer.Width;
            int height = buffer.Height;

            float* pointer = (float*)buffer.Pointer.ToPointer();

            int intX = (int)x;
            int intY = (int)y;

            if (intX < 0 || y < 0)
            {
                return 0;
            }
            else if (intX >= width - 2 || intY >= height - 2)
            {
                return 0;
            }
            else
            {
                int intXp = intX + 1;
                int intYp = intY + 1;

                // For (2.25, 3.5), rows 3 and 4 are blended along x by 0.25, then E and F are
                // blended by 0.5.
                float xDiff = x - intX;
                float yDiff = y - intY;

                float A = pointer[intY * width + intX];
                float B = pointer[intY * width + intXp];
                float C = pointer[intYp * width + intX];
                float D = pointer[intYp * width + intXp];

                float E = A + (B - A) * xDiff;
                float F = C + (D - C) * xDiff;

                return E + (F - E) * yDiff;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose resources.
        /// </summary>
        public void Dispose()
        {
            // GetForce reads these buffers through raw pointers, so it must not be called after
            // Dispose.
            gradXBuffer.Dispose();
            gradYBuffer.Dispose();
            
        }

        #endregion

        /// <summary>
        /// A multiplier for force.
        /// </summary>
        public float Scale
        {
            get;
            set;
        }

        /// <summary>
        /// Average value of gradient of image.
        /// </summary>
        public float AverageV
        {
            get;
            private set;
        }

        /// <summary>
        /// Standard deviation of gradient of image.
        /// </summary>
        public float DeviationV
        {
            get;
            private set;
        }

        /// <summary>
        /// Baloon center. Baloon center in physical coords.
        /// </summary>
        public Vector2 BaloonCenter
        {
            get;
            set;
        }

        /// <summary>
        /// Use the baloon center.
        /// </summary>
        public bool UseBaloonCenter
        {
            // Defaults to false, so GetForce uses the gradient-magnitude slope unless this is set.
            get;
            set;
        }

        private readonly ImageBuffer gradXBuffer;
        private readonly ImageBuffer gradYBuffer;
        private readonly Matrix3x3 toImageTransform;

        private readonly int width;
        private readonly int height;
    }
}
