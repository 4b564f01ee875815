/*
 * Keeps the selection in a SeriesShowControl and the active state of the registered windows in
 * step with each other. Frame or activity changes in the windows only set a flag. A 200 ms timer
 * checks that flag and copies ActiveImages into the control's selection, so a burst of changes
 * causes one refresh. When the user changes the selection, each registered window that is also an
 * image series container is made active if its frame is selected, and inactive if not. The
 * handlers on the other side are detached during each update, so the two directions do not trigger
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.Configuration.Data;


namespace Welsario.MultiVox.BaseControllers
{
    public class SeriesShowActiveController : GroupController<IActiveBorderContainer>
    {
        /// <summary>
        /// Set by the event handlers and cleared by the timer tick; the timer starts in the
        /// constructor and keeps ticking whether or not a control is attached.
        /// </summary>
        bool __needRefreshSeriesShowControl;
        SeriesShowControl seriesShowControl;
        Timer refreshTimer = new Timer();

        public SeriesShowActiveController()
        {
            refreshTimer.Interval = 200;
            refreshTimer.Tick += refreshTimer_Tick;
            refreshTimer.Start();
        }

        void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (__needRefreshSeriesShowControl)
            {
                __needRefreshSeriesShowControl = false;
                RefreshSeriesShowControl();
            }
        }

        public SeriesShowControl SeriesShowControl
        {
            get
            {
                return seriesShowControl;
            }
            // Moves the selection handler from the old control to the new one, so assigning null
            // just detaches it.
            set
            {
                if (seriesShowControl != null)
                    seriesShowControl.SelectedImagesChanged -= seriesShowControl_SelectedImagesChanged;

                seriesShowControl = value;

                if (seriesShowControl != null)
                    seriesShowControl.SelectedImagesChanged += seriesShowControl_SelectedImagesChanged;
            }
        }

        #region Члены GroupController

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return new Dictionary<MenuCategory, ToolStripItemCollection>(); }
        }

        protected override void RegisterWindow(IActiveBorderContainer window)
        {
            // Registered windows must also implement IImageSeriesContainer, because the frame
            // subscription uses the cast result directly.
            var isc = (window as IImageSeriesContainer);

            window.ActiveChanged += window_ActiveChanged;
            isc.FrameChanged += isC_FrameChanged;
        }

        protected override void UnRegisterWindow(IActiveBorderContainer window)
        {
            var isc = (window as IImageSeriesContainer);

            window.ActiveChanged -= window_ActiveChanged;
            isc.FrameChanged -= isC_FrameChanged;
        }

        #endregion

        void isC_FrameChanged(object sender, EventArgs e)
        {
            __needRefreshSeriesShowControl = true;
        }

        void window_ActiveChanged(object sender, EventArgs e)
        {
            __needRefreshSeriesShowControl = true;
        }

        void seriesShowControl_SelectedImagesChanged(object sender, EventArgs e)
        {
            var activeWindows = new List<IActiveBorderContainer>();
            var nonActiveWindows = new List<IActiveBorderContainer>();

            foreach (IActiveBorderContainer awnd in Windows)
            {
                // Windows that are not image series containers go into neither list and keep their
                // current state.
                if (awnd is IImageSeriesContainer)
                {
                    var iscWnd = (IImageSeriesContainer) awnd;
                    var series = iscWnd.Frame;

                    if (Array.IndexOf(seriesShowControl.SelectedImages, series) >= 0)
                        activeWindows.Add(awnd);
                    else
                        nonActiveWindows.Add(awnd);
                }
            }
            foreach (var awnd in activeWindows)
            {
                // ActiveChanged is detached around the assignment so this change does not set the
                // refresh flag and push the selection back into the control.
                awnd.ActiveChanged -= window_ActiveChanged;
                awnd.Active = true;
                awnd.ActiveChanged += window_ActiveChanged;
            }
            foreach (var awnd in nonActiveWindows)
            {
                awnd.ActiveChanged -= window_ActiveChanged;
                awnd.Active = false;
                awnd.ActiveChanged += window_ActiveChanged;
            }
        }

        void RefreshSeriesShowControl()
        {
            if (seriesShowControl != null)
            {
                seriesShowControl.SelectedImagesChanged -= seriesShowControl_SelectedImagesChanged;

                // The selection handler is detached while assigning, so writing ActiveImages does
                // not loop back into changing window activity.
                seriesShowControl.SelectedImages = ActiveImages;

                seriesShowControl.SelectedImagesChanged += seriesShowControl_SelectedImagesChanged;
            }
        }

        public override UserControl UserControl
        {
            get { return null; }
        }
    }
}
