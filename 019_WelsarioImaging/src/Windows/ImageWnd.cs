/*
 * Renders the current frame of a series into the window's BGRA back buffer. Each client pixel is
 * mapped back through the inverse of image-to-client, which is the fit into the window followed by
 * the view transform, then sampled and, for grey frames, looked up in the frame's LUT. Mouse
 * operations append steps to the view about the client centre, and each change raises
 * TransformChanged and redraws. Loading a frame moves the frame event handlers, resets the view
 * when the series changes, and raises the slice, LUT and shape events. It also maps client points
 * to frame metric units and to patient-space positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Window which draws the current frame of its series through the frame's LUT (window/level),
    /// fitted into the client area and then zoomed, panned and rotated by the view transform.
    /// </summary>
    public class ImageWnd : GraphicsStubWnd, IMeasureHandlerWnd, IPaintViewSheetWindow, IInfoOverlayWnd,
        ILutControlledWnd, ISlicesWnd, IMouseDragWnd, IInterpolateWnd, IDrawOverlayImageBufferContainer, IDoubleBufferedControl, IExportContainer
    {
        // View transform in client coordinates, applied after the frame is fitted into the window
        Matrix2D view = new Matrix2D();
        /// <summary>
        /// When set, grey frames are sampled from the nearest pixel instead of bilinearly.
        /// </summary>
        bool fastInterpolate;
        /// <summary>
        /// Mode saved by SetFastInterpolateMode for RestoreInterpolateMode to return to.
        /// </summary>
        bool lastFastInterpolate;
        bool usePrefiltering;

        public ImageWnd()
        {
            // A resize changes how the frame is fitted, so listeners are told the transform
            // changed.
            this.SizeChanged += (s, e) => OnTransformChanged();
        }

        #region events

        public event EventHandler TransformChanged;
        public event EventHandler LutObjectChanged;
        public event EventHandler ShapeCollectionChanged;
        public event EventHandler SliceIndexRangeChanged;
        public event PositionChangedEventHandler SliceIndexChanged;
        public event DrawOverlayImageBufferDelegate DrawOverlayImageBuffer;

        #endregion

        #region Transforms

        /// <summary>
        /// Zoom, pan and rotation of the fitted image, in client coordinates
        /// </summary>
        public Matrix2D Transform
        {
            // Returns a copy, so callers can neither change nor dispose the live view.
            get { return view.Clone(); }
        }

        /// <summary>
        /// Image pixel to client
        /// </summary>
        public Matrix2D TransformImageClient
        {
            get
            {
                Matrix2D m = CreateImageToClientTransform();
                // Append applies the fit first and the view second. For example, a fit scale of 2
                // followed by a view shift of 10 maps image x 3 to client x 16.
                m.Multiply(view, Order.Append);
                return m;
            }
        }

        /// <summary>
        /// Client to image pixel
        /// </summary>
        public Matrix2D TransformClientImage
        {
            get
            {
                Matrix2D m = TransformImageClient;
                // This inverse drives Draw and Client2DPointTo3DMetric.
                m.Invert();
                return m;
            }
        }

        /// <summary>
        /// Frame metric (spacing) units to client
        /// </summary>
        public Matrix2D TransformMetricClient
        {
            get
            {
                // Without a frame the metric transform is the view alone.
                Matrix2D m = Frame == null ? new Matrix2D() : CreateMetricToClientTransform();
                m.Multiply(view, Order.Append);
                return m;
            }
        }

        /// <summary>
        /// Client to frame metric units
        /// </summary>
        public Matrix2D TransformClientMetric
        {
            get
            {
                Matrix2D m = TransformMetricClient;
                m.Invert();
                return m;
            }
        }

        /// <summary>
        /// Frame pixel under the client point, placed in the patient space by the frame's image plane
        /// (position of the first pixel, row and column directions) and its pixel spacing
        /// </summary>
        public double[] Client2DPointTo3DMetric(Point point)
        {
            Image frame = Frame;
            if (frame == null || frame.DataSet == null)
                return null;
            var plane = new Welsario.Dicom.Lib.ImagePlaneModule(frame.DataSet);
            double[] position = plane.ImagePositionPatient;
            double[] orientation = plane.ImageOrientationPatient;
            // Returns null unless the frame has a full position (3 values) and orientation (6
            // values).
            if (position == null || position.Length < 3 || orientation == null || orientation.Length < 6)
                return null;
            PointF pixel;
            // Adding 0.5 maps the centre of the client pixel, not its corner.
            using (Matrix2D toImage = TransformClientImage)
                pixel = toImage.TransformPoint(new PointF(point.X + 0.5f, point.Y + 0.5f));
            // Pixel centres lie at half-integer image coordinates
            double column = (pixel.X - 0.5) * frame.Scale.Width;
            // For example, image point (3.5, 2.5) with spacing (0.5, 0.7) gives column 1.5 and row
            // 1.4. These are added to the position along the first and second orientation
            // triplets.
            double row = (pixel.Y - 0.5) * frame.Scale.Height;
            double[] result = new double[3];
            for (int i = 0; i < 3; i++)
                result[i] = position[i] + column * orientation[i] + row * orientation[3 + i];
            return result;
        }

        /// <summary>
        /// Drops zoom, pan and rotation
        /// </summary>
        public void ResetTransform()
        {
            // The old view is disposed before it is replaced; the Transform getter only hands out
            // copies.
            view.Dispose();
            view = new Matrix2D();
            OnTransformChanged();
            UpdateImage(true);
        }

        void OnTransformChanged()
        {
            if (TransformChanged != null)
                TransformChanged(this, EventArgs.Empty);
        }

        void ChangeView(Matrix2D step)
        {
            // Append applies the step after the existing view, in client coordinates.
            view.Multiply(step, Order.Append);
            step.Dispose();
            OnTransformChanged();
            UpdateImage(true);
        }

        Matrix2D AroundCenter()
        {
            Matrix2D m = new Matrix2D();
            // Moves the client centre to the origin, so the scale, shear or rotation that follows
            // happens about the centre before the translate back. At 400x300, zoom 2 keeps
            // (200,150) fixed and moves (300,150) to (400,150).
            m.Translate(-Width / 2f, -Height / 2f, Order.Append);
            return m;
        }

        #endregion

        #region IMouseDragWnd

        public void MakeTranslate(int LTx, int LTy, int Tx, int Ty)
        {
            Matrix2D m = new Matrix2D();
            // Shifts the view by the mouse movement from (LTx,LTy) to (Tx,Ty).
            m.Translate(Tx - LTx, Ty - LTy);
            ChangeView(m);
        }

        public void MakeZoom(float Zx, float Zy)
        {
            Matrix2D m = AroundCenter();
            m.Scale(Zx, Zy, Order.Append);
            m.Translate(Width / 2f, Height / 2f, Order.Append);
            ChangeView(m);
        }

        public void MakeCut(float Zx, float Zy)
        {
            Matrix2D m = AroundCenter();
            // The off-diagonal factors shear the view about the client centre.
            m.Multiply(new Matrix2D(1, Zy, Zx, 1, 0, 0), Order.Append);
            m.Translate(Width / 2f, Height / 2f, Order.Append);
            ChangeView(m);
        }

        public void MakeRotation(float AngleX, float AngleY)
        {
            Matrix2D m = AroundCenter();
            m.Rotate(AngleX, Order.Append);
            m.Translate(Width / 2f, Height / 2f, Order.Append);
            ChangeView(m);
        }

        /// <summary>
        /// Rotates the view about the client centre by the angle between the centre-to-start and
        /// centre-to-current vectors
        /// </summary>
        public void MouseDragRotateOperation(Point StartPoint, Point CurrentPoint)
        {
            // Equal points give no angle, so the redraw is skipped.
            if (StartPoint == CurrentPoint)
                return;
            float cx = Width / 2f, cy = Height / 2f;
            double a0 = System.Math.Atan2(StartPoint.Y - cy, StartPoint.X - cx);
            double a1 = System.Math.Atan2(CurrentPoint.Y - cy, CurrentPoint.X - cx);
            // For example, with the centre at (200,150), a start at (300,150) has angle 0 and a
            // current point at (200,250) has angle pi/2. The view is rotated by 90 degrees.
            MakeRotation((float)((a1 - a0) * 180 / System.Math.PI), 0);
        }

        #endregion

        #region IInterpolateWnd

        public bool FastInterpolateMode
        {
            get { return fastInterpolate; }
        }

        public bool SetFastInterpolateMode()
        {
            // Returns the previous mode, which is also saved for RestoreInterpolateMode.
            lastFastInterpolate = fastInterpolate;
            fastInterpolate = true;
            return lastFastInterpolate;
        }

        public bool RestoreInterpolateMode()
        {
            fastInterpolate = lastFastInterpolate;
            return fastInterpolate;
        }

        /// <summary>
        /// Averages the source pixels under each screen pixel when the image is shown reduced
        /// </summary>
        public bool UsePrefiltering
        {
            get { return usePrefiltering; }
            set
            {
                // Setting the same value does not redraw.
                if (usePrefiltering == value) return;
                usePrefiltering = value;
                UpdateImage(true);
            }
        }

        #endregion

        #region LUT

        public LutF LUT
        {
            get { return Frame == null ? null : Frame.Lut; }
        }

        public void UpdateTablLut()
        {
            UpdateImage(true);
        }

        #endregion

        #region Slices

        public Welsario.Framework.Range SliceIndexRange
        {
            // The upper end is Series.Count, which the SliceIndex setter does not accept.
            get { return new Welsario.Framework.Range(0, Series == null ? 0 : Series.Count); }
        }

        public int SliceIndex
        {
            get { return Frame == null || Series == null ? 0 : Series.IndexOf(Frame); }
            set
            {
                // Indices outside 0..Count-1 and a missing series are ignored without error.
                if (Series == null || value < 0 || value >= Series.Count) return;
                Frame = Series[value];
            }
        }

        #endregion

        public Size GetExportSize()
        {
            return Frame == null ? Size.Empty : ClientSize;
        }

        public ShapeCollection ShapeCollection
        {
            get { return Frame == null ? null : Frame.Measurements; }
        }

        #region LayoutWnd

        ImageSeries shownSeries;

        /// <summary>
        /// Nothing happens here; LoadFrame handles series changes when a frame arrives.
        /// </summary>
        protected override void LoadSeries(ImageSeries ser)
        {
        }

        protected override void LoadFrame(Image frame)
        {
            ImageSeries series = frame == null ? null : frame.Series;
            // The view resets only when the series changes, so paging through slices of one series
            // keeps the zoom, pan and rotation.
            if (series != shownSeries)
            {
                // A new series starts unzoomed
                shownSeries = series;
                view.Dispose();
                view = new Matrix2D();
                OnTransformChanged();
                if (SliceIndexRangeChanged != null)
                    SliceIndexRangeChanged(this, EventArgs.Empty);
            }
            // These events are raised on every frame load, including a null frame.
            if (LutObjectChanged != null)
                LutObjectChanged(this, EventArgs.Empty);
            if (ShapeCollectionChanged != null)
                ShapeCollectionChanged(this, EventArgs.Empty);
            if (SliceIndexChanged != null)
                SliceIndexChanged(this, new PositionChangedEventArgs(SliceIndex));
        }

        protected override void RegisterFrameEvents(Image frame)
        {
            frame.LutChanged += frame_Changed;
            frame.TransformChanged += frame_TransformChanged;
            // A spacing change alters the metric and fit mappings, so it is handled like a
            // transform change.
            frame.ScaleChanged += frame_TransformChanged;
        }

        protected override void UnRegisterFrameEvents(Image frame)
        {
            frame.LutChanged -= frame_Changed;
            frame.TransformChanged -= frame_TransformChanged;
            frame.ScaleChanged -= frame_TransformChanged;
        }

        void frame_TransformChanged(object sender, EventArgs e)
        {
            OnTransformChanged();
            UpdateImage(true);
        }

        void frame_Changed(object sender, EventArgs e)
        {
            UpdateImage(true);
        }

        #endregion

        #region Drawing

        // Set while the back buffer is being filled: reading the LUT may build it and raise
        // LutChanged, and that redraw must not lock the buffer a second time.
        bool drawing;

        protected override void UpdateImage()
        {
            if (drawing) return;
            drawing = true;
            try { base.UpdateImage(); }
            finally { drawing = false; }
        }

        // The image is drawn again under the overlays, so overlays switched off or moved leave
        // nothing behind in the back buffer.
        protected override void UpdateImageOverlays()
        {
            // Shares the drawing guard with UpdateImage.
            if (drawing) return;
            drawing = true;
            try { base.UpdateImage(); }
            finally { drawing = false; }
        }

        protected override void DrawOverlays(ImageBuffer data)
        {
            // Handlers draw straight into the locked back buffer after the image has been written.
            if (DrawOverlayImageBuffer != null)
                DrawOverlayImageBuffer(data);
        }

        /// <summary>
        /// Fills the BGRA client buffer: every client pixel is mapped back to the frame; pixels
        /// outside the frame are black, the others are sampled (bilinear, or nearest in fast mode
        /// and for colour frames) and, for grey frames, passed through the frame's LUT.
        /// </summary>
        protected override unsafe void Draw(ImageBuffer data)
        {
            Image frame = Frame;
            if (frame == null)
            {
                // Without a frame the whole buffer is zeroed.
                data.Initialize(0);
                return;
            }
            float[] e;
            using (Matrix2D toImage = TransformClientImage)
                e = toImage.Elements;
            using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(frame.Data))
            {
                ImageBuffer src = scope.Buffer;
                int step = 1;
                ImageBuffer reduced = null;
                // Reduced display: average step x step blocks first so that no pixel is skipped
                float pixelsPerScreen = (float)System.Math.Sqrt(System.Math.Abs(e[0] * e[3] - e[1] * e[2]));
                if (usePrefiltering && pixelsPerScreen >= 2 && src.Format.Components == 1 && src.Format.BytesPerComponent <= 2)
                {
                    // The value is truncated, so 2.7 source pixels per screen pixel gives blocks
                    // of 2.
                    step = (int)pixelsPerScreen;
                    reduced = Reduce(src, step);
                    src = reduced;
                }
                try
                {
                    if (src.Format.Components == 1 && src.Format.BytesPerComponent <= 2)
                        DrawGrey(src, frame.Lut.ToLut(255), e, step, data);
                    else
                        DrawColour(src, e, data);
                }
                finally
                {
                    // The reduced copy is freed even if drawing throws; the source buffer belongs
                    // to the scope.
                    if (reduced != null)
                        reduced.Dispose();
                }
            }
        }

        static unsafe int Read(byte* row, int x, PixelFormat format)
        {
            // Returns one sample as an int: 8-bit unsigned, or 16-bit signed or unsigned as the
            // format says.
            if (format.BytesPerComponent == 1)
                return row[x];
            if (format.Signed)
                return ((short*)row)[x];
            return ((ushort*)row)[x];
        }

        static unsafe ImageBuffer Reduce(ImageBuffer src, int step)
        {
            // Block counts are truncated but at least 1; width 10 with step 3 gives 3 columns
            // covering source columns 0 to 8.
            int w = System.Math.Max(1, src.Width / step), h = System.Math.Max(1, src.Height / step);
            ImageBuffer dst = new ImageBuffer(w, h, src.Format);
            for (int y = 0; y < h; y++)
            {
                byte* d = (byte*)dst.Pointer.ToPointer() + (long)y * dst.Pitch;
                for (int x = 0; x < w; x++)
                {
                    long sum = 0;
                    int n = 0;
                    for (int yy = y * step; yy < System.Math.Min(src.Height, (y + 1) * step); yy++)
                    {
                        byte* s = (byte*)src.Pointer.ToPointer() + (long)yy * src.Pitch;
                        // n counts only the samples inside the source, so blocks clipped at the
                        // edge still average correctly.
                        for (int xx = x * step; xx < System.Math.Min(src.Width, (x + 1) * step); xx++, n++)
                            sum += Read(s, xx, src.Format);
                    }
                    // Integer division truncates toward zero; Max(1, n) guards the division.
                    int v = (int)(sum / System.Math.Max(1, n));
                    if (src.Format.BytesPerComponent == 1) d[x] = (byte)v;
                    else if (src.Format.Signed) ((short*)d)[x] = (short)v;
                    else ((ushort*)d)[x] = (ushort)v;
                }
            }
            return dst;
        }

        unsafe void DrawGrey(ImageBuffer src, Lut lut, float[] e, int step, ImageBuffer data)
        {
            uint[] table = lut.ToArray();
            int offset = lut.Offset;
            // LUT indices are value + offset, clamped to 0..last.
            int last = table.Length - 1;
            int w = src.Width, h = src.Height;
            byte* sp = (byte*)src.Pointer.ToPointer();
            bool nearest = fastInterpolate;
            for (int y = 0; y < data.Height; y++)
            {
                uint* d = (uint*)((byte*)data.Pointer.ToPointer() + (long)y * data.Pitch);
                for (int x = 0; x < data.Width; x++)
                {
                    // Centre of the client pixel in source pixels of the (reduced) buffer
                    float u = ((x + 0.5f) * e[0] + (y + 0.5f) * e[2] + e[4]) / step - 0.5f;
                    // Dividing by step addresses the reduced buffer, and subtracting 0.5 puts
                    // source pixel centres on whole numbers. With the identity matrix and step 1,
                    // client pixel 0 lands exactly on source pixel 0.
                    float v = ((x + 0.5f) * e[1] + (y + 0.5f) * e[3] + e[5]) / step - 0.5f;
                    // Points more than half a pixel outside the source are drawn opaque black.
                    if (u < -0.5f || v < -0.5f || u >= w - 0.5f || v >= h - 0.5f)
                    {
                        d[x] = 0xFF000000;
                        continue;
                    }
                    int value;
                    if (nearest)
                    {
                        // u is at least -0.5, so u + 0.5 is not negative and truncation rounds to
                        // the nearest pixel. Because u is below w - 0.5, ix never exceeds w - 1.
                        int ix = (int)(u + 0.5f), iy = (int)(v + 0.5f);
                        value = Read(sp + (long)iy * src.Pitch, ix, src.Format);
                    }
                    else
                    {
                        // Clamping lets the half-pixel border reuse the edge pixels instead of
                        // reading outside the buffer.
                        float fu = System.Math.Max(0, System.Math.Min(w - 1, u));
                        float fv = System.Math.Max(0, System.Math.Min(h - 1, v));
                        int x0 = (int)fu, y0 = (int)fv;
                        int x1 = System.Math.Min(w - 1, x0 + 1), y1 = System.Math.Min(h - 1, y0 + 1);
                        // For example, u = 2.25 gives x0 2, x1 3 and ax 0.25, so the value is 0.75
                        // of pixel 2 plus 0.25 of pixel 3.
                        float ax = fu - x0, ay = fv - y0;
                        byte* r0 = sp + (long)y0 * src.Pitch, r1 = sp + (long)y1 * src.Pitch;
                        float top = Read(r0, x0, src.Format) * (1 - ax) + Read(r0, x1, src.Format) * ax;
                        float bottom = Read(r1, x0, src.Format) * (1 - ax) + Read(r1, x1, src.Format) * ax;
                        value = (int)System.Math.Round(top * (1 - ay) + bottom * ay);
                    }
                    // Values beyond either end of the table take its first or last entry.
                    uint entry = table[System.Math.Max(0, System.Math.Min(last, value + offset))];
                    // Keeps the entry's colour bytes and forces alpha to 255.
                    d[x] = (entry & 0x00FFFFFF) | 0xFF000000;
                }
            }
        }

        unsafe void DrawColour(ImageBuffer src, float[] e, ImageBuffer data)
        {
            int bpp = src.Format.BytesPerPixel;
            using (ImageBuffer sampled = new ImageBuffer(data.Width, data.Height, src.Format))
            {
                // Zeroing first leaves client pixels outside the frame at zero.
                sampled.Initialize(0);
                byte* sp = (byte*)src.Pointer.ToPointer();
                for (int y = 0; y < data.Height; y++)
                {
                    byte* d = (byte*)sampled.Pointer.ToPointer() + (long)y * sampled.Pitch;
                    for (int x = 0; x < data.Width; x++, d += bpp)
                    {
                        // The floor of the mapped pixel centre picks the nearest source pixel;
                        // neither prefiltering nor step applies to colour.
                        int ix = (int)System.Math.Floor((x + 0.5f) * e[0] + (y + 0.5f) * e[2] + e[4]);
                        int iy = (int)System.Math.Floor((x + 0.5f) * e[1] + (y + 0.5f) * e[3] + e[5]);
                        if (ix < 0 || iy < 0 || ix >= src.Width || iy >= src.Height)
                            continue;
                        byte* s = sp + (long)iy * src.Pitch + (long)ix * bpp;
                        for (int i = 0; i < bpp; i++)
                            d[i] = s[i];
                    }
                }
                // Converts the samples from the frame's own pixel format into the BGRA back
                // buffer.
                ImageConverters.Convert(sampled, data);
            }
        }

        #endregion
    }
}
