/*
 * Turns a drag with one chosen mouse button inside a window into changes of one or two float
 * states. MouseDown takes the shared mouse lock and records the start point. MouseMove converts
 * each pixel step into a fraction of the window size, scales it, adds it to the state and clamps
 * the result. MouseUp releases the lock. The recorded point also serves as the is-dragging flag.
 */
using System;
using System.Linq;
using Welsario.Imaging.Windows;
using Welsario.Framework.States;
using System.Windows.Forms;
using System.Drawing;

namespace Welsario.MultiVox.Base.Views
{
    using Math = System.Math;
    /// <summary>
    /// MouseDragWithButtonCurrentItemBinder binds dragging inside window with the applied mouse button to the current item state
    /// </summary>
    public class MouseDragWithButtonCurrentItemBinder : IDisposable
    {
        private readonly LayoutWnd window;

        /// <summary>
        /// Either state may be null, and that axis is then ignored.
        /// </summary>
        private readonly ICurrentItemState<float> horizontal_state;
        private readonly ICurrentItemState<float> vertical_state;
        /// <summary>
        /// Optional clamp bounds; a null bound leaves that side unlimited.
        /// </summary>
        private readonly float? min_h;
        private readonly float? max_h;
        private readonly float? min_v;
        private readonly float? max_v;

        /// <summary>
        /// The change applied to the state for a drag across the full window width or height.
        /// </summary>
        private readonly float ratio_h;
        private readonly float ratio_v;

        private readonly IMouseAccess mouseAccess;

        private readonly MouseButtons mouseButton;

        /// <summary>
        /// Non-null only between a matching MouseDown that took the lock and the next matching
        /// MouseUp.
        /// </summary>
        private Point? lastPoint = null;

        public MouseDragWithButtonCurrentItemBinder(IMouseAccess mouseAccess, LayoutWnd window, ICurrentItemState<float> horizontal_state, ICurrentItemState<float> vertical_state, float? min_h, float? max_h, float? min_v, float? max_v, float ratio_h, float ratio_v, MouseButtons mouseButton)
        {
            this.mouseAccess = mouseAccess;
            this.window = window;

            this.horizontal_state = horizontal_state;
            this.vertical_state = vertical_state;
            this.min_h = min_h;
            this.max_h = max_h;
            this.min_v = min_v;
            this.max_v = max_v;
            this.ratio_h = ratio_h;
            this.ratio_v = ratio_v;
            this.mouseButton = mouseButton;

            window.MouseDown += window_MouseDown;
            window.MouseMove += window_MouseMove;
            window.MouseUp += window_MouseUp;
        }

        private void window_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != mouseButton) return;
            if (lastPoint.HasValue)
            {
                mouseAccess.Unlock(window);
            }
            lastPoint = null;
        }

        private void window_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves are not filtered by button; every move is applied while a drag is in progress.
            if (!lastPoint.HasValue) return;
            if (horizontal_state != null)
            {
                // Example: in a window 400 px wide, a 100 px move right with ratio_h 2 gives h =
                // 0.25, so the state grows by 0.5 and is then clamped into min_h..max_h.
                var h = ((float)(e.Location.X - lastPoint.Value.X)) / ((float)window.Width);
                var new_v = horizontal_state.Item + h * ratio_h;
                if (new_v != horizontal_state.Item)
                {
                    horizontal_state.Item = Math.Max(min_h ?? float.NegativeInfinity, Math.Min(max_h ?? float.PositiveInfinity, new_v));
                }
            }
            if (vertical_state != null)
            {
                var h = ((float)(e.Location.Y - lastPoint.Value.Y)) / ((float)window.Height);
                var new_v = vertical_state.Item + h * ratio_v;
                if (new_v != vertical_state.Item)
                {
                    vertical_state.Item = Math.Max(min_v ?? float.NegativeInfinity, Math.Min(max_v ?? float.PositiveInfinity, new_v));
                }
            }
            // The point advances on each move, so every step adds only the change since the
            // previous event.
            lastPoint = e.Location;
        }

        private void window_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != mouseButton) return;
            // If the window's lock is already held, the press is ignored and no drag starts.
            if (mouseAccess.IsLocked(window)) return;
            mouseAccess.Lock(window, null);
            lastPoint = e.Location;
        }

        #region IDisposable Members

        public void Dispose()
        {
            window.MouseDown -= window_MouseDown;
            window.MouseMove -= window_MouseMove;
            window.MouseUp -= window_MouseUp;
        }

        #endregion
    }
}
