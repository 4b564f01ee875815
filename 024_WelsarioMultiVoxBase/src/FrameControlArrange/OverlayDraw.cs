/*
 * Paints a frame-number label and the selection and highlight borders over a control, driven by a
 * FrameDisplayState. A change to Selected or Highlighted invalidates the control, while
 * ShowFrameIndex is read only during Paint. The pens and overlay brush take their colors from
 * local settings when built and are released in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Base.Properties;
using Welsario.MultiVox.Configuration;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.FrameControlArrange
{
    class OverlayDraw : IDisposable
    {
        Pen whitePen;
        Pen selectedPen;
        Brush overlayBrush;
        readonly FrameDisplayState displayState;
        readonly Control control;
        readonly Image image;

        public OverlayDraw(FrameDisplayState displayState, Control control, Image image)
        {
            this.image = image;
            this.control = control;
            this.displayState = displayState;

            selectedPen = new Pen(SerializableSettings<LocalSettings>.Instance.ActiveBorderColor, 2.5f);
            whitePen = new Pen(SerializableSettings<LocalSettings>.Instance.ActiveBorderColor, 2)
            {
                DashStyle = DashStyle.Dash
            };
            // The overlay color is read once, so a settings change affects only instances created
            // later.
            overlayBrush = new SolidBrush(SerializableSettings<LocalSettings>.Instance.OverlayColor);
            
            control.Paint += control_Paint;
            // ShowFrameIndex has no subscription here, so toggling it shows only after some other
            // repaint.
            displayState.Selected.ItemChanged += control_UpdateNeeded;
            displayState.Highlighted.ItemChanged += control_UpdateNeeded;
        }

        void control_UpdateNeeded(object sender, EventArgs e)
        {
            control.Invalidate(true);
        }

        void control_Paint(object sender, PaintEventArgs pe)
        {
            if (displayState.ShowFrameIndex.Item)
            {
                    // The one-based number is drawn in black offset by one pixel, then in the
                    // overlay color on top, which gives a shadow. For example, FrameIndex 0 shows
                    // "1".
                    pe.Graphics.DrawString(string.Format("{0}", image.FrameIndex + 1),
                                           SystemFonts.DefaultFont,
                                           Brushes.Black,
                                           4f,
                                           4f);
                    pe.Graphics.DrawString(string.Format("{0}", image.FrameIndex + 1),
                                           SystemFonts.DefaultFont,
                                           overlayBrush,
                                           3f,
                                           3f);          
            }

            var rect = control.ClientRectangle;
            // The selection border sits 3 pixels inside the client area; a 100x80 control gives a
            // 94x74 rectangle at (3,3).
            rect.Inflate(-3, -3);
            if (displayState.Selected.Item)
            {
                pe.Graphics.DrawRectangle(selectedPen, rect);
            }
            // Grown back by one pixel, so the dashed highlight lies 2 pixels in, just outside the
            // selection border.
            rect.Inflate(1, 1);
            if (displayState.Highlighted.Item)
            {
                pe.Graphics.DrawRectangle(whitePen, rect);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Handlers are removed before the pens and brush are disposed, so no Paint can use a
            // disposed drawing object.
            displayState.Highlighted.ItemChanged -= control_UpdateNeeded;
            displayState.Selected.ItemChanged -= control_UpdateNeeded;

            control.Paint -= control_Paint;
            selectedPen.Dispose();
            whitePen.Dispose();
            overlayBrush.Dispose();
        }
        #endregion
    }
}
