/*
 * Runs circle detection by Hough transform in native code and copies the results into a managed
 * array. The image is wrapped in a native metric scope for the call. The native side returns a
 * handle whose circle count sizes the array, the circles are copied into that array, and the
 * handle is closed before the scope is disposed.
 */
using System;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Native;

namespace Welsario.MultiVox.Base.NativeImageMethods
{
    /// <summary>
    /// Поиск окружностей преобразованием Хафа
    /// </summary>
    public static class HoughCircles
    {
        public static Circle[] Filter(Image image, MethodParameters parameters)
        {
            using (Extensions.INativeMetricScope scope = image.ToNativeMetricScope())
            {
                IntPtr handle = UnsafeNativeMethods.Image2D_Hough2DCircles(scope.NativeMetric, parameters);
                // The array is sized from the native count so the copy fills it exactly; a count
                // of zero yields an empty array.
                Circle[] circles = new Circle[UnsafeNativeMethods.Image2D_Hough2DCircles_GetCount(handle)];
                UnsafeNativeMethods.Image2D_Hough2DCircles_GetCircles(handle, circles);
                UnsafeNativeMethods.Image2D_Hough2DCircles_Close(handle);
                return circles;
            }
        }

        /// <summary>
        /// Both structs cross into native code with C#'s default sequential layout, so their field
        /// order and types must match what the native side expects.
        /// </summary>
        public struct Circle
        {
            public Point2D_Double Center;
            public double Radius;
        }

        public struct MethodParameters
        {
            public int SearchNumberOfCircles;
            public float MinimumRadius;
            public float MaximumRadius;
            public float SweepAngle;
            public float SigmaGradient;
            public float Variance;
            public float DiscRadiusRatio;
            public float Threshold;
        }
    }
}
