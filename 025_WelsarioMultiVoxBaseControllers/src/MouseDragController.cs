/*
 * Implements right-button drag on image windows: holding Z zooms, M translates and R rotates, and
 * windows whose type carries an enabled AutoRotateAttribute rotate with no key held.
 * MouseDragController keeps one MouseWndDrag per registered window and reads the key state each
 * time DragMode is asked for. MouseWndDrag records the press point and the later mouse positions.
 * A 25 ms Windows Forms timer turns the movement since the last tick into a transform, so the
 * timer paces the work rather than the mouse events. Controller lock flags stop a drag from
 * starting while another controller holds the mouse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.Controls;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Windows.Controls;
using AutoRotateAttribute = Welsario.MultiVox.Base.Controls.AutoRotateAttribute;


namespace Welsario.MultiVox.BaseControllers
{
    public class MouseDragController : GroupController<IMouseDragWnd>
    {
        private Dictionary<IMouseDragWnd, MouseWndDrag> m_Dict = new Dictionary<IMouseDragWnd, MouseWndDrag>();

        /// <summary>
        /// Checked in the order Z, M, R, so with several keys held Zoom wins over Shift and Shift
        /// wins over Rotate. Read fresh on every access, so a key change during a drag changes the
        /// mode at the next timer tick.
        /// </summary>
        public DragMode DragMode
        {
            get
            {
                if (TransformController.IsKeyPressed((int) Keys.Z))
                    return DragMode.Zoom;
                if (TransformController.IsKeyPressed((int)Keys.M))
                    return DragMode.Shift;
                if (TransformController.IsKeyPressed((int)Keys.R))
                    return DragMode.Rotate;
                return DragMode.None;
            }
        }

        
        /// <summary>
        /// null: the controller adds no menu entries.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// While Z, M or R is held the right button belongs to this controller, so the LUT drag
        /// does not start as well.
        /// </summary>
        public override ControllerLockType GetLockFlags(IControllerWindow window)
        {
            // The indexer throws KeyNotFoundException for a window that was never registered.
            if (m_Dict[(IMouseDragWnd)window].IsMouseLocked)
                return ControllerLockState.Mouse;
            return ControllerLockType.None;
        }

        protected override void RegisterWindow(IMouseDragWnd window)
        {
            // Dictionary.Add throws if the same window is registered twice.
            m_Dict.Add(window, new MouseWndDrag(window, this));
        }

        protected override void UnRegisterWindow(IMouseDragWnd window)
        {
            // Dispose unhooks the mouse handlers before the entry is dropped, so the window no
            // longer calls into this object.
            m_Dict[window].Dispose();
            m_Dict.Remove(window);
        }


        /// <summary>
        /// null: the controller supplies no panel.
        /// </summary>
        public override UserControl UserControl
        {
            get
            {
                return null;
            }
        }
        
    }

    /// <summary>
    /// Drag state for one window. m_State is true from an accepted right-button press until the
    /// matching release.
    /// </summary>
    internal class MouseWndDrag : IDisposable
    {
        #region Поля ...

        private readonly MouseDragController m_Controller;
        private readonly IMouseDragWnd m_Window;
        /// <summary>
        /// Last position seen by MouseMove. m_StartPoint is where the previous tick left off, so
        /// their difference is the movement still to apply.
        /// </summary>
        private Point m_CurrentPoint;
        /// <summary>
        /// The mode whose cursor is shown, so SetCursor only replaces the cursor when the mode
        /// changes.
        /// </summary>
        private DragMode m_Cursor;
        private Point m_StartPoint;
        private bool m_State;
        /// <summary>
        /// Created on the first accepted press and reused for later drags.
        /// </summary>
        private System.Windows.Forms.Timer m_Timer;

        #endregion

        #region Конструкторы ...

        public MouseWndDrag(IMouseDragWnd wnd, MouseDragController controller)
        {
            m_Window = wnd;
            m_Controller = controller;
            m_Window.MouseDown += m_Window_MouseDown;
            m_Window.MouseUp += m_Window_MouseUp;
            m_Window.MouseMove += m_Window_MouseMove;
        }

        #endregion

        public bool IsMouseLocked
        {
            // True whenever a drag key is held, whether or not a drag is running.
            get { return m_Controller.DragMode != DragMode.None; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            m_Window.MouseDown -= m_Window_MouseDown;
            m_Window.MouseUp -= m_Window_MouseUp;
            m_Window.MouseMove -= m_Window_MouseMove;
        }

        #endregion

        #region Нижележащий код ...

        #region Обработчики событий ...

        private void SetCursor(DragMode cursor)
        {
            if (m_Cursor != cursor)
            {
                // Each change to Zoom or Rotate builds a new Cursor from the icon handle.
                switch (cursor)
                {
                    case DragMode.Shift:
                        m_Window.Cursor = Cursors.Hand;
                        break;
                    case DragMode.Zoom:
                        m_Window.Cursor = new Cursor(Resources.Icon_Zoom.Handle);
                        break;
                    case DragMode.Rotate:
                        m_Window.Cursor = new Cursor(Resources.Icon_Rotate.Handle);
                        break;
                    case DragMode.None:
                        // With no key held, auto-rotate windows keep the rotate cursor.
                        m_Window.Cursor = IsAutoRotate ? new Cursor(Resources.Icon_Rotate.Handle) : Cursors.Default;
                        break;
                }
                m_Cursor = cursor;
            }
        }

        private bool IsAutoRotate
        {
            get
            {
                // Looks only at the runtime type's own attributes, since inherit is false, and the
                // first one decides.
                var rAttributes = m_Window.GetType().GetCustomAttributes(typeof (AutoRotateAttribute), false) as AutoRotateAttribute[];
                if (rAttributes.Length > 0 && rAttributes[0].IsAutoRotate)
                    return true;

                return false;
            }
        }

        private void m_Window_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            // A press with no drag key held is ignored, except on auto-rotate windows.
            if (m_Controller.DragMode == DragMode.None && !IsAutoRotate)
                return;

            // If another controller holds the mouse lock, the press is ignored.
            if ((m_Controller.ControllerLockFlags(m_Window, true) & ControllerLockState.Mouse) != 0)
                return;
            // A right press with Ctrl held is ignored.
            if ((Control.ModifierKeys & Keys.Control) != 0)
                return;
            m_StartPoint = new Point(e.X, e.Y);
            m_CurrentPoint = m_StartPoint;
            m_State = true;
            if (m_Timer == null)
            {
                m_Timer = new System.Windows.Forms.Timer();
                m_Timer.Tick += m_Timer_Tick;
                // At 25 ms, transforms are applied at most about 40 times a second.
                m_Timer.Interval = 25;
            }
            m_Timer.Start();
            // Switches to fast interpolation for the drag; MouseUp restores it.
            if (m_Window is IInterpolateWnd)
                ((IInterpolateWnd) m_Window).SetFastInterpolateMode();
            m_Window.Focus();
            // If focus is lost before the release, the LostFocus handler ends operation mode.
            m_Window.LostFocus += m_Window_LostFocus;

            // Posted, so operation mode starts after this handler returns.
            SynchronizationContext.Current.Post((a) => OperationWnd.StartOperationMode(m_Window), null);
        }


        private void m_Window_LostFocus(object sender, EventArgs e)
        {
            // Unsubscribes itself, so a later focus loss does nothing.
            m_Window.LostFocus -= m_Window_LostFocus;
            SynchronizationContext.Current.Post((a) => OperationWnd.FinishOperationMode(m_Window), null);
        }

        private void m_Window_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            // Releases that did not start a drag here are ignored.
            if (!m_State)
                return;
            m_State = false;
            if (m_Timer != null)
                m_Timer.Stop();
            // The cursor is reset unless the lock flags include PermanentUpdateCursor.
            if ((m_Controller.ControllerLockFlags(m_Window, true) & ControllerLockState.PermanentUpdateCursor) == 0)
                SetCursor(DragMode.None);
            m_Window.LostFocus -= m_Window_LostFocus;
            OperationWnd.FinishOperationMode(m_Window);
            if (m_Window is IInterpolateWnd)
            {
                ((IInterpolateWnd)m_Window).RestoreInterpolateMode();
                // Redraws once with the restored interpolation.
                m_Window.UpdateImage(true);
            }
        }

        private void m_Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            // Only stores the position; the timer applies it.
            if (m_State)
                m_CurrentPoint = e.Location;
        }

        private void m_Timer_Tick(object sender, EventArgs args)
        {
            if (m_State)
            {
                switch (m_Controller.DragMode)
                {
                    case DragMode.Shift:
                        if (m_CurrentPoint != m_StartPoint)
                        {
                            m_Window.MakeTranslate(m_StartPoint.X, m_StartPoint.Y, m_CurrentPoint.X, m_CurrentPoint.Y);
                            m_StartPoint = m_CurrentPoint;
                        }
                        break;
                    case DragMode.Zoom:
                        // Only the sign of the vertical movement counts. For example, going from
                        // y=120 to y=100 in one tick zooms by 1.15, and going from 100 to 120
                        // zooms by 0.85, so zoom speed depends on how long the button is held, not
                        // on distance.
                        if ((m_CurrentPoint.Y - m_StartPoint.Y) != 0)
                        {
                            if ((m_CurrentPoint.Y - m_StartPoint.Y) < 0)
                            {
                                m_Window.MakeZoom(1.15f, 1.15f);
                            }
                            else
                            {
                                m_Window.MakeZoom(.85f, .85f);
                            }
                        }
                        break;
                    case DragMode.Rotate:
                        m_Window.MouseDragRotateOperation(m_StartPoint, m_CurrentPoint);
                        break;
                    case DragMode.None:
                        if (IsAutoRotate)
                        {
                            m_Window.MouseDragRotateOperation(m_StartPoint, m_CurrentPoint);
                        }
                        break;
                }
                // Every mode consumes the movement here, so the next tick sees only new movement.
                m_StartPoint = m_CurrentPoint;
                // Refreshes the cursor each tick, so it follows a key change in the middle of a
                // drag.
                if ((m_Controller.ControllerLockFlags(m_Window, true) & ControllerLockState.PermanentUpdateCursor) == 0)
                    SetCursor(m_Controller.DragMode);
            }
        }

        #endregion

        #endregion

        
    }
}
