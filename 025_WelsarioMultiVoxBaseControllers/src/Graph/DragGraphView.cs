/*
 * Graph view that lets the user drag a vertical cursor with the right mouse button and shows, in
 * its top-right corner, each curve's Y value at the cursor's X. Mouse moves only record the X in
 * graph coordinates. A 30 ms timer applies that value through SetVerticalTick, which repaints the
 * view and raises VerticalTickChanged, so updates come at the timer's rate, not once per mouse
 * event. Paint also draws fixed yellow marker lines, which are added and removed by id, and a
 * dashed zero line.
 */
using Welsario.Graph.Windows;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using Welsario.Graph;

namespace Welsario.MultiVox.BaseControllers.Graph
{
    public class DragGraphView : GraphView
    {
        private bool draged = false;
        /// <summary>
        /// Static, so every instance of this view shares one timer.
        /// </summary>
        private static Timer __update_timer = new Timer();
        /// <summary>
        /// Latest cursor X from the mouse, in graph coordinates, waiting for the next timer tick to
        /// apply it.
        /// </summary>
        private float v_t_v = 0f;

        private Dictionary<System.Guid, float> staticVerticalTicks = new Dictionary<System.Guid, float>();
        /// <summary>
        /// Each marker gets a new Guid key so the caller can later remove that one marker;
        /// Invalidate(true) also repaints child controls.
        /// </summary>
        public System.Guid AddStaticVerticalTick(float vtick)
        {
            System.Guid id = System.Guid.NewGuid();
            staticVerticalTicks.Add(id, vtick);
            Invalidate(true);
            return id;
        }
        /// <summary>
        /// An unknown id is ignored, but the view is still repainted.
        /// </summary>
        public void RemoveStaticVerticalTick(System.Guid id)
        {
            if(staticVerticalTicks.ContainsKey(id))
            {
                staticVerticalTicks.Remove(id);
            }
            Invalidate(true);
        }

        private readonly Pen zeroLinePen = new Pen(Color.DarkRed, 2.0f);
		private int row;
		private int column;

        public DragGraphView()
        {
            zeroLinePen.DashStyle = DashStyle.Dash;

            Paint += DragCursorGraphView_Paint;
            MouseDown += DragCursorGraphView_MouseDown;
            MouseMove += DragCursorGraphView_MouseMove;
            MouseUp += DragCursorGraphView_MouseUp;
        }

        internal bool showVerticalTickLine = true;
        public bool ShowVerticalTickLine
        {
            get { return showVerticalTickLine; }
            set
            {
                showVerticalTickLine = value;
                Invalidate();
            }
        }

		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		public int Column
		{
			get { return column; }
			set { column = value; }
		}

        public event System.EventHandler VerticalTickChanged;

        private float verticalTick;

        public float VerticalTick
        {
            get { return verticalTick; }
            set
            {
                // Returning early on an equal value avoids a repaint when the cursor has not
                // moved.
                if (verticalTick == value)
                {
                    return;
                }
                verticalTick = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike setting VerticalTick directly, this always raises VerticalTickChanged, even when
        /// the value is unchanged and no repaint was queued.
        /// </summary>
        public void SetVerticalTick(float value)
        {
            this.VerticalTick = value;
            if (VerticalTickChanged != null)
            {
                VerticalTickChanged(this, System.EventArgs.Empty);
            }
        }

        void DragCursorGraphView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Releasing the right button detaches this view's handler from the shared timer,
                // stops the timer and ends the drag.
                __update_timer.Tick -= new System.EventHandler(__update_timer_Tick);
                __update_timer.Enabled = false;
                draged = false;
            }
        }

        void DragCursorGraphView_MouseMove(object sender, MouseEventArgs e)
        {
            if (draged)
            {
                v_t_v = XFromClient(e.Location.X);

                if (!__update_timer.Enabled)
                {
                    __update_timer.Interval = 30;
                    // Removing the handler before adding it keeps a single subscription, so each
                    // tick calls SetVerticalTick only once.
                    __update_timer.Tick -= new System.EventHandler(__update_timer_Tick);
                    __update_timer.Tick += new System.EventHandler(__update_timer_Tick);

                    __update_timer.Enabled = true;
                }
            }
        }

        void __update_timer_Tick(object sender, System.EventArgs e)
        {
            SetVerticalTick(v_t_v);
        }

        void DragCursorGraphView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                draged = true;
            }
        }

        private void DragCursorGraphView_Paint(object sender, PaintEventArgs args)
        {
            if (showVerticalTickLine)
            {
                // XToClient maps graph X to pixels; the red cursor and the yellow markers both
                // span the full height of the control.
                args.Graphics.DrawLine(Pens.Red, XToClient(VerticalTick), 0.0f, XToClient(VerticalTick), Height);
            }
            foreach (var sw in staticVerticalTicks)
            {
                args.Graphics.DrawLine(Pens.Yellow, XToClient(sw.Value), 0.0f, XToClient(sw.Value), Height);
            }
            DrawLabelsY(args.Graphics);
            DrawLabelsX(args.Graphics);
            DrawZeroLine(args.Graphics);
        }

        private void DrawZeroLine(Graphics gr)
        {
            // Maps data Y = 0 to pixels and draws the dashed dark red line between the left and
            // right outer margins.
            float y0 = YToClient(0);
            gr.DrawLine(this.zeroLinePen, this.OuterMargins.Left, y0, this.Width - this.OuterMargins.Right, y0);
        }
        
        private void DrawLabelsX(Graphics gr)
        {
            const int width = 80;
            // The X label box sits one 80-pixel box to the left of the Y label box. For example,
            // on a 680-wide view it starts at x = 520, and the Y box starts at 600.
            int x = Width - 2 * width;
            int y = 2;
            using (Brush brush = new SolidBrush(Color.FromArgb(100, 0, 0, 0)))
            {
                gr.FillRectangle(brush, x, 0, width, 20);
            }
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            string info = "X = " + VerticalTick.ToString("G3");
            using (Brush brush = new SolidBrush(Color.White))
            {
                gr.DrawString(info, SystemFonts.DefaultFont, brush, new Rectangle(x, y, width, 20), sf);
            }
        }

        private void DrawLabelsY(Graphics gr)
        {
            const int width = 80;
            int x = Width - width;
            int y = 2;
            using (
                Brush brush =
                    new SolidBrush(Color.FromArgb(100, 0, 0, 0)))
            {
                // The background is 20 pixels tall per curve, so three curves get a 60-pixel box
                // with labels at y = 2, 22 and 42.
                gr.FillRectangle(brush, x, 0, width, Graph.Curves.Count * 20);
            }
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            foreach (Curve curve in Graph.Curves)
            {
                // A curve whose Y evaluation or drawing throws is skipped without advancing y, so
                // the next curve's label takes its row.
                try
                {
                    string info = "Y = " + curve.Y(VerticalTick).ToString("G3");
                    using (Brush brush = new SolidBrush(curve.LineProperties.Color))
                    {
                        gr.DrawString(info, SystemFonts.DefaultFont, brush, new Rectangle(x, y, width, 20), sf);
                    }
                    y += 20;
                }
                catch
                {
                }
            }
        }
    }
}
