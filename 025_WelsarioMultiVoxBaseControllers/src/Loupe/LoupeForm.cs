/*
 * Shows a magnified view of an image frame, centered on a given metric point. UpdateImage clones
 * the frame and can flip its LUT inversion. It scales the clone's transform by twice the LoupeZoom
 * setting, then shifts it so the point lands at the form's center, and shows the result in
 * imageWnd as a new single-image series. The last frame, point, zoom and inversion are cached, so
 * timer calls with unchanged inputs return at once. The mouse wheel changes the shared LoupeZoom
 * setting, a click closes the form, and command keys go to the controller's redirect target before
 * normal handling.
 */
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.KeyboardProcess;
using Welsario.Windows.Forms;
using Welsario.Windows.Utils;
using System;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Loupe
{
    partial class LoupeForm : Form
    {
        readonly LoupeController controller;

        /// <summary>
        /// A 1x1 bitmap whose icon handle makes emptyCursor. Both are built once, for all
        /// instances, in the static constructor.
        /// </summary>
        static readonly Bitmap emptyBitmap;
        static readonly Cursor emptyCursor;

        readonly ImageWnd imageWnd;
        private PointF lastPoint;
        private float lastloupeZoom;
        /// <summary>
        /// Kept as a weak reference so the cache does not hold a frame in memory. A collected frame
        /// fails the IsAlive check and forces a redraw.
        /// </summary>
        private System.WeakReference lastFrame;
        private bool? lastInversion;

        static LoupeForm()
        {
            emptyBitmap = new Bitmap(1, 1);
            emptyCursor = new Cursor(emptyBitmap.GetHicon());
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
                                              System.Windows.Forms.Keys keyData)
        {
            bool f_Result = false;

            // The key is offered to the redirect target, then still goes through the base
            // handling, whose result is returned.
            if (controller.RedirectKeyboardMessage != null)
            {
                controller.RedirectKeyboardMessage.
                    PerformCommandKeyProcess(ref msg, keyData, ref f_Result);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void imageWnd_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zoom is handled as an integer number of hundredths, truncated. One wheel notch
            // (Delta 120) adds 10, for example 1.5 becomes 150, then 160, then 1.6. A result
            // outside 10..2000 (0.1 to 20) leaves the setting unchanged.
            int a_Value = (int)(SerializableSettings<ControllersSettings>.Instance.LoupeZoom * 100.0f);

            a_Value += e.Delta * 10 / 120;

            if ((a_Value >= 10) && (a_Value <= 2000))
            {
                SerializableSettings<ControllersSettings>.Instance.LoupeZoom = a_Value / 100f;
            }
        }

        private void imageWnd_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        internal void UpdateImage(Image frame, PointF f, bool inversion)
        {
            // Returns early when the same live frame, point, inversion and zoom were drawn last
            // time. This is the usual case on a 20 ms tick with a still cursor.
            if (lastFrame != null && lastFrame.IsAlive &&
                lastFrame.Target == frame && lastPoint == f && inversion == lastInversion &&
                lastloupeZoom == SerializableSettings<ControllersSettings>.Instance.LoupeZoom)
                return;

            // A new weak reference is made only when the frame itself changed.
            if (lastFrame == null || lastFrame.Target != frame)
                lastFrame = new WeakReference(frame);
            
            lastPoint = f;
            lastloupeZoom = SerializableSettings<ControllersSettings>.Instance.LoupeZoom;
            lastInversion = inversion;

            // All changes are made on the clone, and inversion flips relative to the frame's own
            // LUT setting.
            var image = (Image)frame.Clone();

            if (inversion)
                image.Lut.Inversion = !frame.Lut.Inversion;

            var transform = image.Transform;
            // The scale is appended, so LoupeZoom 1.5 magnifies by 3 on top of the frame's
            // existing transform.
            transform.Scale(
                SerializableSettings<ControllersSettings>.Instance.LoupeZoom*2,
                SerializableSettings<ControllersSettings>.Instance.LoupeZoom*2,
                Order.Append);

            image.Transform = transform;
            

            // f is mapped to form pixels and its distance from the form center is taken. For
            // example, on a 200x200 form, a point mapped to (130,80) gives offset (-30,20). The
            // inverted transform turns that pixel offset into a metric vector, and the translation
            // is prepended so it applies in metric space before the scale.
            using (var toClient = ImageWindow.CreateMetricToClientTransform(image, Size))
            {
                var clientPoint = toClient.TransformPoint(f);
                var offset = new PointF(Width / 2f - clientPoint.X, Height / 2f - clientPoint.Y);

                using (var toMetric = toClient.Clone())
                {
                    toMetric.Invert();

                    var vector = toMetric.TransformVector(offset);

                    transform.Translate(vector.X, vector.Y, Order.Prepend);
                }
            }
          
            // Assigned again so the image carries the translated transform, not only the scaled
            // one set above.
            image.Transform = transform;
            imageWnd.Series = new ImageSeries(image);

            imageWnd.Update();
        }
    }
}
