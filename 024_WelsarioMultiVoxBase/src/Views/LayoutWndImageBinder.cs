/*
 * Shows the current image of a state in a LayoutWnd and, with two-way binding, writes frames set
 * on the window back to the state. Without a timer interval, each item change updates the window
 * at once. With an interval, a change starts a timer and the window is refreshed on its next tick,
 * after which the timer stops. In FitToBounds mode the image is fitted to the window size before
 * it is shown. Dispose detaches the handlers and releases the timer.
 */
namespace Welsario.MultiVox.Base.Views {
    using System;
    using System.Windows.Forms;
    using Welsario.Framework.States;
    using Welsario.Imaging;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.Base.Utils;

    public class LayoutWndImageBinder : IDisposable {
        public enum FitType {
            None,
            FitToBounds
        }

        private FitType displayType = FitType.None;
        public FitType DisplayType { 
            get { 
                return displayType; 
            } 
            set {
                displayType = value;
                // Switching to FitToBounds refits the frame already shown; switching back to None
                // does not undo an earlier fit.
                if ((window.Frame != null) && displayType == FitType.FitToBounds) {
                    FitFrame(window, window.Frame);
                }
            } 
        }

        private readonly LayoutWnd window;
        private readonly ICurrentItemState<Image> imageCollection;
        private readonly bool useTimer;
        private readonly bool twoWayBinding;
        /// <summary>
        /// The 100 ms interval remains when no interval is given, but in that case the timer is
        /// never started.
        /// </summary>
        private readonly System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer() { Interval = 100 };


        public LayoutWndImageBinder(LayoutWnd window, ICurrentItemState<Image> imageCollection, int? timerInterval): this(window, imageCollection, timerInterval, false) {
        }

        public LayoutWndImageBinder(LayoutWnd window, ICurrentItemState<Image> imageCollection, int? timerInterval, bool twoWayBinding) {
            this.useTimer = timerInterval.HasValue;
            this.imageCollection = imageCollection;
            this.window = window;
            this.twoWayBinding = twoWayBinding;

            if (timerInterval.HasValue) {
                updateTimer.Interval = timerInterval.Value;
            }

            // The window gets the state's current item before any handler is attached.
            window.Frame = imageCollection.Item;

            imageCollection.ItemChanged += new EventHandler(imageCollection_ItemChanged);
            
            if (twoWayBinding) {
                window.FrameChanged += new EventHandler(window_FrameChanged);
            }

            updateTimer.Tick += new EventHandler(updateTimer_Tick);            
        }

        void window_FrameChanged(object sender, EventArgs e) {
            // The state's ItemChanged is detached during the write so setting Value does not push
            // the frame back into the window.
            imageCollection.ItemChanged -= imageCollection_ItemChanged;
            imageCollection.Value = window.Frame;
            imageCollection.ItemChanged += new EventHandler(imageCollection_ItemChanged);
        }

        void updateTimer_Tick(object sender, EventArgs e) {
            if (DisplayType == FitType.FitToBounds) {
                FitFrame(window, imageCollection.Item);
            }

            window.Frame = imageCollection.Item;
            window.Update();
            // Stopping here runs the timer only once per change; the next item change starts it
            // again.
            updateTimer.Stop();
        }

        private void imageCollection_ItemChanged(object sender, EventArgs e) {
            if (!useTimer) {
                if (DisplayType == FitType.FitToBounds) {
                    FitFrame(window, imageCollection.Item);
                }

                if (twoWayBinding) {
                    // Removing a new delegate instance still detaches the earlier one, since
                    // delegates with the same target and method compare equal; this stops the
                    // window's FrameChanged from writing the frame back to the state.
                    window.FrameChanged -= new EventHandler(window_FrameChanged);
                }

                window.Frame = imageCollection.Item;

                if (twoWayBinding) {
                    window.FrameChanged += new EventHandler(window_FrameChanged);
                }

                window.Update();

                return;
            }

            updateTimer.Start();
        }

        private void FitFrame(LayoutWnd window, Image image) {
            // A window of 1 pixel or less in either direction, such as 1x300, or a null image
            // skips fitting.
            if ((window.Width > 1) && (window.Height > 1) && (image != null)) {
                ImageUtils.FitImageToSize(image, new System.Drawing.SizeF(window.Width, window.Height));
            }
        }

        public void Dispose() {
            if (twoWayBinding) {
                window.FrameChanged -= new EventHandler(window_FrameChanged);
            }

            imageCollection.ItemChanged -= imageCollection_ItemChanged;
            updateTimer.Stop();
            updateTimer.Dispose();
        }
    }
}
