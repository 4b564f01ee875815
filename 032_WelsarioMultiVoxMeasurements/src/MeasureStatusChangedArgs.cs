/*
 * Carries a measurement's state change to StatusChanged subscribers: the new MeasureStatus, the
 * window it happens in and the shape involved, all three set by the constructor. Window is
 * read-only after construction, while Status, Shape and the two flags stay writable so a handler
 * can change them.
 */
using System;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.Measurements
{
    public class MeasureStatusChangedArgs : EventArgs
    {

        private IMeasureHandlerWnd window;
        public IMeasureHandlerWnd Window
        {
            get
            {
                return window;
            }
        }

        private MeasureStatus status;

        private Shape shape;

        public Shape Shape
        {
            get
            {
                return shape;
            }
            set
            {
                shape = value;
            }
        }

        /// <summary>
        /// Starts true, so a handler that never touches it leaves the flag set.
        /// </summary>
        private bool useAutoStartMeasureFlag = true;
        public bool UseAutoStartMeasureFlag
        {
            get
            {
                return useAutoStartMeasureFlag;
            }
            set
            {
                useAutoStartMeasureFlag = value;
            }
        }

        /// <summary>
        /// Starts false; handlers may set it, and the raiser reads it back after the event returns.
        /// </summary>
        private bool cancel = false;
        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }

        public MeasureStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Status, window and shape are stored as passed, with no null checks.
        /// </summary>
        public MeasureStatusChangedArgs(MeasureStatus status, IMeasureHandlerWnd window, Shape shape)
        {
            this.shape = shape;
            this.window = window;
            this.status = status;
        }
    }
}
