/*
 * Graph view with a red vertical cursor that the user drags with the left button, plus a
 * translucent band between Begin and End. While dragging, each mouse move stores the graph X under
 * the pointer and starts a 30 ms timer. The tick applies that X through SetVerticalTick, which
 * raises VerticalTickChanged, then stops the timer, so only the latest X from a burst of moves is
 * applied. Each property setter invalidates the control so the paint handler redraws the line and
 * band.
 */
using System.Drawing;
using System.Windows.Forms;
using Welsario.Graph;
using Welsario.Graph.Windows;

namespace Welsario.MultiVox.BaseControllers.Controls {
	public class CursorDragGraphView : GraphView {
		private readonly Timer __update_timer;

		private bool active;

		private float? begin;

		private bool draged;

		private float? end;

		internal bool showVerticalTickLine;

		internal float verticalTick;

		private float _v_t_v;

		public CursorDragGraphView() {
			this.__update_timer = new Timer() { Interval = 30 };

			this.Graph = new Welsario.Graph.Graph() {
				CurvesBootomMargin = 5,
				CurvesLeftMargin = 5,
				CurvesRightMargin = 5,
				CurvesTopMargin = 5,
				DrawEmptyGraph = true,
				LimitMaxX = 3.402823E+38f,
				LimitMaxY = 3.402823E+38f,
				LimitMinX = -3.402823E+38f,
				LimitMinY = -3.402823E+38f,
				MaxX = 10.525f,
				MaxY = 1.105f,
				MinX = -0.5f,
				MinY = -1.099999f
			};

			this.Paint += new PaintEventHandler(DragCursorGraphView_Paint);
			MouseDown += new MouseEventHandler(DragCursorGraphView_MouseDown);
			MouseMove += new MouseEventHandler(DragCursorGraphView_MouseMove);
			MouseUp += new MouseEventHandler(DragCursorGraphView_MouseUp);
			this.__update_timer.Tick += new System.EventHandler(__update_timer_Tick);
		}

		public bool ShowVerticalTickLine {
			get { return showVerticalTickLine; }
			set { showVerticalTickLine = value; this.Invalidate(); }
		}

		public float VerticalTick {
			get {
				return verticalTick;
			}
			set {
				// Setting an equal value skips the repaint, but SetVerticalTick still raises its
				// event in that case.
				if (verticalTick == value) return;
				verticalTick = value; this.Invalidate();
			}
		}

		public float? Begin {
			get { return begin; }
			set { begin = value; this.Invalidate(); }
		}

		public float? End {
			get { return end; }
			set { end = value; this.Invalidate(); }
		}

		/// <summary>
		/// Only this path raises VerticalTickChanged; assigning VerticalTick directly repaints
		/// without notifying.
		/// </summary>
		public void SetVerticalTick(float value) {
			var e = System.EventArgs.Empty;
			this.VerticalTick = value;
			if (this.VerticalTickChanged != null)
				this.VerticalTickChanged(this, e);
		}

		public event System.EventHandler VerticalTickChanged;

		void DragCursorGraphView_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				this.draged = false;
		}

		void DragCursorGraphView_MouseMove(object sender, MouseEventArgs e) {
			if (draged) {
				// Pixel X is converted to graph X here, so the stored value follows the current
				// axis range.
				_v_t_v = this.XFromClient(e.Location.X);
				this.__update_timer.Start();
			}
		}

		private void __update_timer_Tick(object sender, System.EventArgs e) {
			this.SetVerticalTick(_v_t_v);
			this.__update_timer.Stop();
		}

		void DragCursorGraphView_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				this.draged = true;
		}

		void DragCursorGraphView_Paint(object sender, PaintEventArgs args) {
			if (this.showVerticalTickLine) {
				args.Graphics.DrawLine(Pens.Red, this.XToClient(this.VerticalTick), 0,
				this.XToClient(this.VerticalTick), this.Height);
			}
			if (begin.HasValue && end.HasValue) {
				float bc = XToClient(begin.Value), ec = XToClient(end.Value);
				// Alpha 50 of 255 keeps the curves visible under the band, which spans the full
				// control height.
				using (Brush brt = new SolidBrush(Color.FromArgb(50, 255, 233, 127))) {
					args.Graphics.FillRectangle(brt, bc, 0f, ec - bc, this.Height);
				}
			}
		}

		private void DrawLabels(Graphics gr) {
			var x1 = this.Width - 50;
			var y1 = 2;
			using (Brush brush = new SolidBrush(Color.FromArgb(100, 0, 0, 0))) {
				// The dark backing panel at the right edge is 50 px wide with one 20 px row per
				// curve, so 3 curves give 60 px; a curve whose value throws is skipped without
				// taking a row.
				gr.FillRectangle(brush, x1, 0, 50, this.Graph.Curves.Count*20);
			}
			var __curve_string_format = new StringFormat();
			__curve_string_format.Alignment = StringAlignment.Center;
			foreach (var cv in this.Graph.Curves) {
				try {
					var yy = cv.Y(this.VerticalTick).ToString("N2");
					using (Brush tb = new SolidBrush(cv.LineProperties.Color)) {
						gr.DrawString(yy, SystemFonts.DefaultFont, tb,
							new Rectangle(x1, y1, 50, 20), __curve_string_format);
					}
					y1 += 20;
				}
				catch {
				}
			}
		}
	}
}
