/*
 * Provides a 2D overlay item for each layout window and draws the handlers of its Overlay2DDraw
 * event on top of the image. The Ninject binding creates one item per window and records it in a
 * per-window attached map. Callers request a redraw with Update, and a one-second timer counts
 * those requests. When the rate is high, drawing moves into the window's double-buffered paint
 * pass, and it moves back when the rate drops. Draw reads the window's transforms and passes them,
 * together with the frame and the client rectangle, to every Overlay2DDraw handler.
 */
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Ninject;
using Ninject.Modules;
using System;
using System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;

namespace Welsario.MultiVox.BaseControllers.Overlay2D
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            // InScope is keyed on the LayoutWnd resolved from the kernel, which yields one item
            // per window. Activation stores the item in that window's attached slot, and
            // deactivation writes null back into the slot.
            Bind<IOverlayItem>()
                .To<RenderOverlay2DItem>()
                .InScope(w => w.Kernel.Get<LayoutWnd>())
                .OnActivation(w => RegisterForWindow(Kernel.Get<LayoutWnd>(), w))
                .OnDeactivation(w => RegisterForWindow(Kernel.Get<LayoutWnd>(), null));
        }

        private void RegisterForWindow(LayoutWnd window, IOverlayItem item)
        {
            MultiVoxAttached<LayoutWnd, IOverlayItem>.Default[window] = item;
        }

        /// <summary>
        /// Builds the item directly, without the kernel, so this item is never put into the
        /// attached map.
        /// </summary>
        public static IOverlayItem CreateItem(LayoutWnd window)
        {
            return new RenderOverlay2DItem(window);
        }
    }

    /// <summary>
    /// Draws through one of two window paint events, chosen by windowMode, and subscribes to both
    /// from the constructor until Dispose.
    /// </summary>
    class RenderOverlay2DItem : IOverlayItem, IDisposable
    {
        readonly LayoutWnd window;
        readonly ITransformWindow transformWindow;
        readonly IPaintGraphicsOverlays paintGraphicsOverlay;
        readonly IPaintWindowOverlays paintWindowOverlays;

        /// <summary>
        /// False: drawing happens in the PaintGraphicsOverlays pass. True: drawing happens in the
        /// PaintWindowOverlays pass with the window double-buffered.
        /// </summary>
        bool windowMode = false;
        /// <summary>
        /// Saved when window mode turns on, so that leaving window mode turns off double buffering
        /// only if this item turned it on.
        /// </summary>
        bool wasDoubleBuffered;
        readonly Timer modeRequestTimer = new Timer() { Interval = 1000 };

        public RenderOverlay2DItem(LayoutWnd window)
        {
            this.window = window;
            paintGraphicsOverlay = (IPaintGraphicsOverlays)window;
            paintWindowOverlays = (IPaintWindowOverlays)window;
            transformWindow = (ITransformWindow)window;

            paintGraphicsOverlay.PaintGraphicsOverlays += paintGraphicsOverlay_PaintGraphicsOverlays;
            paintWindowOverlays.PaintWindowOverlays += paintWindowOverlays_PaintWindowOverlays;
            modeRequestTimer.Tick += modeRequestTimer_Tick;
            modeRequestTimer.Start();
        }

        /// <summary>
        /// Counts the posted redraws (_Update runs) since the last timer tick, that is, roughly per
        /// second.
        /// </summary>
        int updateCount = 0;
        /// <summary>
        /// Hysteresis between the modes. With 6 or more redraws in a tick, window mode turns on;
        /// with at most 1, it turns off. Counts from 2 to 5 keep the current mode, which stops the
        /// item switching back and forth.
        /// </summary>
        void modeRequestTimer_Tick(object sender, EventArgs e)
        {
            if (!windowMode)
            {
                if (updateCount > 5)
                {
                    windowMode = true;
                    wasDoubleBuffered = window.DoubleBuffered;
                    if(!wasDoubleBuffered)
                        window.DoubleBuffered = true;
                    // Forces a full overlay refresh so the overlay is drawn again by the pass that
                    // now owns it.
                    window.UpdateOverlays(true);
                }
            }
            else
            {
                if (updateCount <= 1)
                {
                    windowMode = false;
                    if(!wasDoubleBuffered)
                        window.DoubleBuffered = false;
                    window.UpdateOverlays(true);
                }
            }

            // Resets on every tick, whether or not the mode changed, so each tick judges only the
            // interval just ended.
            updateCount = 0;
        }

        void paintWindowOverlays_PaintWindowOverlays(object sender, PaintEventArgs e)
        {
            if (windowMode)
                Draw(e);
        }

        void paintGraphicsOverlay_PaintGraphicsOverlays(object sender, PaintEventArgs e)
        {
            if (!windowMode)
                Draw(e);
        }

        /// <summary>
        /// Does nothing without a frame or without any subscribers.
        /// </summary>
        private void Draw(PaintEventArgs e)
        {
            if (window.Frame == null) return;

            if (Overlay2DDraw != null)
            {
                // Reads TransformClientImage twice. One read is inverted and fills the
                // image-to-client argument. The other stays as it is for the client-to-image
                // argument. TransformClientMetric is inverted to give the metric-to-client matrix.
                using (var transformClientImage = transformWindow.TransformClientImage)
                using (var transformMetricClient = transformWindow.TransformClientMetric)
                using (var transformClientImageForward = transformWindow.TransformClientImage)
                {

                    transformMetricClient.Invert();
                    transformClientImage.Invert();

                    // The target area is the whole client area, starting at the origin.
                    Overlay2DDraw(window.Frame, e.Graphics, transformMetricClient, transformClientImageForward, transformClientImage, new Rectangle(0, 0, window.Width, window.Height));
                }
            }
        }

        /// <summary>
        /// Set while a redraw is queued, so calls arriving before the queued callback runs merge
        /// into one.
        /// </summary>
        bool updateRequested;
        public void Update()
        {
            if (updateRequested) return;
            updateRequested = true;
            // Posts to the caller's SynchronizationContext, so Update must be called on a thread
            // that has one, such as the UI thread. The flag is cleared inside the callback, before
            // the redraw, which lets a later Update queue again.
            System.Threading.SynchronizationContext.Current.Post(q =>
            {
                updateRequested = false;
                _Update();
            }, null);
        }

        /// <summary>
        /// Each run adds to updateCount for the timer. It then refreshes in the way the current
        /// mode needs: UpdateOverlays in graphics mode, or Invalidate of the window and its
        /// children in window mode.
        /// </summary>
        void _Update()
        {
            updateCount++;

            if (!windowMode)
                window.UpdateOverlays(true);
            else
                window.Invalidate(true);
        }

        /// <summary>
        /// Lets other code draw the same overlay handlers onto any graphics with its own
        /// transforms, apart from the window's paint passes.
        /// </summary>
        public void PerformDraw2DOverlays(Image image, System.Drawing.Graphics graphics, Matrix2D transformMetricClient, Matrix2D transformClientImage, Matrix2D transformImageClient, Rectangle targetArea)
        {
            if (Overlay2DDraw != null)
            {
                Overlay2DDraw(image, graphics, transformMetricClient, transformClientImage, transformImageClient, targetArea);
            }
        }

        public event OverlayDraw Overlay2DDraw;

        /// <summary>
        /// Stops the timer and detaches from both paint events. The window and its attached slot
        /// are left as they are.
        /// </summary>
        public void Dispose()
        {
            modeRequestTimer.Dispose();
            paintGraphicsOverlay.PaintGraphicsOverlays -= paintGraphicsOverlay_PaintGraphicsOverlays;
            paintWindowOverlays.PaintWindowOverlays -= paintWindowOverlays_PaintWindowOverlays;
        }
    }
}
