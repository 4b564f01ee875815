/*
 * Two helpers attach to the mouse events of a thumbnail control and act on its FrameDisplayState.
 * DragDropView waits for a left press while AllowDrag is on, then starts a drag-and-drop of the
 * image or its series once the mouse leaves a box of the system drag size around the press.
 * FocusItem sets Highlighted on enter and leave and focuses the control on mouse down. Each helper
 * subscribes in its constructor and unsubscribes in Dispose, which detaches it from the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.FrameControlArrange
{
    /// <summary>
    /// Lets the frame be dragged out of its thumbnail while AllowDrag is on: pressing the left
    /// button and moving past the system drag distance starts a drag carrying the image, or its
    /// series while DragSeries is on.
    /// </summary>
    class DragDropView : IDisposable
    {
        readonly FrameDisplayState displayState;
        readonly BitmapCreator bitmapCreator;
        readonly Control control;
        readonly Image image;
        /// <summary>
        /// Rectangle.Empty means no drag is pending. It is set on a left press and cleared on
        /// release or when a drag starts.
        /// </summary>
        Rectangle dragBox = Rectangle.Empty;

        public DragDropView(FrameDisplayState displayState, BitmapCreator bitmapCreator, Control control, Image image)
        {
            this.displayState = displayState;
            this.bitmapCreator = bitmapCreator;
            this.control = control;
            this.image = image;
            control.MouseDown += control_MouseDown;
            control.MouseMove += control_MouseMove;
            control.MouseUp += control_MouseUp;
        }

        void control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !displayState.AllowDrag.Item)
                return;
            var size = SystemInformation.DragSize;
            // The box is centred on the press point. For example, with a 4×4 drag size and a press
            // at (10, 10) it covers 8 to 11 on each axis, and the drag starts only when the mouse
            // moves outside it.
            dragBox = new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), size);
        }

        void control_MouseMove(object sender, MouseEventArgs e)
        {
            // A move is ignored when no press is pending, when the left button is not held, or
            // when the mouse is still inside the box.
            if (dragBox == Rectangle.Empty || (e.Button & MouseButtons.Left) == 0 || dragBox.Contains(e.X, e.Y))
                return;
            // The box is cleared before DoDragDrop, which runs until the drop, so further moves
            // cannot start a second drag.
            dragBox = Rectangle.Empty;
            // The series is carried only when DragSeries is on and the image belongs to a series;
            // otherwise the image itself is the payload.
            var data = displayState.DragSeries.Item && image.Series != null ? new DataObject(image.Series) : new DataObject(image);
            // When a thumbnail bitmap exists, it is added in Bitmap format beside the image or
            // series object.
            if (bitmapCreator.Bitmap != null)
                data.SetData(DataFormats.Bitmap, bitmapCreator.Bitmap);
            control.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        void control_MouseUp(object sender, MouseEventArgs e)
        {
            dragBox = Rectangle.Empty;
        }

        public void Dispose()
        {
            control.MouseDown -= control_MouseDown;
            control.MouseMove -= control_MouseMove;
            control.MouseUp -= control_MouseUp;
        }
    }

    /// <summary>
    /// Highlights the frame while the mouse is over its thumbnail; takes the focus on mouse down
    /// while FocusOnMouseDown is on.
    /// </summary>
    class FocusItem : IDisposable
    {
        readonly FrameDisplayState displayState;
        readonly Control control;

        public FocusItem(FrameDisplayState displayState, Control control)
        {
            this.displayState = displayState;
            this.control = control;
            control.MouseEnter += control_MouseEnter;
            control.MouseLeave += control_MouseLeave;
            control.MouseDown += control_MouseDown;
        }

        void control_MouseDown(object sender, MouseEventArgs e)
        {
            if (displayState.FocusOnMouseDown.Item)
                control.Focus();
        }

        void control_MouseEnter(object sender, EventArgs e)
        {
            displayState.Highlighted.Item = true;
        }

        void control_MouseLeave(object sender, EventArgs e)
        {
            displayState.Highlighted.Item = false;
        }

        public void Dispose()
        {
            control.MouseEnter -= control_MouseEnter;
            control.MouseLeave -= control_MouseLeave;
            control.MouseDown -= control_MouseDown;
        }
    }
}
