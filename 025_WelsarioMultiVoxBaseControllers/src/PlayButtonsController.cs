/*
 * Runs cine playback across a group of slice windows, with a WinForms timer stepping the slice
 * index of each active window. The built-in play control, an optional external play control and
 * the Space key all feed the same event handler. Starting playback preloads every image in the
 * active windows' series behind a cancellable progress and switches those windows to fast
 * interpolation. While the timer runs, GetLockFlags reports an image lock for them, and stopping
 * restores interpolation and clears the lock. Activation and series changes pause the timer,
 * preload again and resume; playback speed and cycle mode come from shared settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.EntLib.Logging;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Progress;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
    public class PlayButtonsController : GroupController<ISlicesWnd>
    {
        #region etc
        private bool needed = true;
        public bool Needed
        {
            get { return needed; }
            private set
            {
                // NeededChanged fires only on an actual change, so repeated recalculations with
                // the same result raise nothing.
                if (needed == value) return;
                needed = value;
                if (NeededChanged != null)
                    NeededChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler NeededChanged;

        private IPlayButtonsControl externalPlayButtonsControl;
        public IPlayButtonsControl ExternalPlayButtonsControl
        {
            get { return externalPlayButtonsControl; }
            set
            {
                // The old control is unsubscribed first, so it no longer starts playback, and
                // setting the same control twice does not double-subscribe.
                if (externalPlayButtonsControl != null)
                    externalPlayButtonsControl.PlayEvent -= PlayEventProcess;
                externalPlayButtonsControl = value;
                if(externalPlayButtonsControl != null)
                    externalPlayButtonsControl.PlayEvent += PlayEventProcess;
            }
        }

        public ComboBox PlayrateControl
        {
            get { return PlayButtonsControl.PlaybackRateCombo; }
        }

        #endregion

        #region control coding

        private PlayButtonsControl PlayButtonsControl;
        private readonly Timer VideoTimer;

        /// <summary>
        /// A standalone collection backed by its own ToolStrip, holding the View-menu items this
        /// controller contributes through MenuItems.
        /// </summary>
        private readonly ToolStripItemCollection viewCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);

        public PlayButtonsController()
        {
            PlayButtonsControl = new PlayButtonsControl();
            PlayButtonsControl.PlayEvent += PlayEventProcess;

            VideoTimer = new Timer();
            VideoTimer.Tick += OnTimer;
            // The interval in milliseconds comes from frames per second: a PlaybackSpeed of 10
            // gives 100 ms, and integer division truncates, so 3 gives 333 ms.
            VideoTimer.Interval = 1000 / SerializableSettings<ControllersSettings>.Instance.PlaybackSpeed;

            InitViewCollection();
            SerializableSettings<ControllersSettings>.Instance.PlaybackSpeedChanged += Instance_PlaybackSpeedChanged;
        }

        private void InitViewCollection()
        {
            // The initial check state mirrors the saved cycle-play setting.
            var colmn = new ToolStripMenuItem(Resources.String_CycleCinePlay) { CheckOnClick = true, Checked = SerializableSettings<ControllersSettings>.Instance.Cine_CyclePlayMode };
            colmn.CheckedChanged += tsmi_CheckedChanged;
            viewCollection.Add(colmn);
        }

        void tsmi_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<ControllersSettings>.Instance.Cine_CyclePlayMode = ((ToolStripMenuItem)sender).Checked;
            // Each toggle is saved immediately, so the choice persists without any later save.
            SerializableSettings<ControllersSettings>.Instance.Save();
        }

        void Instance_PlaybackSpeedChanged(object sender, EventArgs e)
        {
            // The interval is recomputed when the setting changes, so a running playback changes
            // speed without restarting.
            VideoTimer.Interval = 1000 / SerializableSettings<ControllersSettings>.Instance.PlaybackSpeed;
        }

        public bool IsVideo
        {
            get { return VideoTimer.Enabled; }
        }

        public void PlayEventProcess(PlayButtonControlEventArgs args)
        {
            var e = args.Event;
            // The four checks test the same event value independently, so for a known event
            // exactly one branch runs.
            if (e == PlayButtonControlEvent.Play)
            {
                // Gathers every image of every active window's series and skips windows with no
                // series.
                var images = ActiveWindows
                    .Where(w => w.Series != null)
                    .SelectMany(w => w.Series)
                    .ToArray();
                // If preloading is cancelled or fails, playback does not start, and interpolation
                // and locks are left as they were.
                if (!PreloadImages(images))
                    return;
                SetFastInterpolateMode();
                VideoTimer.Start();
                // Windows are notified after Start so that GetLockFlags, which checks
                // VideoTimer.Enabled, now reports an image lock for them.
                foreach (var w in ActiveWindows)
                    w.OnLockFlagsChanged();
            }

            if (e == PlayButtonControlEvent.Stop)
            {
                VideoTimer.Stop();
                RestoreInterpolateMode();
                foreach (var w in ActiveWindows)
                    w.OnLockFlagsChanged();
            }

            Range range;
            if (e == PlayButtonControlEvent.Begin)
            {
                foreach (var w in WindowList)
                {
                    if (!w.Active)
                        continue;

                    range = w.SliceIndexRange;
                    // Windows with an empty range are left untouched.
                    if (range.Width > 0)
                        w.SliceIndex = range.Start;
                }
            }

            if (e == PlayButtonControlEvent.End)
            {
                foreach (var w in WindowList)
                {
                    if (!w.Active)
                        continue;

                    range = w.SliceIndexRange;
                    if (range.Width > 0)
                        w.SliceIndex = range.End - 1;
                }
            }
        }

        public override ControllerLockType GetLockFlags(IControllerWindow window)
        {
            // Locking if playing video
            if (window is ISlicesWnd)
            {
                var _window = (ISlicesWnd)window;
                // Only active windows are locked, so inactive windows stay usable during playback.
                if (_window.Active && VideoTimer.Enabled)
                    return ControllerLockType.Image;
            }
            return ControllerLockType.None;
        }

        private void OnTimer(object sender, EventArgs args)
        {
            // needStop stays true only when no active window could advance or wrap this tick.
            var needStop = true;
            // Calculate next image index
            foreach (var w in WindowList)
                if (w.Active)
                    if (w.SliceIndexRange.Width > 0)
                        if (w.SliceIndex < w.SliceIndexRange.End - 1)
                        {
                            // With a range from 0 to 20, index 5 becomes 6. At 19 the window wraps
                            // to Start only in cycle mode; otherwise it stays at 19.
                            w.SliceIndex++;
                            needStop = false;
                        }
                        else if (SerializableSettings<ControllersSettings>.Instance.Cine_CyclePlayMode)
                        {
                            w.SliceIndex = w.SliceIndexRange.Start;
                            needStop = false;
                        }
            // Stop if end
            if (needStop)
            {
                // Stopping goes through the same path as pressing Stop, so interpolation and lock
                // flags are restored too.
                PlayEventProcess(new PlayButtonControlEventArgs(PlayButtonControlEvent.Stop));
            }
        }

        private void RestoreInterpolateMode()
        {
            foreach (var ww in WindowList)
                if (ww.Active)
                    if (ww.SliceIndexRange.Width > 0)
                        if (ww is IInterpolateWnd)
                        {
                            var w = (IInterpolateWnd)ww;
                            // The image is redrawn only when a mode was actually restored.
                            if (w.RestoreInterpolateMode())
                                ((IUpdateOverlaysContainer)ww)?.UpdateImage(true);
                        }
        }

        private void SetFastInterpolateMode()
        {
            foreach (var ww in WindowList)
                if (ww.Active)
                    if (ww.SliceIndexRange.Width > 0)
                        if (ww is IInterpolateWnd)
                        {
                            var w = (IInterpolateWnd)ww;
                            // The redraw is unconditional so the faster mode shows at once.
                            w.SetFastInterpolateMode();
                            ((IUpdateOverlaysContainer)ww)?.UpdateImage(true);
                        }
        }

        protected override void RegisterWindow(ISlicesWnd window)
        {
            window.SeriesChanged += window_SeriesChanged;
            window.ActiveChanged += window_ActiveChanged;
            window.KeyDown += window_KeyDown;
        }

        void window_KeyDown(object sender, KeyEventArgs e)
        {
            var window = (ISlicesWnd)sender;
            // Space toggles playback only for a window whose series has more than one image, and
            // the direction follows the current timer state.
            if (e.KeyCode == Keys.Space)
                if (window.Series != null && window.Series.Count > 1)
                    PlayEventProcess(new PlayButtonControlEventArgs(
                        VideoTimer.Enabled ? PlayButtonControlEvent.Stop : PlayButtonControlEvent.Play));
        }

        private void window_ActiveChanged(object sender, EventArgs e)
        {
            var window = sender as IActiveBorderContainer;
            var interpolated = sender as IInterpolateWnd;

            // Windows without interpolation support are ignored entirely, including the playback
            // restart below.
            if (interpolated == null)
                return;
            
            if (window != null)
            {
                if (!window.Active)
                {
                    // A window that became inactive gets its normal interpolation back, and one
                    // that became active during playback is switched to fast mode.
                    if (interpolated.RestoreInterpolateMode())
                        if (interpolated is IUpdateOverlaysContainer)
                            ((IUpdateOverlaysContainer)interpolated).UpdateImage(true);
                }
                else
                {
                    if (VideoTimer.Enabled)
                        interpolated.SetFastInterpolateMode();
                }
            }

            if (!VideoTimer.Enabled)
                return;

            // The set of active windows changed, so playback pauses to preload the new images; if
            // that fails or is cancelled, playback stops completely.
            VideoTimer.Stop();

            var images = ActiveWindows
                    .Where(w => w.Series != null)
                    .SelectMany(w => w.Series)
                    .ToArray();
            if (!PreloadImages(images))
            {
                PlayEventProcess(new PlayButtonControlEventArgs(PlayButtonControlEvent.Stop));
                return;
            }

            VideoTimer.Start();
        }

        private void window_SeriesChanged(object sender, EventArgs e)
        {
            var window = (IActiveBorderContainer)sender;
            if (window.Active && VideoTimer.Enabled)
            {
                VideoTimer.Stop();
                var images = ActiveWindows
                   .Where(w => w.Series != null)
                   .SelectMany(w => w.Series)
                   .ToArray();
                // Unlike the activation handler, this one ignores the preload result, so playback
                // resumes even after a cancelled preload.
                PreloadImages(images);
                VideoTimer.Start();
            }
            // Recalculated on every series change, whether or not playback is running.
            OnActiveImagesCountChanged();
        }

        protected override void UnRegisterWindow(ISlicesWnd window)
        {
            window.SeriesChanged -= window_SeriesChanged;
            window.ActiveChanged -= window_ActiveChanged;
            window.KeyDown -= window_KeyDown;
        }

        protected override void OnActiveImagesCountChanged()
        {
            // Nothing is updated while no message loop runs on the current thread.
            if (!Application.MessageLoop)
                return;

            var needed = false;
            foreach (var window in ActiveWindows)
            {
                // A width above 1 is required, because a window with a single slice has nothing to
                // play.
                if (window.SliceIndexRange.Width > 1)
                {
                    needed = true;
                }
            }

            // With hiding enabled, the control disappears when not needed; otherwise it stays
            // visible but is disabled.
            if (SerializableSettings<ControllersSettings>.Instance.HideControlsWhenItsNotNeeded)
            {
                PlayButtonsControl.Visible = needed;
            }
            else
            {
                PlayButtonsControl.Visible = true;
                PlayButtonsControl.Enabled = needed;
            }

            // Needed is set last, so NeededChanged handlers see the control's visibility already
            // updated.
            Needed = needed;
        }

        public override void Dispose()
        {
            // The base is disposed first, then the timer is stopped and released.
            base.Dispose();

            VideoTimer.Stop();
            VideoTimer.Dispose();
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return PlayButtonsControl; }
        }

        public override Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection> MenuItems
        {
            get { return new Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection> { { MenuCategory.View, viewCollection } }; }
        }

        public static bool PreloadImages(Image[] images)
        {
            // An empty array succeeds at once and shows no progress.
            if (images.Length == 0)
                return true;

            // Returns the delegate's result as passed back by the progress runner: true when all
            // images were touched, false on cancellation or exception.
            return DependencyInjection.Get<IBackProgress>().Do(progress =>
            {
                try
                {
                    progress.Maximum = images.Length;
                    progress.StatusText = Resources.String_Preloading;
                    progress.Value = 0;
                    foreach (var image in images)
                    {
                        // Cancellation is checked before each image, so images already touched
                        // stay touched when the user cancels midway.
                        if (progress.Cancel)
                            return false;

                        // The pointer is read only for the side effect of accessing the image
                        // data, and the value itself is discarded.
                        var _ = image.Data.Pointer;
                        progress.Increment(1);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // Any exception is logged as critical and reported as a failed preload instead
                    // of being rethrown.
                    Log.WriteCritical(e);
                    return false;
                }
            });
        }
        #endregion
    }
}
