/*
 * Shows a linked cursor across windows. While P is held or Pushed is set, mouse moves over a
 * window record the 3D metric point under the cursor and that frame's plane. A 40 ms timer then
 * switches the other windows to their frame on the same coordinate plane nearest that point.
 * Windows switched this way are kept in activeContainers, and their overlay painting draws a red
 * cross where the point projects onto their frame. When the state is cleared, because the key is
 * not held or Pushed is reset, those windows are invalidated to erase the cross and the timer
 * stops.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.Windows.Controls;
using Timer = System.Windows.Forms.Timer;

namespace Welsario.MultiVox.BaseControllers
{
  public class CursorController : GroupController<ITransformWindow>
  {
    public CursorController()
    {
      // Mouse moves only start the timer when it is idle, so a burst of moves gives one tick about
      // 40 ms later that uses the latest stored point.
      updateTimer = new Timer();
      updateTimer.Interval = 40;
      updateTimer.Tick += updateTimer_Tick;
    }

    private ITransformWindow lastContainer;
    private SimplePlane lastPlane;
    private double[] lastPoint;

    private List<ITransformWindow> activeContainers = new List<ITransformWindow>();

    private void updateTimer_Tick(object sender, EventArgs e)
    {
      // With no recorded state, invalidating the tracked windows repaints them without the cross
      // before the list is emptied.
      if (lastPoint == null || lastPlane == null || lastContainer == null)
      {
        foreach (var control in activeContainers)
          control.Invalidate();

        activeContainers.Clear();
        updateTimer.Stop();
        return;
      }

      if (TransformController.IsKeyPressed((uint) Keys.P) || Pushed)
      {
        var lastFrame = ((IImageSeriesContainer) lastContainer).Frame;
        // Windows are synchronized only while the source window still shows a frame lying on the
        // recorded plane.
        if (lastFrame != null && lastFrame.FramePlane().Equals(lastPlane))
          foreach (var window in WindowsForCombine())
            if (window.Frame != null && window.Frame.FramePlane() != null)
            {
              // Picks, among frames sharing the recorded plane's coordinates, the one whose plane
              // is closest to the point.
              var exactFrame =
                window.Series.Where(fr => fr.FramePlane() != null)
                  .Where(q => SimplePlane.IsTheSameCoord(q.FramePlane(), lastPlane))
                  .OrderBy(q => lastPoint.Distance(q.FramePlane()))
                  .Select(q => new {q, plane = q.FramePlane()})
                  .FirstOrDefault();

              // A window is skipped if any of its controllers holds a slice lock on it.
              if (exactFrame != null &&
                  window.ControllerList.Cast<IController>().All(controller => (controller.GetLockFlags((IControllerWindow)window) & LockFlags.Slice) == 0))
                  {
                    if (!activeContainers.Contains((ITransformWindow) window))
                      activeContainers.Add((ITransformWindow) window);

                    window.Frame = exactFrame.q;
                    window.Invalidate();
                  }
            }
      }

      // The timer is stopped after every tick, so each start produces a single update.
      updateTimer.Stop();
    }

    /// <summary>
    /// With more than one active window only those are synchronized; otherwise every registered
    /// window is.
    /// </summary>
    private IEnumerable<IImageSeriesContainer> WindowsForCombine()
    {
      if (ActiveWindows.Length > 1)
        return ActiveWindows.OfType<IImageSeriesContainer>();

      return WindowList.OfType<IImageSeriesContainer>();
    }

    public override Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection> MenuItems
    {
      get { return null; }
    }

    protected override void RegisterWindow(ITransformWindow window)
    {
      window.KeyUp += window_KeyUp;
      window.MouseMove += window_MouseMove;
      ((IPaintWindowOverlays) window).PaintWindowOverlays += CursorController_PaintWindowOverlays;
    }

    /// <summary>
    /// Releasing P ends pushed mode, which clears the cursor state through the Pushed setter.
    /// </summary>
    void window_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.P && Pushed)
        Pushed = false;
    }

    void CursorController_PaintWindowOverlays(object sender, PaintEventArgs e)
    {
      ITransformWindow window = (ITransformWindow)sender;

      Welsario.Imaging.Image frame = ((IImageSeriesContainer) window).Frame;
      if (frame != null)
      {
        SimplePlane framePlane = frame.FramePlane();

        if (lastPlane != null && lastPoint != null && framePlane != null)
          if (activeContainers.Contains((ITransformWindow) sender))
          {
            // Projects the point onto this window's frame plane and then maps it to client pixels
            // through the inverted client-to-metric transform.
            var projection = lastPoint.Projection(framePlane);
            var arr = new[] {projection.To2DMetricPoint(framePlane)};

            var matrix = window.TransformClientMetric;
            matrix.Invert();

            matrix.TransformPoints(arr);

            // The two diagonals form an X of 10 pixels each way around the point.
            e.Graphics.DrawLine(Pens.Red, arr[0].X - 5, arr[0].Y - 5, arr[0].X + 5, arr[0].Y + 5);
            e.Graphics.DrawLine(Pens.Red, arr[0].X + 5, arr[0].Y - 5, arr[0].X - 5, arr[0].Y + 5);
          }
      }
    }

    protected override void UnRegisterWindow(ITransformWindow window)
    {
      window.KeyUp -= window_KeyUp;
      window.MouseMove -= window_MouseMove;
      ((IPaintWindowOverlays) window).PaintWindowOverlays -= CursorController_PaintWindowOverlays;
    }

    private Timer updateTimer;

    private bool pushed;

    /// <summary>
    /// Switching off clears the state and runs the tick at once so the crosses disappear.
    /// PushedChanged fires only on a real change.
    /// </summary>
    public bool Pushed
    {
      get { return pushed; }
      set
      {
        if (pushed == value)
          return;

        pushed = value;

        if (!pushed)
        {
          lastContainer = null;
          lastPoint = null;
          lastPlane = null;

          updateTimer_Tick(null, null);
        }

        var ev = PushedChanged;
         if (ev != null) ev(this, EventArgs.Empty);
      }
    }

    public event EventHandler PushedChanged;

    private void window_MouseMove(object sender, MouseEventArgs e)
    {
      ITransformWindow window = (ITransformWindow)sender;
      Welsario.Imaging.Image frame = ((IImageSeriesContainer) window).Frame;

      // Windows governed by an active auto-display controller never drive the cursor.
      if (frame!=null && !IsAutodisplay(window))
        if (TransformController.IsKeyPressed((uint) Keys.P) || Pushed)
        {
          lastContainer = window;
          lastPoint = window.Client2DPointTo3DMetric(e.Location);

          SimplePlane plane = frame.FramePlane();

          // Moving onto a plane with different coordinates erases the crosses drawn for the
          // previous plane.
          if (lastPlane != null && plane != null && !SimplePlane.IsTheSameCoord(lastPlane, plane))
          {
            foreach (var tile in activeContainers)
              tile.Invalidate();

            activeContainers.Clear();
          }

          lastPlane = plane;

          if (lastPoint != null && lastPlane != null)
          {
            if (!updateTimer.Enabled)
              updateTimer.Start();

            return;
          }
        }

      // Reached when there is no frame, auto-display applies, the key is not held, or the point or
      // plane could not be found. The state is cleared and any crosses are erased.
      lastContainer = null;
      lastPoint = null;
      lastPlane = null;

      updateTimer_Tick(null, null);
    }

    /// <summary>
    /// Requires both an AutoDisplayController on the window and auto-display being switched on in
    /// the settings.
    /// </summary>
    private bool IsAutodisplay(IControllerWindow window)
    {
      return window.ControllerList.OfType<AutoDisplayController>().Count() > 0 &&
             Welsario.Framework.SerializableSettings<AutoDisplaySettings>.Instance.AutoDisplayActive;
    }

    public override System.Windows.Forms.UserControl UserControl
    {
      get { return null; }
    }
  }
}
