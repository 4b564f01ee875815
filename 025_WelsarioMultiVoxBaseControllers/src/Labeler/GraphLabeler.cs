/*
 * Puts a text label on a graph view by hooking its Paint event. Each repaint measures the text,
 * places it inside the graph's outer rectangle according to Position, and draws a black copy one
 * pixel down and right as a shadow under the coloured text. Dispose detaches the handler, so the
 * graph keeps calling this labeler until it is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Graph.Base;
using Welsario.Graph.Windows;
using Welsario.MultiVox.BaseControllers.Labeler.Base;

namespace Welsario.MultiVox.BaseControllers.Labeler
{
    public class GraphLabeler : IDisposable
    {
        private readonly GraphView graph;


        public GraphView Graph
        {
            get { return graph; }
        }

        public string Text { get; set; }

        public Color Color { get; set; }

        public float FontSize { get; set; }

        public TextPosition Position { get; set; }

        public GraphLabeler(GraphView graph)
        {
            this.graph = graph;
            // The setters below do not trigger a repaint, so property changes appear only the next
            // time the graph paints.
            graph.Paint += graph_Paint;

            FontSize = SystemFonts.DefaultFont.Size;
            Color = Color.White;
            Text = "";
            Position = TextPosition.TopLeft;
        }

        private void graph_Paint(object sender, PaintEventArgs e)
        {
            if (Text != null)
            {
                // A new font is built from FontSize on every paint and disposed right after
                // drawing.
                using (Font font = new Font(
                    SystemFonts.DefaultFont.FontFamily, FontSize))
                {
                    SizeF stringSize = e.Graphics.MeasureString(Text, font);

                    PointF point = ResolvePoint(stringSize, graph.OuterRectangle);

                    e.Graphics.DrawString(Text, font, Brushes.Black, point.X + 1, point.Y + 1);
                    using (SolidBrush brush = new SolidBrush(Color))
                    {
                        e.Graphics.DrawString(Text, font, brush, point.X, point.Y); 
                    }
                }
            }
        }

        /// <summary>
        /// Horizontal and vertical offsets are chosen independently, and left or top positions keep
        /// the bounds' origin. For example, bounds (0,0,200,100), a 50x20 box and BottomCenter give
        /// x = 0 + (200-50)/2 = 75 and y = 0 + 100-20 = 80.
        /// </summary>
        private PointF ResolvePoint(SizeF box, RectangleF bounds)
        {
            float x = bounds.X;
            float y = bounds.Y;

            if (Position == TextPosition.TopCenter
                || Position == TextPosition.Center
                || Position == TextPosition.BottomCenter)
            {
                x += (bounds.Width - box.Width) / 2;
            }

            if (Position == TextPosition.TopRight
                || Position == TextPosition.CenterRight
                || Position == TextPosition.BottomRight)
            {
                x += bounds.Width - box.Width;
            }

            if (Position == TextPosition.CenterLeft
                || Position == TextPosition.Center
                || Position == TextPosition.CenterRight)
            {
                y += (bounds.Height - box.Height) / 2;
            }

            if (Position == TextPosition.BottomLeft
                || Position == TextPosition.BottomCenter
                || Position == TextPosition.BottomRight)
            {
                y += bounds.Height - box.Height;
            }

            return new PointF(x, y);
        }

        public void Dispose()
        {
            graph.Paint -= graph_Paint;
        }
    }
}
