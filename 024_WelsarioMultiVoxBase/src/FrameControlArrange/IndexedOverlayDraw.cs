/*
 * Paints selection and highlight frames over a control from a FrameDisplayState. A change to
 * Selected or Highlighted invalidates the control. Each Paint draws a solid 2.5-pixel border for
 * Selected and a dashed 2-pixel border for Highlighted, both in the configured active border
 * color, on the client rectangle shrunk by 3 pixels. Dispose removes the handlers and releases
 * both pens.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Framework.States;
using Welsario.MultiVox.Configuration;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.FrameControlArrange
{
    class IndexedOverlayDraw : IDisposable
    {
        readonly Pen selectedPen;
        readonly Pen whitePen;
        readonly Control control;
        readonly Image image;
        readonly FrameDisplayState displayState;

        public IndexedOverlayDraw(FrameDisplayState displayState, Control control, Image image)
        {
            this.displayState = displayState;
            this.control = control;
            this.image = image;
            // The color is read once here, so later settings changes apply only to new instances.
            selectedPen = new Pen(SerializableSettings<LocalSettings>.Instance.ActiveBorderColor, 2.5f);
            whitePen = new Pen(SerializableSettings<LocalSettings>.Instance.ActiveBorderColor, 2)
            {
                DashStyle = DashStyle.Dash
            };
            control.Paint += control_Paint;
            // Dispose uses the same two-element array, which keeps subscribing and unsubscribing
            // matched.
            foreach (var switcher in new[] { displayState.Selected, displayState.Highlighted })
                switcher.ItemChanged += update_needed;
        }

        void update_needed(object sender, EventArgs e)
        {
            control.Invalidate(true);
        }

        void control_Paint(object sender, PaintEventArgs pe)
        {
            var rect = control.ClientRectangle;
            // Inset by 3 on each side: a 100x80 client area gives a rectangle from (3,3) to
            // (97,77).
            rect.Inflate(-3, -3);
            if (displayState.Selected.Item)
            {
                // Drawn as four lines along the rectangle's edges; the Point end arguments convert
                // implicitly to PointF.
                pe.Graphics.DrawLine(selectedPen, new PointF(rect.Left, rect.Top), new Point(rect.Right, rect.Top));
                pe.Graphics.DrawLine(selectedPen, new PointF(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom));
                pe.Graphics.DrawLine(selectedPen, new PointF(rect.Right, rect.Bottom), new Point(rect.Left, rect.Bottom));
                pe.Graphics.DrawLine(selectedPen, new PointF(rect.Left, rect.Bottom), new Point(rect.Left, rect.Top));
            }

            if (displayState.Highlighted.Item)
            {
                // Traces the same rectangle after Selected, so when both are set the dashed frame
                // lies on top.
                pe.Graphics.DrawLine(whitePen, new PointF(rect.Left, rect.Top), new Point(rect.Right, rect.Top));
                pe.Graphics.DrawLine(whitePen, new PointF(rect.Right, rect.Top), new Point(rect.Right, rect.Bottom));
                pe.Graphics.DrawLine(whitePen, new PointF(rect.Right, rect.Bottom), new Point(rect.Left, rect.Bottom));
                pe.Graphics.DrawLine(whitePen, new PointF(rect.Left, rect.Bottom), new Point(rect.Left, rect.Top));
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            foreach (var switcher in new[] { displayState.Selected, displayState.Highlighted })
                switcher.ItemChanged -= update_needed;

            control.Paint -= control_Paint;
            // Pens are disposed only after the Paint handler is removed, so no paint uses them
            // afterwards.
            selectedPen.Dispose();
            whitePen.Dispose();
        }
        #endregion
    }
}
