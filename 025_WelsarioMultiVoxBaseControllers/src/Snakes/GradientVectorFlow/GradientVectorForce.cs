using System;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.BaseControllers.Snakes.Force;
using Welsario.MultiVox.Base.LAMath;
using Welsario.Imaging;
using Welsario.Imaging.Native;

namespace Welsario.MultiVox.BaseControllers.Snakes.GradientVectorFlow
{
    /// <summary>
    /// Snake flow using generation of GVF force.
    /// </summary>
    public class GradientVectorForce : IForceProvider, IDisposable
    {
        private readonly Image image;
        private readonly float scale;
        private readonly ImageBuffer flowXBuffer;
        private readonly ImageBuffer flowYBuffer;
        private readonly Matrix3x3 toImageTransform;

        /// <summary>
        /// Constructor of GVF force.
        /// </summary>
        /// <param name="image"> Studied image. </param>
        /// <param name="noiseLevel"> Noise level. </param>
        /// <param name="edgeMin"> Edge of image bounds minimum. </param>
        /// <param name="edgeMax"> Edge of image bounds maximum. </param>
        /// <param name="iterations"> Count of GVF iterations. </param>
        /// <param name="useGauss"> Use gauss filter. </param>
        /// <param name="scale"> Scale for applied values. </param>
        public GradientVectorForce(Image image, double noiseLevel,
            float edgeMin, float edgeMax, int iterations, bool useGauss, float scale)
        {
            this.image = image;
            this.scale = scale;

            // Points arrive in physical coordinates, and dividing by the pixel spacing turns them
            // into pixel positions. With a spacing of 0.5, a point at 10 lands on pixel 20.
            toImageTransform = Matrix3x3.Scale(1.0 / image.Scale.Width, 1.0 / image.Scale.Height);

            // build flow force
            flowXBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.YF);
            flowYBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.YF);

            // tempBuffer is twice as wide as the image to meet the destination-size check in
            // BuildFromSY2.
            using (ImageBuffer grayBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.sY2))
            using (ImageBuffer tempBuffer = new ImageBuffer(image.Width * 2, image.Height, PixelFormat.YF))
            {
                // while only in sY2 format
                NativeModalityLut.ApplyLut(image, grayBuffer);

                // This optional Gauss pass, size 3, runs before BuildFromSY2, which smooths again
                // with size 5.
                if (useGauss)
                {
                    using (ImageBuffer gaussBuffer = new ImageBuffer(image.Width, image.Height, PixelFormat.sY2))
                    {
                        GaussFilter.Filter(grayBuffer.ToNative(), gaussBuffer.ToNative(), 3);
                        // copy
                        ImageBuffer.Copy(gaussBuffer, grayBuffer);
                    }
                }

                Builder.BuildFromSY2(grayBuffer, tempBuffer, noiseLevel, iterations, edgeMin, edgeMax);

                // The packed result is split into separate X and Y fields so that GetForce can
                // interpolate each one on its own.
                Gradients.UnpackTo_YFXY(tempBuffer, flowXBuffer, flowYBuffer);
            }
        }

        private Vector2[] pathPoints_internal = new Vector2[0];

        #region IForceProvider Members

        /// <summary>
        /// Does generate GVF force.
        /// </summary>
        /// <param name="points"> An array of points in physical coords. </param>
        /// <param name="fx"> Dest vector of force values. </param>
        /// <param name="fy"> Dest vector of force values. </param>
        unsafe public void GetForce(Vector2[] points, double[] fx, double[] fy)
        {
            int width = flowXBuffer.Width;
            int height = flowXBuffer.Height;

            // The scratch array is reused between calls and reallocated only when the point count
            // changes. Concurrent calls on one instance share it.
            if (pathPoints_internal.Length != points.Length)
            {
                pathPoints_internal = new Vector2[points.Length];
            }
            // Work is done on a copy, so the caller's points stay in physical coordinates.
            Array.Copy(points, pathPoints_internal, points.Length);
            toImageTransform.TransformPoints(pathPoints_internal);

            for (int index = 0; index < points.Length; index++)
            {
                int x = (int)pathPoints_internal[index].X;
                int y = (int)pathPoints_internal[index].Y;
                // The upper bound leaves room for the x + 1 and y + 1 neighbours used in
                // interpolation, and points outside it get zero force. Interpolate_YF also returns
                // 0 at column width - 2 and row height - 2.
                if (x >= 0 && x < width - 1 && y >= 0 && y < height - 1)
                {
                    float f_x = GradientForce.Interpolate_YF(flowXBuffer, pathPoints_internal[index]);
                    float f_y = GradientForce.Interpolate_YF(flowYBuffer, pathPoints_internal[index]);

                    // scale is applied after interpolation, so it multiplies the field strength
                    // uniformly.
                    fx[index] = f_x * scale;
                    fy[index] = f_y * scale;
                }
                else
                {
                    fx[index] = 0;
                    fy[index] = 0;
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose resources.
        /// </summary>
        public void Dispose()
        {
            flowXBuffer.Dispose();
            flowYBuffer.Dispose();

        }

        #endregion
    }
}
