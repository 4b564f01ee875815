/*
 * Event data carrying the single shape an event concerns, fixed at construction and read-only
 * afterwards.
 */
using System;
using System.Drawing.Drawing2D;

namespace Welsario.Imaging.Overlay
{
    public class ShapeEventArgs : EventArgs
    {
        private Shape shape;
        public Shape Shape
        {
            get { return this.shape; }
        }

        public ShapeEventArgs(Shape shape)
        {
            this.shape = shape;
        }
    }
}
