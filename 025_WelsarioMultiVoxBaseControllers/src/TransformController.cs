using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Zoom, pan, rotation and flips of the active windows. Rotations and flips change the frame's
    /// own transform (and, with IsAuto, every frame of its series); zooms change the window's view.
    /// </summary>
    public class TransformController : GroupController<IMouseDragWnd>
    {
        /// <summary>
        /// Factor of one ZoomIn step; ZoomOut divides by it.
        /// </summary>
        public const float ZoomStep = 1.25f;

        private readonly TransformControl m_Control;
        private readonly Dictionary<IMouseDragWnd, ZoomAreaTracker> m_ZoomArea = new Dictionary<IMouseDragWnd, ZoomAreaTracker>();
        // Pan, zoom and rotate by a right drag with Z, M or R held: the modes register only this controller
        private readonly MouseDragController m_MouseDrag = new MouseDragController();
        private bool m_ZoomAreaMode;

        public TransformController()
            : this(true)
        {
        }

        /// <summary>
        /// withControl false gives a controller without toolbar (UserControl is null); the menu
        /// items still work.
        /// </summary>
        public TransformController(bool withControl)
        {
            KeyState.Install();
            m_Control = new TransformControl(this);
            m_WithControl = withControl;
        }

        private readonly bool m_WithControl;

        /// <summary>
        /// The mode's measurements controller, set by the modes next to this one.
        /// </summary>
        public IController MeasurementsController { get; set; }

        /// <summary>
        /// Rotations and flips go to every frame of the series (saved in the settings).
        /// </summary>
        public bool IsAuto
        {
            get { return m_Control.IsAuto; }
            set { m_Control.IsAuto = value; }
        }

        public event EventHandler IsAutoCheckedChange
        {
            add { m_Control.IsAutoChanged += value; }
            remove { m_Control.IsAutoChanged -= value; }
        }

        /// <summary>
        /// The next left-button drag on an active window chooses the area to zoom to.
        /// </summary>
        public void PerformZoomArea()
        {
            ZoomArea();
        }

        public void PerformRestoreGeometry()
        {
            RestoreTransform();
        }

        /// <summary>
        /// Fits the frames into the size of the first active window, as the toolbar button does.
        /// </summary>
        public void PerformFitToWindow()
        {
            m_Control.toolStripButton_FitWindow_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// True while the key (a System.Windows.Forms.Keys value) is held down in this application.
        /// </summary>
        public static bool IsKeyPressed(uint key)
        {
            return KeyState.IsPressed((Keys)key);
        }

        #region Operations

        public void ZoomIn()
        {
            foreach (IMouseDragWnd window in ActiveWindows)
                window.MakeZoom(ZoomStep, ZoomStep);
        }

        public void ZoomOut()
        {
            foreach (IMouseDragWnd window in ActiveWindows)
                window.MakeZoom(1 / ZoomStep, 1 / ZoomStep);
        }

        /// <summary>
        /// One image pixel to one screen pixel.
        /// </summary>
        public void Zoom1X1()
        {
            foreach (IMouseDragWnd window in ActiveWindows)
            {
                var transform = window as ITransformWindow;
                if (transform == null || window.Frame == null)
                    continue;
                float factor = Length(transform.TransformClientImage, new PointF(1, 0));
                if (factor > 0)
                    window.MakeZoom(factor, factor);
            }
        }

        /// <summary>
        /// One millimetre of the image to one millimetre of the display.
        /// </summary>
        public void ZoomDisplay_1x1()
        {
            foreach (IMouseDragWnd window in ActiveWindows)
            {
                var transform = window as ITransformWindow;
                var control = window as Control;
                if (transform == null || control == null || window.Frame == null)
                    continue;
                float dpi;
                using (Graphics graphics = control.CreateGraphics())
                    dpi = graphics.DpiX;
                float metricPerPixel = Length(transform.TransformClientMetric, new PointF(1, 0));
                float factor = metricPerPixel * dpi / 25.4f;
                if (factor > 0)
                    window.MakeZoom(factor, factor);
            }
        }

        /// <summary>
        /// The next left drag in a window selects the area that is zoomed to fill that window.
        /// </summary>
        public void ZoomArea()
        {
            m_ZoomAreaMode = true;
            foreach (IMouseDragWnd window in WindowList)
                window.Cursor = Cursors.Cross;
        }

        public void RotateLeft()
        {
            Apply(image => image.Rotate(-90, image.MetricCenter));
        }

        public void RotateRight()
        {
            Apply(image => image.Rotate(90, image.MetricCenter));
        }

        public void FlipLeftRight()
        {
            Apply(image => image.FlipX(image.MetricCenter.X));
        }

        public void FlipTopBottom()
        {
            Apply(image => image.FlipY(image.MetricCenter.Y));
        }

        /// <summary>
        /// Fits each active window's frame into its window, then scales it to the given size
        /// relative to the window.
        /// </summary>
        public void FitWindow(SizeF size)
        {
            foreach (IMouseDragWnd window in ActiveWindows)
            {
                if (window.Frame == null)
                    continue;
                ResetView(window);
                if (window.Width > 0 && window.Height > 0)
                {
                    float factor = System.Math.Min(size.Width / window.Width, size.Height / window.Height);
                    if (factor > 0 && factor != 1)
                        window.MakeZoom(factor, factor);
                }
            }
        }

        /// <summary>
        /// Drops rotation and flips of the frame (of the series, with IsAuto) and the window's zoom
        /// and pan.
        /// </summary>
        public void RestoreTransform()
        {
            Apply(image => image.Transform = new Matrix2D());
            foreach (IMouseDragWnd window in ActiveWindows)
                ResetView(window);
        }

        /// <summary>
        /// Gives every frame of the series the transform of the frame shown.
        /// </summary>
        public void ApplyToSeries()
        {
            foreach (IMouseDragWnd window in ActiveWindows)
            {
                Image frame = window.Frame;
                if (frame == null || frame.Series == null)
                    continue;
                foreach (Image image in frame.Series)
                {
                    if (image != frame)
                        image.Transform = frame.Transform.Clone();
                }
                window.UpdateImage(true);
            }
        }

        private void Apply(Action<Image> operation)
        {
            foreach (IMouseDragWnd window in ActiveWindows)
            {
                Image frame = window.Frame;
                if (frame == null)
                    continue;
                operation(frame);
                if (IsAuto && frame.Series != null)
                {
                    foreach (Image image in frame.Series)
                    {
                        if (image != frame)
                            image.Transform = frame.Transform.Clone();
                    }
                }
                window.UpdateImage(true);
            }
        }

        private static void ResetView(IMouseDragWnd window)
        {
            var imageWnd = window as ImageWnd;
            if (imageWnd != null)
                imageWnd.ResetTransform();
        }

        private static float Length(Matrix2D matrix, PointF vector)
        {
            using (matrix)
            {
                PointF v = matrix.TransformVector(vector);
                return (float)System.Math.Sqrt(v.X * v.X + v.Y * v.Y);
            }
        }

        #endregion

        #region GroupController

        protected override void RegisterWindow(IMouseDragWnd window)
        {
            m_ZoomArea.Add(window, new ZoomAreaTracker(this, window));
            m_MouseDrag.Add(window);
        }

        protected override void UnRegisterWindow(IMouseDragWnd window)
        {
            m_ZoomArea[window].Dispose();
            m_ZoomArea.Remove(window);
            m_MouseDrag.Remove(window);
        }

        public override UserControl UserControl
        {
            get { return m_WithControl ? m_Control : null; }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return new Dictionary<MenuCategory, ToolStripItemCollection>
                {
                    { MenuCategory.View, ((ToolStripMenuItem)m_Control.contextMenuStrip.Items[0]).DropDownItems }
                };
            }
        }

        #endregion

        /// <summary>
        /// Left drag of the area zoom in one window: the dragged rectangle is moved to the window
        /// centre and zoomed until it fills the window.
        /// </summary>
        private sealed class ZoomAreaTracker : IDisposable
        {
            private readonly TransformController m_Controller;
            private readonly IMouseDragWnd m_Window;
            private Point? m_Start;

            public ZoomAreaTracker(TransformController controller, IMouseDragWnd window)
            {
                m_Controller = controller;
                m_Window = window;
                m_Window.MouseDown += window_MouseDown;
                m_Window.MouseUp += window_MouseUp;
            }

            private void window_MouseDown(object sender, MouseEventArgs e)
            {
                if (m_Controller.m_ZoomAreaMode && e.Button == MouseButtons.Left)
                    m_Start = e.Location;
            }

            private void window_MouseUp(object sender, MouseEventArgs e)
            {
                if (m_Start == null || e.Button != MouseButtons.Left)
                    return;
                Point start = m_Start.Value;
                m_Start = null;
                m_Controller.m_ZoomAreaMode = false;
                foreach (IMouseDragWnd window in m_Controller.WindowList)
                    window.Cursor = Cursors.Default;

                Rectangle area = Rectangle.FromLTRB(System.Math.Min(start.X, e.X), System.Math.Min(start.Y, e.Y), System.Math.Max(start.X, e.X), System.Math.Max(start.Y, e.Y));
                if (area.Width < 2 || area.Height < 2)
                    return;
                int centreX = area.X + area.Width / 2, centreY = area.Y + area.Height / 2;
                m_Window.MakeTranslate(centreX, centreY, m_Window.Width / 2, m_Window.Height / 2);
                float factor = System.Math.Min((float)m_Window.Width / area.Width, (float)m_Window.Height / area.Height);
                m_Window.MakeZoom(factor, factor);
            }

            public void Dispose()
            {
                m_Window.MouseDown -= window_MouseDown;
                m_Window.MouseUp -= window_MouseUp;
            }
        }

        /// <summary>
        /// Keys held down in the application, followed through the message loop.
        /// </summary>
        private sealed class KeyState : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105, WM_KILLFOCUS = 0x8;
            private static readonly HashSet<Keys> pressed = new HashSet<Keys>();
            private static KeyState installed;

            public static void Install()
            {
                if (installed != null)
                    return;
                installed = new KeyState();
                Application.AddMessageFilter(installed);
            }

            public static bool IsPressed(Keys key)
            {
                lock (pressed)
                    return pressed.Contains(key);
            }

            public bool PreFilterMessage(ref Message m)
            {
                lock (pressed)
                {
                    switch (m.Msg)
                    {
                        case WM_KEYDOWN:
                        case WM_SYSKEYDOWN:
                            pressed.Add((Keys)(m.WParam.ToInt64() & 0xFFFF));
                            break;
                        case WM_KEYUP:
                        case WM_SYSKEYUP:
                            pressed.Remove((Keys)(m.WParam.ToInt64() & 0xFFFF));
                            break;
                        case WM_KILLFOCUS:
                            pressed.Clear();
                            break;
                    }
                }
                return false;
            }
        }
    }
}
