/*
 * Copies X and Y between Point2D_Double and Vector2, and wraps an imaging Image in a disposable
 * scope that exposes a NativeMetricImage. The scope's constructor first opens a pointer scope on
 * the image data. It then builds an ImageBuffer over that data pointer, converts the buffer to
 * native form and records the image scale as ScaleX and ScaleY. Dispose releases the buffer and
 * then the pointer scope, so NativeMetric should only be used between construction and disposal.
 */
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.Native
{
    public static class Extensions
    {
        public static Vector2 ToVector2(this Point2D_Double point)
        {
            return new Vector2(point.X, point.Y);
        }
        public static Point2D_Double ToPoint2D_Double(this Vector2 point)
        {
            return new Point2D_Double() {X = point.X, Y = point.Y};
        }


        public static Welsario.MultiVox.Base.Extensions.INativeMetricScope ToNativeMetricScope(this Welsario.Imaging.Image image)
        {
            return new NativeMetricScope(image);
        }

        private sealed class NativeMetricScope : Welsario.MultiVox.Base.Extensions.INativeMetricScope
        {
            private readonly Welsario.Imaging.IImageBufferPointerScope pointerScope;
            private readonly Welsario.Imaging.ImageBuffer buffer;
            private readonly NativeMetricImage nativeMetric;

            public NativeMetricScope(Welsario.Imaging.Image image)
            {
                // The pointer scope is opened before image.Data.Pointer is read, so the pointer is
                // taken while the scope is held.
                pointerScope = image.Data.GetPointerScope();
                buffer = new Welsario.Imaging.ImageBuffer(image.Width, image.Height, image.Pitch, image.Format, image.Data.Pointer);
                nativeMetric = new NativeMetricImage
                {
                    buffer = Welsario.Imaging.Native.Extensions.ToNative(buffer),
                    ScaleX = image.Scale.Width,
                    ScaleY = image.Scale.Height
                };
            }

            public NativeMetricImage NativeMetric
            {
                get { return nativeMetric; }
            }

            public void Dispose()
            {
                // The buffer built over the pointer is released first; the pointer scope that
                // backs it is released afterwards.
                buffer.Dispose();
                pointerScope.Dispose();
            }
        }
    }
}

namespace Welsario.MultiVox.Base.Extensions
{
    using Welsario.MultiVox.Base.Native;

    /// <summary>
    /// Native view of a frame with its pixel spacing; the frame's memory stays in place until
    /// the scope is disposed.
    /// </summary>
    public interface INativeMetricScope : System.IDisposable
    {
        NativeMetricImage NativeMetric { get; }
    }
}
