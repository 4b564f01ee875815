/*
 * Holds the state of an image window without drawing anything: a client size, the current frame
 * with the series derived from it, and a controller list. It raises events when these change, and
 * when an update, a lock change, or mouse or touch input is signaled. Callers set Size or Frame
 * and listen for SizeChanged, SeriesChanged and FrameChanged. The static transform builders map
 * frame coordinates to client pixels by fitting the frame's metric extent into the client size,
 * and the instance overloads apply them to the current Frame and Size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.Base;

namespace Welsario.Imaging.Windows
{
    public class ImageWindow : IImageWindow, IControllerWindow, Welsario.Framework.ISizeContainer, IFrameSeriesContainer, IMouseWindow, ITouchWindow
    {
        #region Event Updated

        private EventHandler updateRequested;

        public event EventHandler UpdateRequested 
        {
            // The synchronized accessors lock on this instance, so concurrent subscribe and
            // unsubscribe calls cannot lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {updateRequested += value;}
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {updateRequested -= value;}
        }
  
        /// <summary>
        /// Raises UpdateRequested synchronously on the calling thread; with no subscribers it does
        /// nothing.
        /// </summary>
        public void Update()
        {
            if (updateRequested != null)
                updateRequested(this, EventArgs.Empty);
        }

        #endregion

        #region IControllerWindow Members

        readonly ControllerList controllerList = new ControllerList();

        public Welsario.Imaging.Base.ControllerList ControllerList
        {
            get { return controllerList; }
        }

        #endregion

        #region Lock Events and Methods

        #region OnLockFlagsChanged

        public event EventHandler LockFlagsChanged;

        public void OnLockFlagsChanged()
        {
            if (LockFlagsChanged != null)
                LockFlagsChanged(this, EventArgs.Empty);
        }

        #endregion

        #endregion

        #region ISizeObject Members

        /// <summary>
        /// визуальный элемент
        /// </summary>
        public int Height
        {
            get { return size.Height; }
            set
            {
                // Goes through Size so that changing only the height still raises SizeChanged; the
                // width is kept.
                Size = new System.Drawing.Size(Width, value);
            }
        }

        System.Drawing.Size size;
        /// <summary>
        /// визуальный элемент
        /// </summary>
        public System.Drawing.Size Size
        {
            get { return size; }
            set
            {
                // SizeChanged is raised on every assignment, even when the new size equals the old
                // one.
                size = value;
                if (SizeChanged != null)
                    SizeChanged(this, EventArgs.Empty);
            }
        }

        #region ISizeObject OnSizeChanged

        public event EventHandler SizeChanged;

        #endregion
        /// <summary>
        /// визуальный элемент
        /// </summary>
        public int Width
        {
            get { return size.Width; }
            set
            {
                Size = new System.Drawing.Size(value, Height);
            }
        }

        #endregion

        #region IFrameSeriesContainer Members

        /// <summary>
        /// Keeps no series of its own: it is read from Frame and written by picking the series'
        /// center frame, so both setters end in the Frame setter and its events.
        /// </summary>
        public ImageSeries Series
        {
            get { 
                if (Frame != null)
                    return Frame.Series;
                else
                    return null;
            }
            set
            {
                if (value != null)
                    Frame = value.CenterFrame;
                else
                    Frame = null;
            }
        }

        Image frame;
        public Image Frame
        {
            get { return frame; }
            set
            {
                // Reassigning the same frame raises nothing.
                if (frame == value)
                    return;
                // Series is captured before the swap because it is derived from frame; comparing
                // it afterwards tells whether the new frame belongs to another series, so stepping
                // within one series raises only FrameChanged.
                var oldSeries = Series;

                frame = value;

                // SeriesChanged fires before FrameChanged, and both see the new frame already
                // stored.
                if (oldSeries != Series && SeriesChanged != null)
                    SeriesChanged(this, EventArgs.Empty);
                if (FrameChanged != null)
                    FrameChanged(this, EventArgs.Empty);
            }
        }

        #region ImageMode OnImageChanged

        public event EventHandler SeriesChanged;

        public event EventHandler FrameChanged;

        #endregion

        #endregion

        #region IMouseWindow Members

        public event MouseEventHandler MouseMove;

        /// <summary>
        /// Lets a derived class relay a mouse event with this window as sender; the other mouse
        /// relays below work the same way.
        /// </summary>
        protected void OnMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null)
                MouseMove(this, e);
        }

        public event MouseEventHandler MouseUp;

        protected void OnMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null)
                MouseUp(this, e);
        }

        public event MouseEventHandler MouseDown;

        protected void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        #region MouseWheelEvent

        public event MouseEventHandler MouseWheel;

        protected void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheel != null)
                MouseWheel(this, e);
        }

        #endregion

        #endregion

        #region Matrixes

        /// <summary>
        /// Builds a map from image pixels to client pixels with steps appended in order, each
        /// acting on the previous result. k is the smaller client/metric ratio, so the whole frame
        /// fits with its aspect kept: for a 400x300 client and a 200x100 metric size, kx=2 and
        /// ky=3, k=2, and the frame spans 400x200, centered with 50 empty pixels above and below.
        /// </summary>
        public static Matrix2D CreateImageToClientTransform(SizeF frameScale, SizeF metricSize, Matrix2D frameTransform, System.Drawing.Size size)
        {
            float kx = size.Width / metricSize.Width;
            float ky = size.Height / metricSize.Height;
            float k = System.Math.Min(kx, ky);

            var matrix = new Matrix2D();
            {
                /* scale image in order to compensate spacing */
                matrix.Scale(frameScale.Width, frameScale.Height, Order.Append);
                /* frame position transform */
                matrix.Multiply(frameTransform, Order.Append);
                /* move image to have center at (0, 0) */
                matrix.Translate(-metricSize.Width / 2, -metricSize.Height / 2, Order.Append);
                /* scale image to have same metric size in external units as in internal */
                matrix.Scale(k, k, Order.Append);
                /* move image to client center in external units */
                matrix.Translate(size.Width / 2f, size.Height / 2f, Order.Append);
            }

            return matrix;
        }


        public static Matrix2D CreateImageToClientTransform(Image frame, System.Drawing.Size size)
        {
            // Without a frame there is nothing to map, so a fresh Matrix2D is returned.
            if (frame == null)
                return new Matrix2D();
            var res = CreateImageToClientTransform(frame.Scale, frame.MetricSize, frame.Transform, size);
            return res;
        }


        /// <summary>
        /// The inverted frame scale turns metric units back into image pixels, and the
        /// image-to-client chain then scales by frameScale again. The intermediate matrices are
        /// disposed here; only the returned one stays with the caller.
        /// </summary>
        public static Matrix2D CreateMetricToClientTransform(SizeF frameScale, SizeF metricSize, Matrix2D frameTransform, System.Drawing.Size size)
        {
            using (var imageToClient = CreateImageToClientTransform(frameScale, metricSize, frameTransform, size))
            {
                using (var unscale = new Matrix2D())
                {
                    unscale.Scale(frameScale.Width, frameScale.Height);
                    unscale.Invert();

                    var matrix = new Matrix2D();
                    matrix.Multiply(unscale, Order.Append);
                    matrix.Multiply(imageToClient, Order.Append);
                    return matrix;
                }
            }
        }

        public static Matrix2D CreateMetricToClientTransform(Image frame, System.Drawing.Size size)
        {
            // Reads frame members directly, so the caller must filter out a null frame, as the
            // instance overload below does.
            var res = CreateMetricToClientTransform(frame.Scale, frame.MetricSize, frame.Transform, size);
            return res;
        }

        public Matrix2D CreateImageToClientTransform()
        {
            return CreateImageToClientTransform(Frame, Size);
        }

        public Matrix2D CreateMetricToClientTransform()
        {
            if (Frame == null)
                return new Matrix2D();
            return CreateMetricToClientTransform(Frame, Size);
        }

        #endregion

        #region Touch

        /// <summary>
        /// Touch counterparts of the mouse relays: each raises its event with this window as sender
        /// when anyone is subscribed.
        /// </summary>
        protected void OnTouchDown(TouchEventArgs args)
        {
            if (TouchDown != null)
                TouchDown(this, args);
        }

        protected void OnTouchUp(TouchEventArgs args)
        {
            if (TouchUp != null)
                TouchUp(this, args);
        }

        protected void OnTouchMove(TouchEventArgs args)
        {
            if (TouchMove != null)
                TouchMove(this, args);
        }

        public event TouchEventHandler TouchDown;
        public event TouchEventHandler TouchMove;
        public event TouchEventHandler TouchUp;

        #endregion
    }
}
