/*
 * A WinForms slider that both follows and drives the slice index of an attached ISlicesWnd.
 * Scrollbar events only raise a dirty flag, and a 40 ms timer writes the value to the window and
 * refreshes the label. Each write also switches the window to fast interpolation and restarts a
 * 300 ms timer, which restores the mode and redraws once the value stops changing. Changes from
 * the window come back through SetPosition and UpdateParamsFromSlicedWnd, which rebuild the
 * scrollbar bounds and raise RangeChanged each time.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Welsario.MultiVox.BaseControllers;

namespace Welsario.DrataNix.BaseControllers
{
    public partial class ImageSeriesPositionSlider : UserControl
    {
        private SliceController controller;

        /// <summary>
        /// Raised on every call to UpdateParamsFromSlicedWnd, even when the bounds did not change
        /// or were collapsed to zero.
        /// </summary>
        public event EventHandler RangeChanged;

        /// <summary>
        /// Created on the first pushed change and cleared when it fires, so a non-null value means
        /// a mode restore is still pending.
        /// </summary>
        private Timer InterpolateTimer;
        private Timer UpdTimer;
        /// <summary>
        /// Set by the scroll handlers and cleared by UpdTimer_Tick, so a burst of scroll events
        /// within one 40 ms tick becomes a single SliceIndex write.
        /// </summary>
        private bool bChanged = false;
              

        public HScrollBar ScrollBar
        {
            get { return PositionScroll; }
        }

        private ISlicesWnd mSlicedWnd = null;

        public ISlicesWnd SlicesWnd
        {
            get
            {
                return mSlicedWnd;
            }
            set
            {
                // The same window is already wired, so resubscribing would double the handlers.
                if (mSlicedWnd == value)
                    return;

                // Unhook the old window so its events no longer move this slider.
                if (mSlicedWnd != null)
                {
                    mSlicedWnd.SliceIndexChanged -= mSlicedWnd_SliceIndexChanged;
                    mSlicedWnd.SliceIndexRangeChanged -= mSlicedWnd_SliceIndexRangeChanged;
                }

                mSlicedWnd = value;

                if (mSlicedWnd != null)
                {
                    mSlicedWnd.SliceIndexChanged += mSlicedWnd_SliceIndexChanged;
                    mSlicedWnd.SliceIndexRangeChanged += mSlicedWnd_SliceIndexRangeChanged;
                }
                
                // Bounds must be set before Position, because assigning an HScrollBar Value
                // outside Minimum..Maximum throws ArgumentOutOfRangeException.
                UpdateParamsFromSlicedWnd();

                if (mSlicedWnd != null)
                    Position = mSlicedWnd.SliceIndex;
            }
        }

        int mPosition = 0;

        public int Position
        {
            get { return mPosition; }
            set
            {
                mPosition = value;
                SetPosition(mPosition);
            }
        }

        /// <summary>
        /// Refreshes the bounds first so that pos is checked against the current range. The label
        /// is one-based over the range End, so pos 4 in range 0..20 shows "5/20". Setting Value
        /// raises ValueChanged when it differs, so changes from the window also set bChanged and
        /// are written back on the next tick.
        /// </summary>
        public void SetPosition(int pos)
        {
            UpdateParamsFromSlicedWnd();

            PositionScroll.Value = pos;

            if (mSlicedWnd == null)
            {
                PositionLabel.Text = "0/0";
                return;
            }
            PositionLabel.Text = String.Format("{0}/{1}", pos + 1, mSlicedWnd.SliceIndexRange.End);
        }

        private void UpdateParamsFromSlicedWnd()
        {
            // With no window or an empty range, the scrollbar is collapsed and the label reset.
            if (mSlicedWnd == null || mSlicedWnd.SliceIndexRange.Width == 0)
            {
                PositionScroll.Maximum = 0;
                PositionLabel.Text  = "0/0";

                if (RangeChanged != null)
                    RangeChanged(this, EventArgs.Empty);
                
                return;
            }

            // LargeChange of 1 lets dragging reach Maximum, since the thumb can only reach Maximum
            // minus LargeChange plus 1.
            PositionScroll.LargeChange = 1;
            PositionScroll.SmallChange = 1;
            // End is treated as exclusive: Start 0 and End 20 give a scrollbar of 0..19.
            PositionScroll.Maximum = this.mSlicedWnd.SliceIndexRange.End - 1;
            PositionScroll.Minimum = this.mSlicedWnd.SliceIndexRange.Start;

                    
            if (RangeChanged != null)
                RangeChanged(this, EventArgs.Empty);
        }

        public ImageSeriesPositionSlider(SliceController controller)
        {
            this.controller = controller;

            InitializeComponent();

            UpdateParamsFromSlicedWnd();

            // Polls about 25 times a second for pending scroll changes.
            UpdTimer = new Timer();
            UpdTimer.Interval = 40;
            UpdTimer.Tick +=new EventHandler(UpdTimer_Tick);
            UpdTimer.Start();
        }

        void UpdTimer_Tick(object sender, EventArgs args)
        {
            if (bChanged)
            {
                if (mSlicedWnd != null)
                {
                    if (InterpolateTimer == null)
                    {
                        InterpolateTimer = new Timer();
                        InterpolateTimer.Interval = 300;
                        InterpolateTimer.Tick +=new EventHandler(InterpolateTimer_Tick);
                        InterpolateTimer.Start();

                        IInterpolateWnd interpolSlicedWnd = mSlicedWnd as IInterpolateWnd;
                        if (interpolSlicedWnd != null)
                            interpolSlicedWnd.SetFastInterpolateMode();
                    }
                    else
                    {
                        IInterpolateWnd interpolSlicedWnd = mSlicedWnd as IInterpolateWnd;
                        if (interpolSlicedWnd != null)
                            interpolSlicedWnd.SetFastInterpolateMode();

                        // Stop then Start restarts the countdown, so the restore comes 300 ms
                        // after the last change rather than the first.
                        InterpolateTimer.Stop();
                        InterpolateTimer.Start();
                    }

                    // Write to the window first, then refresh the bounds and label from it.
                    mSlicedWnd.SliceIndex = PositionScroll.Value;
                    SetPosition(PositionScroll.Value);

                    bChanged = false;
                }
            }
        }

        /// <summary>
        /// One-shot: the timer is disposed and cleared so the next change creates a fresh one. The
        /// window is redrawn only when RestoreInterpolateMode returns true.
        /// </summary>
        void InterpolateTimer_Tick(object sender, EventArgs args)
        {
            if (this.mSlicedWnd != null)
            {
                InterpolateTimer.Stop();
                InterpolateTimer.Dispose();
                InterpolateTimer = null;

                IInterpolateWnd interpolSlicedWnd = mSlicedWnd as IInterpolateWnd;
                if (interpolSlicedWnd != null)
                {
                    if (interpolSlicedWnd.RestoreInterpolateMode())
                        mSlicedWnd.UpdateImage(true);
                }
            }
        }

        /// <summary>
        /// ThumbMovingChanged is raised only when the value actually flips.
        /// </summary>
        public bool ThumbMoving
        {
            get { return thumbMoving; }
            set
            {
                if (thumbMoving == value)
                    return;
                thumbMoving = value;
                
                if (ThumbMovingChanged != null)
                    ThumbMovingChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ThumbMovingChanged;
        private bool thumbMoving;

        private void PositionScroll_Scroll(object sender, ScrollEventArgs args)
        {
            // Dragging sets ThumbMoving and EndScroll clears it. Every scroll type, including
            // EndScroll, marks a pending change.
            if (args.Type == ScrollEventType.ThumbPosition || args.Type == ScrollEventType.ThumbTrack)
            {
                if (!thumbMoving)
                    ThumbMoving = true;
            }
            
            if (args.Type == ScrollEventType.EndScroll)
                ThumbMoving = false;

            bChanged = true;     
        }

        private void mSlicedWnd_SliceIndexRangeChanged(object sender, EventArgs e)
        {
            this.UpdateParamsFromSlicedWnd();
        }

        /// <summary>
        /// The window's new index flows back into the scrollbar and label.
        /// </summary>
        private void mSlicedWnd_SliceIndexChanged(object sender, PositionChangedEventArgs args)
        {
            SetPosition(args.Position);
        }

        private void PositionScroll_ValueChanged(object sender, EventArgs e)
        {
            bChanged = true;     
        }
    }
}
