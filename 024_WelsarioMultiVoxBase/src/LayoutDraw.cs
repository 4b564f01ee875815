/*
 * Composes several drawing callbacks into one target rectangle. Each callback is registered with
 * an area given as fractions of the target, plus a scale. DrawLayout maps each area onto the
 * target and calls the callback inside its own Graphics container. The callback draws in local
 * pixel coordinates from (0,0) to the width and height it is passed, and the container stretches
 * that onto the destination.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Welsario.MultiVox.Base
{
    public class LayoutDraw
    {
        /// <summary>
        /// Receives the Graphics already transformed into the item's local space, and the size of
        /// that space.
        /// </summary>
        public delegate void Draw(Graphics gr, float width, float height, object state);

        private class Item
        {
            public LayoutDraw.Draw Draw;

            public RectangleF Area;

            public object State;

            /// <summary>
            /// Defaults to 1, meaning one local unit per target pixel. A larger scale shrinks the
            /// local space and magnifies the drawing.
            /// </summary>
            public float Scale = 1f;
        }

        private List<Item> items = new List<Item>();

        public void Add(Draw draw, RectangleF rect, object state)
        {
            Add(draw, rect, 1f, state);
        }

        public void Add(Draw draw, RectangleF rect, float scale, object state)
        {
            items.Add(new Item { Area = rect, Draw = draw, State = state, Scale = scale });
        }

        /// <summary>
        /// Example: target (10,20,200,100), area (0.5,0,0.5,1), scale 2. Destination is
        /// (110,20,100,100), the source is 50×50, and the callback draws on a 50×50 canvas shown at
        /// twice the size. Items are drawn in the order they were added, so later items paint over
        /// earlier ones.
        /// </summary>
        public void DrawLayout(Graphics gr, RectangleF targetRectangle)
        {
            var layouts = items.Select(w => new
            {
                DestRectangle = new RectangleF(
                    targetRectangle.Left + w.Area.Left * targetRectangle.Width,
                    targetRectangle.Top + w.Area.Top * targetRectangle.Height,
                    w.Area.Width * targetRectangle.Width,
                    w.Area.Height * targetRectangle.Height),
                SourceRectangle = new RectangleF(PointF.Empty,
                    new SizeF(w.Area.Width * targetRectangle.Width / w.Scale,
                              w.Area.Height * targetRectangle.Height / w.Scale)),
                Item = w
            });

            foreach (var layout in layouts)
            {
                // BeginContainer maps the source rectangle onto the destination. EndContainer in
                // the finally block restores the previous transform and clip even if a callback
                // throws, so one item cannot distort the items after it.
                GraphicsContainer container = gr.BeginContainer(layout.DestRectangle, layout.SourceRectangle, GraphicsUnit.Pixel);
                try
                {
                    layout.Item.Draw(gr, layout.SourceRectangle.Width, layout.SourceRectangle.Height, layout.Item.State);
                }
                finally
                {
                    gr.EndContainer(container);
                }
            }
        }
    }
}
