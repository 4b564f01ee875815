/*
 * Extends GraphView with a draggable vertical cursor drawn as a red line at VerticalTick, dotted
 * white marker lines at each VerticalTicks value, and an optional label box showing every
 * non-empty curve's value at the cursor. Left-drag stores a clamped X value, and a 30 ms timer
 * later applies it through SetVerticalTick, so rapid mouse moves produce paced cursor updates.
 * Both SetVerticalTick and the VerticalTicks setter raise VerticalTickChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Welsario.Graph.Windows;
using System.Linq;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.Graph;

namespace Welsario.MultiVox.Base.Controls {
	using Math = System.Math;
	public class GraphViewWithCursor : GraphView {
        private bool showLabels;
		private bool showVerticalTickLine;

        public bool ShowLabels {
            get { return showLabels; }
            set { showLabels = value; }
        }

		/// <summary>
		/// Gets or sets a value indicating whether [show vertical tick line].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [show vertical tick line]; otherwise, <c>false</c>.
		/// </value>
		public bool ShowVerticalTickLine {
			get { return showVerticalTickLine; }
			set {
				showVerticalTickLine = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Paces drag updates: it applies the latest v_t_v on its first tick and then stops. It is
		/// disposed together with the control.
		/// </summary>
		private readonly Timer __update_timer;

		private float[] verticalTicks;
		private float verticalTick;
		public float[] VerticalTicks {
			get { return verticalTicks; }
            set {
                verticalTicks = value;
                if (VerticalTickChanged != null) {
                    VerticalTickChanged(this, EventArgs.Empty);
                }
                Invalidate();
            }
		}

        /// <summary>
        /// Sets up a graph with 5-pixel curve margins that draws even when empty, and starts with
        /// no marker lines.
        /// </summary>
        public GraphViewWithCursor() {
			showVerticalTickLine = true;
			__update_timer = new Timer() {Interval = 30};
			verticalTicks = new float[0];
			Graph = new Welsario.Graph.Graph() {
				CurvesBootomMargin = 5,
				CurvesLeftMargin = 5,
				CurvesRightMargin = 5,
				CurvesTopMargin = 5,
				DrawEmptyGraph = true,
			};
			this.Paint += DragCursorGraphView_Paint;
			this.MouseDown += DragCursorGraphView_MouseDown;
			this.MouseMove += DragCursorGraphView_MouseMove;
			this.MouseUp += DragCursorGraphView_MouseUp;
			__update_timer.Tick += __update_timer_Tick;
			this.Disposed += (a, b) => __update_timer.Dispose();
        }

        public float VerticalTick {
            get { return verticalTick; }
            set {
                // Compares truncated integer parts, so moving from 3.2 to 3.9 is ignored and
                // neither stores the value nor repaints.
                if ((int)verticalTick == (int)value) {
                    return;
                }
                verticalTick = value;
                Invalidate();
            }
        }

        public event EventHandler VerticalTickChanged;
        /// <summary>
        /// Raises VerticalTickChanged even when the setter ignored the value because its integer
        /// part did not change.
        /// </summary>
        public void SetVerticalTick(float value) {
            VerticalTick = value;
            if (VerticalTickChanged != null) {
                VerticalTickChanged(this, EventArgs.Empty);
            }
        }

		/// <summary>
		/// Latest dragged cursor X in graph units, waiting for the timer tick.
		/// </summary>
		private float v_t_v;
		private bool draged;

		private void DragCursorGraphView_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				draged = false;
			}
		}

		private void DragCursorGraphView_MouseMove(object sender, MouseEventArgs e) {
			if (draged) {
				v_t_v = XFromClient(e.Location.X);
				// Keeps the cursor inside the graph's X range, e.g. dragging left of MinX pins it
				// at MinX.
				v_t_v = Math.Min(Math.Max(v_t_v, Graph.MinX), Graph.MaxX);
				__update_timer.Start();
				return;
			}
		}

		private void __update_timer_Tick(object sender, EventArgs e) {
			SetVerticalTick(v_t_v);
			__update_timer.Stop();
		}

		private void DragCursorGraphView_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				// Dragging only starts when the X range is positive; an empty or inverted range
				// leaves the cursor fixed.
				if (Graph.MaxX - Graph.MinX > 0) {
					draged = true;
				}
				return;
			}
		}

		private void DragCursorGraphView_Paint(object sender, PaintEventArgs args) {
			// With no positive X range nothing is overlaid, matching the MouseDown guard.
			if (Graph.MaxX - Graph.MinX <= 0) {
				return;
			}
			if (showVerticalTickLine) {
                args.Graphics.DrawLine(Pens.Red, XToClient(VerticalTick), 0, XToClient(VerticalTick), this.Height);
			}
            if (verticalTicks != null) {
                using (Pen p = new Pen(Color.White, 1) { 
                    DashStyle = System.Drawing.Drawing2D.DashStyle.Dot 
                }) 
                {
                    foreach (var v in verticalTicks) {
                        args.Graphics.DrawLine(p, XToClient(v), 0, XToClient(v), this.Height);
                    }
                }
            }

            if (showLabels) {
                DrawLabels(args.Graphics);
            }
		}

        private void DrawLabels(Graphics gr) {
            // Labels sit in a 50-pixel column at the right edge, one 20-pixel row per curve.
            int x = Width - 50;
            int y = 2;
            using (var b = new SolidBrush(Color.FromArgb(100, 0, 0, 0))) {
                // Background height counts all curves, while only non-empty curves get a row, so
                // empty curves leave blank space at the bottom.
                gr.FillRectangle(b, x, 0, 50, Graph.Curves.Count * 20);
            }
            var sf = new StringFormat() {
                Alignment = StringAlignment.Center,
            };
            foreach (Curve c in Graph.Curves) {
                // A failure while evaluating or drawing one curve skips only that curve's label.
                try {
                    if (c.Count > 0) {
                        string text = c.Y(VerticalTick).ToString("N2");
                        using (var b = new SolidBrush(c.LineProperties.Color)) {
                            gr.DrawString(text, System.Drawing.SystemFonts.DefaultFont, b, new Rectangle(x, y, 50, 20), sf);

                        }
                        y += 20;
                    }
                }
                catch {
                }
            }
        }
    }
}
