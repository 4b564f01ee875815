/*
 * Shows the image coordinates and pixel value under the mouse in two labels. MouseMove only
 * records the window and event arguments and sets a flag; a 100 ms WinForms timer does the work on
 * the UI thread, so the labels change at most ten times a second rather than on every move. The
 * flag is never cleared once set, so each later tick runs the update again.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging.Base;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.Imaging;
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers
{
    public class XYIntensityController : GroupController<ITransformWindow>
    {
        bool __need_update = false;
        ITransformWindow lastWindow;
        MouseEventArgs lastMouseEventArgs;
        XYIntensityControl Control;
        public System.Windows.Forms.Label XYLabel { get { return Control.XYLabel; } }
        public System.Windows.Forms.Label IntensLabel { get { return Control.IntensLabel; } }
        System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        public XYIntensityController()
        {
            Control = new XYIntensityControl();
            updateTimer.Interval = 100;
            updateTimer.Tick += updateTimer_Tick;
            updateTimer.Start();
        }
        public override void Dispose()
        {
            updateTimer.Stop();
            base.Dispose();
        }
        void updateTimer_Tick(object s, EventArgs e)
        {
            if (__need_update)
            {
                // A window that is also a disposed Control is skipped, so its transform and cursor
                // mapping are not touched.
                if (lastWindow is Control && ((Control)lastWindow).IsDisposed) return;
                // The value is read at the current cursor position, while the XY label uses the
                // stored mouse-move position; both go through TransformClientImage.
                var intens = GetIntensityValue(lastWindow);
                // With no value (no image container, no frame, point off the image, or any
                // exception) both labels are blanked; Update repaints them at once.
                if (!intens.HasValue)
                {
                    Control.XYLabel.Text = "";
                    Control.IntensLabel.Text = "";
                    Control.XYLabel.Update();
                    Control.IntensLabel.Update();
                    return;
                }
                var co2 = new Point[] { new Point(lastMouseEventArgs.X, lastMouseEventArgs.Y) };
                lastWindow.TransformClientImage.TransformPoints(co2);
                Control.XYLabel.Text = "X: " + co2[0].X + " Y: " + co2[0].Y;
                if (lastWindow != null)
                {
                    Control.IntensLabel.Text = "I: " + intens.ToString();
                }
                Control.XYLabel.Update();
                Control.IntensLabel.Update();
            }
        }
        protected override void  RegisterWindow(ITransformWindow window)
        {
            window.MouseMove += Window_MouseMove;
        }
        protected override void UnRegisterWindow(ITransformWindow window)
        {
            window.MouseMove -= Window_MouseMove;
        }
        void Window_MouseMove(object sender, MouseEventArgs args)
        {
            if (sender is ITransformWindow)
            {
                lastWindow = (ITransformWindow)sender;
                lastMouseEventArgs = args;
                __need_update = true;
            }
        }
        /// <summary>
        /// Returns the raw stored value when the frame has no modality LUT, otherwise that value
        /// looked up through the LUT. Points left of or above the image, or at or beyond Width or
        /// Height, give null, as does any exception.
        /// </summary>
        private float? GetIntensityValue(ITransformWindow iTransformWindow)
        {
            try
            {
                var window = iTransformWindow as IImageSeriesContainer;
                if (window == null) return null;
                if (window.Frame == null) return null;
                var tco = new Point[] { iTransformWindow.PointToClient(Cursor.Position) };
                iTransformWindow.TransformClientImage.TransformPoints(tco);
                if (tco[0].X >= window.Frame.Width || tco[0].X < 0) return null;
                if (tco[0].Y >= window.Frame.Height || tco[0].Y < 0) return null;
                if (window.Frame.Lut.ModalityLut == null)
                    return window.Frame.Data.GetValue(tco[0].X, tco[0].Y);
                else
                {
                    var storedValue = window.Frame.Data.GetValue(tco[0].X, tco[0].Y);
                    return window.Frame.Lut.ModalityLut[storedValue];
                }
            }
            catch
            {
                return null;
            }
        }
        public override UserControl UserControl { get { return Control; } }
        /// <summary>
        /// Returning null means this controller adds no menu items.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems { get { return null; } }
    }
}
