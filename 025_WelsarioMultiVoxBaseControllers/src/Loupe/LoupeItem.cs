/*
 * Tracks whether the cursor is over one registered image container. LoupeController calls
 * RefreshMouseState on every timer tick and then reads IsOverWindow and Container to choose which
 * frame to magnify. IsOverWindowChanged fires only when the flag actually changes.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Loupe
{
    public class LoupeItem : IDisposable
    {
        readonly LoupeController controller;

        readonly IImageSeriesContainer container;

        public IImageSeriesContainer Container
        {
            get { return container; }
        }

        bool isOverWindow;

        public event EventHandler IsOverWindowChanged;

        public bool IsOverWindow
        {
            get { return isOverWindow; }
            // Equal values return early, so the event is raised only on real transitions.
            private set
            {
                if (isOverWindow == value)
                    return;

                isOverWindow = value;

                if (IsOverWindowChanged != null)
                    IsOverWindowChanged(this, EventArgs.Empty);
            }
        }

        public LoupeItem(LoupeController controller, IImageSeriesContainer container)
        {
            this.controller = controller;
            this.container = container;
        }

        public void Dispose()
        {
        }

        public void RefreshMouseState()
        {
            // The container must be both a Control and a LayoutWnd, or the casts throw
            // InvalidCastException. Its client area is converted to screen coordinates and tested
            // against the screen cursor.
            var cursorPosition = Cursor.Position;
            var control = (Control)container;

            if (control.RectangleToScreen(new System.Drawing.Rectangle(System.Drawing.Point.Empty, control.Size)).Contains(cursorPosition))
            {
                // If the cursor is inside a container in Preview sheet mode, the flag is left as
                // it was, not set to false.
                if (((LayoutWnd)container).SheetMode != SheetWindowMode.Preview)
                {
                    IsOverWindow = true;
                }
            }
            else
            {
                IsOverWindow = false;
            }
        }
    }
}
