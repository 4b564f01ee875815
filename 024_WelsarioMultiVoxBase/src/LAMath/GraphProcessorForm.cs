using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.LAMath
{
    /// <summary>
    /// Window showing the graph of a GraphProcessor; the graph is drawn again whenever the window
    /// is repainted, to the window's current client size.
    /// </summary>
    public class GraphProcessorForm : Form
    {
        private readonly GraphProcessor graph;

        public GraphProcessorForm(GraphProcessor graph, int width, int height)
        {
            this.graph = graph;
            ClientSize = new Size(width, height);
            StartPosition = FormStartPosition.CenterParent;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            graph.Draw(e.Graphics, ClientSize.Width, ClientSize.Height);
        }
    }
}
