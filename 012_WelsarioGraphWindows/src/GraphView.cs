/*
 * Hosts a Graph in a WinForms control and lets the mouse drive it. OnPaint passes the client area
 * to Draw, which draws the graph and cursors inside two layers of margins. The Graph's
 * MinX/MaxX/MinY/MaxY are the view state that zooming, shifting, the wheel and the scale history
 * all read and write. After each change the control invalidates, so the next paint reflects the
 * new bounds. Cursor lines follow the mouse; zoom works by two clicks or by a drag, and panning
 * works by dragging, with scales recorded for undo/redo. The Graph property must be set before the
 * conversion, zoom, shift and history methods, which otherwise throw InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// Graph View control.
    /// </summary>
    [ToolboxBitmap(typeof(GraphView), "ToolboxBitmaps.GraphView.bmp")]
    public class GraphView : UserControl
    {

        /// <summary>
        /// Label collection.
        /// </summary>
        public class LabelCollection : IEnumerable<Label>
        {
            /// <summary>
            /// Owning control; each label added here also becomes one of its child controls, so it
            /// is drawn over the graph.
            /// </summary>
            private GraphView m_GraphView;
            /// <summary>
            /// Keyed by label.Name, so enumeration runs in name order and each label needs a
            /// distinct Name; SortedList.Add throws on a duplicate key.
            /// </summary>
            private SortedList<string, Label> m_List = new SortedList<string, Label>();
            internal LabelCollection(GraphView graphView)
            {
                this.m_GraphView = graphView;
            }

            /// <summary>
            /// Adds a label.
            /// </summary>
            /// <param name="label">A label.</param>
            public void Add(Label label)
            {
                // The label becomes a child control before the keyed entry is added, so a
                // duplicate name throws only after the label is already on the control.
                m_GraphView.Controls.Add(label);
                m_List.Add(label.Name, label);
            }
            /// <summary>
            /// Removes a label.
            /// </summary>
            /// <param name="label">A label.</param>
            public void Remove(Label label)
            {
                // Removal is by Name, so a label whose Name changed after Add is not found in the
                // list, though it still leaves the control.
                m_GraphView.Controls.Remove(label);
                m_List.Remove(label.Name);
            }
            /// <summary>
            /// Clears the label collection.
            /// </summary>
            public void Clear()
            {
                // Iterates over a copy because Remove deletes from m_List, and changing a
                // SortedList while enumerating it directly throws.
                foreach (Label label in new List<Label>(m_List.Values))
                {
                    Remove(label);
                }
            }
            /// <summary>
            /// Gets a label.
            /// </summary>
            /// <param name="labelName">The label name.</param>
            /// <returns>A label.</returns>
            public Label this[string labelName]
            {
                get
                {
                    // Throws KeyNotFoundException when no label has this name.
                    return m_List[labelName];
                }
            }

            #region IEnumerable<Label> メンバ

            /// <summary>
            /// Yields labels in the sorted order of their names.
            /// </summary>
            public IEnumerator<Label> GetEnumerator()
            {
                return m_List.Values.GetEnumerator();
            }

            #endregion

            #region IEnumerable メンバ

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            #endregion
        }

        /// <summary>
        /// Only disposed in Dispose; nothing in this class assigns it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The graph whose axis bounds are the control's view; null until assigned, and most
        /// members throw while it is null.
        /// </summary>
        private Graph m_Graph;

        /// <summary>
        /// Space between the client area and OuterRectangle, applied through Margins.ToInside.
        /// </summary>
        private Margins m_OuterMargins;
        /// <summary>
        /// Space between OuterRectangle and the plotting area (InnerRectangle), usually sized by
        /// SetInnerMargins to fit axis labels.
        /// </summary>
        private Margins m_InnerMargins;
        /// <summary>
        /// Live vertical cursor that follows the mouse X; null when HasVCursor is false.
        /// </summary>
        private VerticalCursor m_VCursor;
        /// <summary>
        /// Live horizontal cursor that follows the mouse Y; null when HasHCursor is false.
        /// </summary>
        private HorizontalCursor m_HCursor;
        private LabelCollection m_Labels;
        /// <summary>
        /// Zoom modes switch the live cursors on, and they exclude ShiftMode.
        /// </summary>
        private bool m_XZoomMode;
        private bool m_YZoomMode;
        /// <summary>
        /// Anchor line set by the first zoom click (or the press of a drag); non-null means a zoom
        /// on X is pending.
        /// </summary>
        private VerticalCursor m_XZoomCursor;
        /// <summary>
        /// Anchor line for a pending Y zoom, the counterpart of m_XZoomCursor.
        /// </summary>
        private HorizontalCursor m_YZoomCursor;
        /// <summary>
        /// Pan mode; turning it on switches both zoom modes off.
        /// </summary>
        private bool m_ShiftMode;
        /// <summary>
        /// Boxed Point of the last mouse position during a pan drag; null means no drag is in
        /// progress.
        /// </summary>
        private object m_ShiftStart;
        /// <summary>
        /// Undo/redo store of scales; created together with m_Graph in the Graph setter and null
        /// whenever the graph is null.
        /// </summary>
        private ScaleHistory m_ScaleHistory;

        /// <summary>
        /// Standard dispose pattern: managed components only when disposing is true, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "GraphView";
            this.Load += new System.EventHandler(this.GraphView_Load);
            this.ResumeLayout(false);
        }

        public bool EnableZoomByMouseWheel { get; set; }

        /// <summary>
        /// True: one click sets the anchor and a second click zooms. False: press sets the anchor,
        /// a rubber band follows the mouse, and release zooms.
        /// </summary>
        private bool m_TwoClickZoomStyle = true;

        public GraphView()
        {
            // Wheel zoom is on by default.
            this.EnableZoomByMouseWheel = true;
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT keeps the frequent cursor
            // invalidations from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // The collection keeps this control so Add/Remove can touch Controls.
            m_Labels = new LabelCollection(this);
        }

        private void GraphView_Load(object sender, EventArgs e)
        {
            // In the designer a sample cosine curve is shown so the control is not blank; at run
            // time the caller supplies the Graph.
            if (this.DesignMode == true)
            {
                this.Graph = new Graph();
                this.Graph.Curves.Add(Curve.FromExpression("Math.Cos(t)", 0, 10, 1000));
                this.Graph.ScaleAuto();
            }
        }

        [DefaultValue(null)]
        [Browsable(false)]
        public Graph Graph
        {
            get
            {
                return m_Graph;
            }
            set {
                // Handlers are detached from the old graph first, so its curve changes stop
                // repainting this control.
                if (m_Graph != null)
                {
                    m_Graph.CurveAdded -= this.m_Graph_CurveAddedRemoved;
                    m_Graph.CurveRemoved -= this.m_Graph_CurveAddedRemoved;
                }
                m_Graph = value;
                // A new history is needed because ScaleHistory captures the graph reference in its
                // constructor; a null graph leaves the history null.
                m_ScaleHistory = m_Graph != null ? new ScaleHistory(this) : null;
                Invalidate();
                if (m_Graph != null)
                {
                    m_Graph.CurveAdded += this.m_Graph_CurveAddedRemoved;
                    m_Graph.CurveRemoved += this.m_Graph_CurveAddedRemoved;
                }
            }
        }

        /// <summary>
        /// Any curve added to or removed from the graph triggers a full repaint.
        /// </summary>
        private void m_Graph_CurveAddedRemoved(object sender, CurveEventArgs e)
        {
            this.Invalidate();
        }

        [Browsable(false)]
        public Margins OuterMargins
        {
            get
            {
                return m_OuterMargins;
            }
            set
            {
                m_OuterMargins = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Client area minus OuterMargins; this is the rectangle OnPaint hands to Draw.
        /// </summary>
        [Browsable(false)]
        public Rectangle OuterRectangle
        {
            get
            {
                // Margins.ToInside is what shrinks the client rectangle.
                return m_OuterMargins.ToInside(ClientRectangle);
            }
        }

        [Browsable(false)]
        public Margins InnerMargins
        {
            get
            {
                return m_InnerMargins;
            }
            set
            {
                m_InnerMargins = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Measures the label text with a temporary Graphics from this control, so Graph must be
        /// set and the control's handle usable.
        /// </summary>
        public void SetInnerMargins(string xLabel, string yLabel)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            // The Graphics from CreateGraphics is disposed at the end of the using block.
            using (Graphics g = this.CreateGraphics())
            {
                this.InnerMargins = m_Graph.GetMargins(g, xLabel, yLabel);
            }
        }

        /// <summary>
        /// Shared by InnerRectangle and Draw, so painting and coordinate conversion always agree on
        /// the plotting area.
        /// </summary>
        private Rectangle CalcInnerRectangle(Rectangle outerRectangle)
        {
            // Width and Height drop by one first, so the right and bottom edges are the last pixel
            // column and row inside the outer rectangle rather than one past them.
            outerRectangle.Width -= 1;
            outerRectangle.Height -= 1;
            return m_InnerMargins.ToInside(outerRectangle);
        }

        [Browsable(false)]
        public Rectangle InnerRectangle
        {
            get
            {
                return CalcInnerRectangle(OuterRectangle);
            }
        }

        /// <summary>
        /// Turning the cursor on creates a new VerticalCursor; turning it off discards it, so its
        /// location and visibility are lost.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Determines whether the vertical cursor is created / deleted.")]
        public bool HasVCursor
        {
            get
            {
                return this.m_VCursor != null;
            }
            set
            {
                // Each branch acts only on a real change, so VCursorChanged is never raised for a
                // no-op assignment.
                if (value == true)
                {
                    if (m_VCursor == null)
                    {
                        m_VCursor = new VerticalCursor();
                        InvalidateCursor(m_VCursor);
                        OnVCursorChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    if (m_VCursor != null)
                    {
                        // Invalidate before clearing the field, while the old location is still
                        // known, so the strip where the line was drawn is repainted.
                        InvalidateCursor(m_VCursor);
                        this.m_VCursor = null;
                        OnVCursorChanged(EventArgs.Empty);
                    }
                }
            }
        }
        [Browsable(false)]
        public VerticalCursor VCursor
        {
            get
            {
                return m_VCursor;
            }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Determines whether the horizontal cursor is created / deleted.")]
        public bool HasHCursor
        {
            get
            {
                return this.m_HCursor != null;
            }
            set
            {
                if (value == true)
                {
                    if (m_HCursor == null)
                    {
                        m_HCursor = new HorizontalCursor();
                        InvalidateCursor(m_HCursor);
                        OnHCursorChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    if (m_HCursor != null)
                    {
                        InvalidateCursor(m_HCursor);
                        this.m_HCursor = null;
                        OnHCursorChanged(EventArgs.Empty);
                    }
                }
            }
        }
        [Browsable(false)]
        public HorizontalCursor HCursor
        {
            get
            {
                return m_HCursor;
            }
        }

        /// <summary>
        /// Non-null only between the first and second zoom click (or press and release); Draw uses
        /// it as the anchor line.
        /// </summary>
        public VerticalCursor XZoomCursor
        {
            get
            {
                return m_XZoomCursor;
            }
        }
        public HorizontalCursor YZoomCursor
        {
            get
            {
                return m_YZoomCursor;
            }
        }

        [Browsable(false)]
        public LabelCollection Labels
        {
            get
            {
                return m_Labels;
            }
        }

        /// <summary>
        /// Data X to client pixel X: scale by pixels per data unit, then offset by the inner
        /// rectangle's left. Example: inner X=50, Width=200, MinX=0, MaxX=10 gives 20 px per unit,
        /// so x=5 maps to 150.
        /// </summary>
        public float XToClient(float x)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            // Each call rebuilds InnerRectangle from the current client size and margins, so
            // results follow resizes.
            Rectangle innerRectangle = this.InnerRectangle;
            // Width is int but the bound difference is float, so this is floating-point division;
            // equal MinX and MaxX would give infinity.
            float xrate = innerRectangle.Width / (m_Graph.MaxX - m_Graph.MinX);
            float xtemp = (x - m_Graph.MinX) * xrate + innerRectangle.X;
            return xtemp;
        }

        /// <summary>
        /// Inverse of XToClient. With the numbers above, pixel 150 returns 5.
        /// </summary>
        public float XFromClient(float x)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            Rectangle innerRectangle = this.InnerRectangle;
            float xrate = innerRectangle.Width / (m_Graph.MaxX - m_Graph.MinX);
            float xtemp = (x - innerRectangle.X) / xrate + m_Graph.MinX;
            return xtemp;
        }

        /// <summary>
        /// Data Y to client pixel Y, flipped so larger values are higher on screen. Example: inner
        /// Y=10, Height=100 (Bottom=110), MinY=0, MaxY=10: y=0 gives 10, flipped to 10+110-1-10 =
        /// 109, the last row inside.
        /// </summary>
        public float YToClient(float y)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            Rectangle innerRectangle = this.InnerRectangle;
            float yrate = innerRectangle.Height / (m_Graph.MaxY - m_Graph.MinY);
            float ytemp = (y - m_Graph.MinY) * yrate + innerRectangle.Y;
            // Reflects about the rectangle's vertical middle; YFromClient applies the same
            // reflection first to undo it.
            ytemp = innerRectangle.Top + innerRectangle.Bottom - 1 - ytemp;
            return ytemp;
        }

        /// <summary>
        /// Inverse of YToClient: undoes the flip, then removes the scale and offset. Pixel 109 in
        /// the example above returns 0.
        /// </summary>
        public float YFromClient(float y)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            Rectangle innerRectangle = this.InnerRectangle;
            y = innerRectangle.Top + innerRectangle.Bottom - 1 - y;
            float yrate = innerRectangle.Height / (m_Graph.MaxY - m_Graph.MinY);
            float ytemp = (y - innerRectangle.Y) / yrate + m_Graph.MinY;
            return ytemp;
        }

        /// <summary>
        /// Builds a GDI+ matrix for whole drawings. Translate by the minimum, scale by pixels per
        /// unit with Y negated, then move to the bottom-left corner. MinY lands on
        /// innerRectangle.Bottom, and a fresh Matrix is returned on each call.
        /// </summary>
        [Browsable(false)]
        public Matrix PointToClientTransform
        {
            get
            {
                if (m_Graph == null)
                {
                    throw new InvalidOperationException("Graph == null");
                }
                Matrix m = new Matrix();
                Rectangle innerRectangle = this.InnerRectangle;
                // MatrixOrder.Append makes the steps apply in the order written: shift, scale,
                // then place.
                m.Translate(-m_Graph.MinX, -m_Graph.MinY, MatrixOrder.Append);
                float xrate = innerRectangle.Width / (m_Graph.MaxX - m_Graph.MinX);
                float yrate = innerRectangle.Height / (m_Graph.MaxY - m_Graph.MinY);
                m.Scale(xrate, -yrate, MatrixOrder.Append);
                m.Translate(innerRectangle.Left, innerRectangle.Bottom, MatrixOrder.Append);
                return m;
            }
        }

        /// <summary>
        /// Turning X zoom on clears ShiftMode and shows the vertical cursor; turning it off also
        /// drops any pending anchor and hides the vertical cursor, even one turned on separately
        /// through HasVCursor.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("The mode zooming X axis.")]
        public bool XZoomMode
        {
            get
            {
                return m_XZoomMode;
            }
            set
            {
                if (m_XZoomMode == value)
                {
                    return;
                }
                // ShiftMode's setter turns zoom modes off, so it is called only when enabling;
                // m_XZoomMode is still the old value then and nothing recurses.
                if (value == true && this.ShiftMode == true)
                {
                    this.ShiftMode = false;
                }
                m_XZoomMode = value;
                this.HasVCursor = value;
                if (value == false)
                {
                    if (m_XZoomCursor != null)
                    {
                        this.InvalidateCursor(m_XZoomCursor);
                        this.m_XZoomCursor = null;
                    }
                }
                // The zoom mouse pointer is loaded from an embedded resource each time the mode is
                // turned on.
                this.Cursor = value ? new System.Windows.Forms.Cursor(typeof(GraphView), "Resources.Zoom.cur") : Cursors.Default;
                OnXZoomModeChanged(EventArgs.Empty);
            }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("The mode zooming Y axis.")]
        public bool YZoomMode
        {
            get
            {
                return m_YZoomMode;
            }
            set
            {
                if (m_YZoomMode == value)
                {
                    return;
                }
                if (value == true && this.ShiftMode == true)
                {
                    this.ShiftMode = false;
                }
                m_YZoomMode = value;
                this.HasHCursor = value;
                if (value == false)
                {
                    if (this.m_YZoomCursor != null)
                    {
                        this.InvalidateCursor(m_YZoomCursor);
                        this.m_YZoomCursor = null;
                    }
                }
                this.Cursor = value ? new System.Windows.Forms.Cursor(typeof(GraphView), "Resources.Zoom.cur") : Cursors.Default;
                OnYZoomModeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Chooses between the two-click and drag zoom styles; see m_TwoClickZoomStyle.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Two click zooming style.")]
        public bool TwoClickZoomStyle
        {
            get
            {
                return m_TwoClickZoomStyle;
            }
            set
            {
                this.m_TwoClickZoomStyle = value;
            }
        }

        /// <summary>
        /// Sets the X bounds to the two data values in either order and repaints. Returns false and
        /// changes nothing when they are equal, which would give zero width and divide by zero in
        /// the conversions. Callers record history themselves through ScaleToHistory.
        /// </summary>
        public bool ZoomInX(float x1, float x2)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            if (x1 == x2)
            {
                return false;
            }
            // Ordering lets callers pass the anchor and current cursor in whichever order the user
            // clicked.
            float xmin = Math.Min(x1, x2);
            float xmax = Math.Max(x1, x2);
            m_Graph.MinX = xmin;
            m_Graph.MaxX = xmax;
            this.Invalidate();
            OnXZoomed(EventArgs.Empty);
            return true;
        }

        public bool ZoomInY(float y1, float y2)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            if (y1 == y2)
            {
                return false;
            }
            float ymin = Math.Min(y1, y2);
            float ymax = Math.Max(y1, y2);
            m_Graph.MinY = ymin;
            m_Graph.MaxY = ymax;
            this.Invalidate();
            OnYZoomed(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Resets the scale through Graph.ScaleAuto, then repaints and raises XZoomed; history is
        /// not updated here.
        /// </summary>
        public void ZoomOutX()
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            m_Graph.ScaleAuto();
            m_Graph.MinX = m_Graph.MinX;
            m_Graph.MaxX = m_Graph.MaxX;
            this.Invalidate();
            OnXZoomed(EventArgs.Empty);
        }

        /// <summary>
        /// Y counterpart of ZoomOutX, raising YZoomed.
        /// </summary>
        public void ZoomOutY()
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            m_Graph.ScaleAuto();
            m_Graph.MinY = m_Graph.MinY;
            m_Graph.MaxY = m_Graph.MaxY;
            this.Invalidate();
            OnYZoomed(EventArgs.Empty);
        }

        /// <summary>
        /// Panning mode. Enabling it switches off both zoom modes, which also drops their pending
        /// anchors.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("The shifting mode.")]
        public bool ShiftMode
        {
            get
            {
                return m_ShiftMode;
            }
            set
            {
                if (m_ShiftMode == value)
                {
                    return;
                }
                // The zoom setters run while m_ShiftMode is still false, so their own ShiftMode
                // check does not call back here.
                if (value == true && XZoomMode == true)
                {
                    this.XZoomMode = false;
                }
                if (value == true && YZoomMode == true)
                {
                    this.YZoomMode = false;
                }
                m_ShiftMode = value;
                // Set after the zoom setters, which reset the pointer to Default, so the hand
                // pointer wins.
                this.Cursor = value ? Cursors.Hand : Cursors.Default;
                OnShiftModeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Pans by data-unit offsets, moving both bounds of an axis so its span is kept: X 0..10
        /// with dx=2 becomes 2..12. An axis with zero offset is left untouched, but Shifted is
        /// raised even when both are zero.
        /// </summary>
        public void Shift(float dx, float dy)
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            if (dx != 0)
            {
                float xmin = m_Graph.MinX;
                float xmax = m_Graph.MaxX;
                Add(ref xmin, ref xmax, dx);
                m_Graph.MinX = xmin;
                m_Graph.MaxX = xmax;
                this.Invalidate();
            }
            if (dy != 0)
            {
                float ymin = m_Graph.MinY;
                float ymax = m_Graph.MaxY;
                Add(ref ymin, ref ymax, dy);
                m_Graph.MinY = ymin;
                m_Graph.MaxY = ymax;
                this.Invalidate();
            }
            OnShifted(EventArgs.Empty);
        }

        /// <summary>
        /// Adds the same offset to both ends of a range.
        /// </summary>
        private static void Add(ref float v1, ref float v2, float d)
        {
            v1 += d;
            v2 += d;
        }

        /// <summary>
        /// Bounded undo/redo stack of {MinX, MaxX, MinY, MaxY} snapshots with a cursor into it,
        /// like an editor's undo list.
        /// </summary>
        private class ScaleHistory
        {
            private GraphView m_GraphView;
            private Graph m_Graph;
            /// <summary>
            /// Each entry is a four-float array in the order MinX, MaxX, MinY, MaxY.
            /// </summary>
            private List<float[]> m_Scales = new List<float[]>();
            /// <summary>
            /// Index of the current entry; -1 while the list is empty.
            /// </summary>
            private int m_Position = -1;
            /// <summary>
            /// At most three snapshots are kept; the oldest is dropped when a fourth arrives.
            /// </summary>
            private int m_historyLen = 3;
            public ScaleHistory(GraphView graphView)
            {
                this.m_GraphView = graphView;
                this.m_Graph = graphView.Graph;
            }
            public void Clear()
            {
                m_Scales.Clear();
                m_Position = -1;
            }
            /// <summary>
            /// True when the graph's bounds differ from the current entry, so repeated calls with
            /// an unchanged view add nothing.
            /// </summary>
            public bool CanAdd
            {
                get
                {
                    if (m_Scales.Count == 0)
                    {
                        return true;
                    }
                    float[] scale = m_Scales[m_Position];
                    return
                        scale[0] != m_Graph.MinX ||
                        scale[1] != m_Graph.MaxX ||
                        scale[2] != m_Graph.MinY ||
                        scale[3] != m_Graph.MaxY;
                }
            }
            /// <summary>
            /// Appends the graph's current bounds after the position. Entries beyond the position
            /// are discarded first, as with a new edit after undo.
            /// </summary>
            public void Add()
            {
                // After undo the position sits before the end; these redo entries are cut so the
                // new snapshot follows the current one.
                if (m_Position < m_Scales.Count - 1)
                {
                    m_Scales.RemoveRange(m_Position + 1, m_Scales.Count - (m_Position + 1));
                }
                float[] scale = new float[] {
                    m_Graph.MinX, m_Graph.MaxX, m_Graph.MinY, m_Graph.MaxY
                };
                m_Scales.Add(scale);
                // Trace with length 3: adds take the position 0, 1, 2. A fourth add makes four
                // entries, the first is removed, and the position stays at 2, which is again the
                // newest entry.
                if (m_Scales.Count > m_historyLen)
                {
                    m_Scales.RemoveAt(0);
                }
                else
                {
                    ++m_Position;
                }
            }
            /// <summary>
            /// Undo needs an entry before the current one, so a single snapshot cannot be undone.
            /// </summary>
            public bool CanUndo
            {
                get
                {
                    return m_Position - 1 >= 0;
                }
            }
            /// <summary>
            /// Callers check CanUndo first; Undo itself does no bounds check before indexing.
            /// </summary>
            public void Undo()
            {
                --m_Position;
                SetGraph();
            }
            public bool CanRedo
            {
                get
                {
                    return (m_Position + 1) < m_Scales.Count;
                }
            }
            /// <summary>
            /// Callers check CanRedo first.
            /// </summary>
            public void Redo()
            {
                ++m_Position;
                SetGraph();
            }
            /// <summary>
            /// Applies the entry at the position through the control's zoom methods, so repaint and
            /// XZoomed/YZoomed happen as for a user zoom. An axis already at its stored bounds is
            /// skipped.
            /// </summary>
            private void SetGraph()
            {
                float[] scale = m_Scales[m_Position];
                if (m_Graph.MinX != scale[0] || m_Graph.MaxX != scale[1])
                {
                    m_GraphView.ZoomInX(scale[0], scale[1]);
                }
                if (m_Graph.MinY != scale[2] || m_Graph.MaxY != scale[3])
                {
                    m_GraphView.ZoomInY(scale[2], scale[3]);
                }
            }
        }

        /// <summary>
        /// Adds the current scale to the history.
        /// </summary>
        public void ScaleToHistory()
        {
            // m_ScaleHistory is non-null here because the Graph setter creates it together with a
            // non-null graph.
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            // Adds a snapshot only when the view changed, and raises ScaleHistoryChanged only
            // then.
            if (m_ScaleHistory.CanAdd)
            {
                m_ScaleHistory.Add();
                OnScaleHistoryChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Clears zoom history.
        /// </summary>
        public void ClearScaleHistory()
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            // Redundant with the graph check above, since the history exists whenever the graph
            // does.
            if (m_ScaleHistory != null)
            {
                m_ScaleHistory.Clear();
                OnScaleHistoryChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Unzooms.
        /// </summary>
        public void UndoScale()
        {
            // Steps back one snapshot and reapplies it; nothing happens when there is no earlier
            // entry.
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            if (m_ScaleHistory.CanUndo)
            {
                m_ScaleHistory.Undo();
                OnScaleHistoryChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Rezooms.
        /// </summary>
        public void RedoScale()
        {
            if (m_Graph == null)
            {
                throw new InvalidOperationException("Graph == null");
            }
            if (m_ScaleHistory.CanRedo)
            {
                m_ScaleHistory.Redo();
                OnScaleHistoryChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Gets a value indicating whether it can unzoom.
        /// </summary>
        [Browsable(false)]
        public bool CanUndoScale
        {
            get
            {
                return m_ScaleHistory != null && m_ScaleHistory.CanUndo;
            }
        }
        /// <summary>
        /// Gets a value indicating whether it can rezoom.
        /// </summary>
        [Browsable(false)]
        public bool CanRedoScale
        {
            get
            {
                return m_ScaleHistory != null && m_ScaleHistory.CanRedo;
            }
        }

        /// <summary>
        /// Forces invaldiding vertical cursor with refreshing.
        /// </summary>
        /// <param name="cursor">a vertical cursor</param>
        public void InvalidateCursor(VerticalCursor cursor)
        {
            // Repaints only the one-pixel column the line occupies inside the plotting area; a
            // hidden cursor has nothing drawn and is skipped.
            if (cursor != null && cursor.Visible)
            {
                Rectangle innerRectangle = this.InnerRectangle;
                // Reuses InnerRectangle for its Y and Height, so only the column within the
                // plotting area is invalidated.
                innerRectangle.X = cursor.Location;
                innerRectangle.Width = 1;
                this.Invalidate(innerRectangle);
            }
        }
        /// <summary>
        /// Forces invalidating horizontal cursor with refreshing.
        /// </summary>
        /// <param name="cursor">a horizontal cursor</param>
        public void InvalidateCursor(HorizontalCursor cursor)
        {
            if (cursor != null && cursor.Visible)
            {
                Rectangle innerRectangle = this.InnerRectangle;
                innerRectangle.Y = cursor.Location;
                innerRectangle.Height = 1;
                this.Invalidate(innerRectangle);
            }
        }

        /// <summary>
        /// The control draws into OuterRectangle, so OuterMargins stays unpainted by Draw.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.Draw(e.Graphics, this.OuterRectangle);
            base.OnPaint(e);
        }

        /// <summary>
        /// Draws graph.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="outerRectangle"></param>
        public virtual void Draw(Graphics graphics, Rectangle outerRectangle)
        {
            // Public and virtual so callers can render the same picture into another Graphics,
            // such as a bitmap, at any rectangle.
            Rectangle innerRectangle = CalcInnerRectangle(outerRectangle);

            if (m_Graph != null)
            {
                m_Graph.Draw(graphics, innerRectangle);
            }

            // Cursors are drawn after the graph so they lie on top of the curves.
            if (m_VCursor != null)
            {
                m_VCursor.Draw(graphics, innerRectangle);
            }

            if (m_HCursor != null)
            {
                m_HCursor.Draw(graphics, innerRectangle);
            }

            // The anchor line is skipped when the live cursor sits on it, so the same column is
            // not drawn twice.
            if (m_XZoomCursor != null && m_VCursor.Location != m_XZoomCursor.Location)
            {
                m_XZoomCursor.Draw(graphics, innerRectangle);
            }
            if (m_YZoomCursor != null && m_HCursor.Location != m_YZoomCursor.Location)
            {
                m_YZoomCursor.Draw(graphics, innerRectangle);
            }
        }

        /// <summary>
        /// Margins are fixed, so a resize changes the plotting area and everything must be redrawn.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            Invalidate();
            base.OnResize(e);
        }

        /// <summary>
        /// Normalises two corner points into a rectangle with non-negative size. Example: (10, 50)
        /// and (4, 20) give X=4, Y=20, Width=6, Height=30.
        /// </summary>
        public static Rectangle GetRectangleFromPoints(int x1, int y1, int x2, int y2)
        {
            Rectangle rectangle = new Rectangle();
            if (x1 < x2)
            {
                rectangle.X = x1;
                rectangle.Width = x2 - x1;
            }
            else
            {
                rectangle.X = x2;
                rectangle.Width = x1 - x2;
            }
            if (y1 < y2)
            {
                rectangle.Y = y1;
                rectangle.Height = y2 - y1;
            }
            else
            {
                rectangle.Y = y2;
                rectangle.Height = y1 - y2;
            }
            return rectangle;
        }

        /// <summary>
        /// On every move: redraws the rubber band in drag zoom, moves the live cursors to the
        /// mouse, and pans while a shift drag is in progress. Exceptions are swallowed so a failure
        /// cannot stop mouse handling, and the base handler always runs.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // The rubber band appears only in drag style with both zoom modes on and both
                // anchors set.
                if (m_Graph != null &&
                    m_TwoClickZoomStyle == false &&
                    m_XZoomMode == true &&
                    m_YZoomMode == true &&
                    m_VCursor != null &&
                    m_HCursor != null &&
                    m_XZoomCursor != null &&
                    m_YZoomCursor != null)
                {
                    // The previous band spans from the anchors to where the live cursors still
                    // are, since they are moved further below.
                    Rectangle rect_old = GetRectangleFromPoints(
                        m_XZoomCursor.Location,
                        m_YZoomCursor.Location,
                        m_VCursor.Location,
                        m_HCursor.Location);
                    // Update forces the invalidated area to repaint now, erasing the old dashed
                    // band before the new one is drawn.
                    Invalidate(rect_old);
                    Update();
                    Rectangle rect_new = GetRectangleFromPoints(
                        m_XZoomCursor.Location,
                        m_YZoomCursor.Location,
                        e.X,
                        e.Y);
                    // The band is drawn straight onto the screen, not in OnPaint, so the next
                    // paint of that area erases it.
                    using (Graphics g = this.CreateGraphics())
                    {
                        // The cursor's pen is cloned so changing DashStyle does not alter the
                        // cursor's own line.
                        using (Pen p = (Pen)m_VCursor.LineProperties.Pen.Clone())
                        {
                            p.DashStyle = DashStyle.Dash;

                            g.DrawRectangle(p, rect_new);
                        }
                    }
                }
                // Old column invalidated before moving so the stale line is erased, then the new
                // column after it is shown.
                if (m_VCursor != null)
                {
                    InvalidateCursor(m_VCursor);
                    m_VCursor.Location = e.X;
                    // The line is shown only while the mouse is over the plotting area; leaving it
                    // hides the line and raises VCursorMoved once.
                    if (e.X >= InnerRectangle.Left && e.X < InnerRectangle.Right)
                    {
                        m_VCursor.Visible = true;
                        InvalidateCursor(m_VCursor);
                        OnVCursorMoved(EventArgs.Empty);
                    }
                    else
                    {
                        if (m_VCursor.Visible == true)
                        {
                            InvalidateCursor(m_VCursor);
                            m_VCursor.Visible = false;
                            OnVCursorMoved(EventArgs.Empty);
                        }
                    }
                }
                if (m_HCursor != null)
                {
                    InvalidateCursor(m_HCursor);
                    m_HCursor.Location = e.Y;
                    if (e.Y >= InnerRectangle.Top && e.Y < InnerRectangle.Bottom)
                    {
                        m_HCursor.Visible = true;
                        InvalidateCursor(m_HCursor);
                        OnHCursorMoved(EventArgs.Empty);
                    }
                    else
                    {
                        if (m_HCursor.Visible == true)
                        {
                            InvalidateCursor(m_HCursor);
                            m_HCursor.Visible = false;
                            OnHCursorMoved(EventArgs.Empty);
                        }
                    }
                }
                if (m_Graph != null)
                {
                    if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                    {
                        if (m_ShiftMode == true && m_ShiftStart != null)
                        {

                            // The delta is start minus current, in data units. Dragging 10 px
                            // right at 20 px per unit gives dx=-0.5, so the range moves down and
                            // the content follows the mouse.
                            Point p = (Point)m_ShiftStart;
                            Shift(XFromClient(p.X) - XFromClient(e.X), YFromClient(p.Y) - YFromClient(e.Y));
                            // The start is reset to this point so each move applies only the step
                            // since the last one.
                            m_ShiftStart = new Point(e.X, e.Y);
                            // Each pan step is recorded; with three entries kept, only the last
                            // few positions of a drag survive.
                            ScaleToHistory();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Left button: in a zoom mode, the first press sets an anchor and the next press zooms to
        /// it (in either style a pending anchor is completed here). It also records history and
        /// starts a pan in shift mode. Middle button: turns on shift mode for the drag.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (m_Graph != null)
                    {
                        // The X and Y paths run on their own, so with both modes on one click sets
                        // or completes both anchors.
                        if (m_XZoomMode == true && m_VCursor != null)
                        {
                            if (m_XZoomCursor == null)
                            {
                                m_XZoomCursor = new VerticalCursor();

                                // The live cursor is snapped to the click so anchor and cursor
                                // start on the same column.
                                m_XZoomCursor.Location = m_VCursor.Location = e.X;
                                InvalidateCursor(m_XZoomCursor);
                            }
                            else
                            {
                                // When the cursors share a column ZoomInX returns false and the
                                // anchor is kept, waiting for a valid second click.
                                if (ZoomInX(XFromClient(m_XZoomCursor.Location), XFromClient(m_VCursor.Location)))
                                {
                                    InvalidateCursor(m_XZoomCursor);
                                    this.m_XZoomCursor = null;
                                }
                            }
                        }
                        if (m_YZoomMode == true && m_HCursor != null)
                        {
                            if (m_YZoomCursor == null)
                            {
                                m_YZoomCursor = new HorizontalCursor();
                                m_YZoomCursor.Location = m_HCursor.Location = e.Y;
                                InvalidateCursor(m_YZoomCursor);
                            }
                            else
                            {
                                // The Y anchor is cleared whether or not ZoomInY accepted the
                                // range.
                                ZoomInY(YFromClient(m_YZoomCursor.Location), YFromClient(m_HCursor.Location));
                                InvalidateCursor(m_YZoomCursor);
                                this.m_YZoomCursor = null;
                            }
                        }
                        // Called on each left press with a graph; it adds an entry only if a zoom
                        // above changed the bounds.
                        ScaleToHistory();

                        if (m_ShiftMode == true)
                        {
                            m_ShiftStart = new Point(e.X, e.Y);
                        }
                    }
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    // The middle button pans whatever the current mode, since enabling ShiftMode
                    // turns off zooming.
                    this.ShiftMode = true;
                    if (m_ShiftMode == true)
                    {
                        m_ShiftStart = new Point(e.X, e.Y);
                    }
                }
            }
            catch (Exception)
            {
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Zooms both axes about their centre: each notch shrinks (wheel forward) or grows (wheel
        /// back) the half-ranges. It is used only when no zoom mode is active and no button is
        /// held, and the change is applied only if every curve with points in the new view keeps
        /// more than three of them.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                if (EnableZoomByMouseWheel)
                {
                    if(e.Button == MouseButtons.None)
                    {
                        if (m_Graph != null)
                        {
                            if (m_XZoomMode == false && m_YZoomMode == false)
                            {
                                float x1 = m_Graph.MinX;
                                float x2 = m_Graph.MaxX;
                                float y1 = m_Graph.MinY;
                                float y2 = m_Graph.MaxY;

                                // One standard notch (Delta 120) gives 120*10/120/100 = 0.1, that
                                // is 10% per notch.
                                float rate = Math.Abs(e.Delta) * 10.0f / 120.0f / 100.0f;
                                if (rate != 0)
                                {
                                    // Example: X 0..10 has half-range 5, centre 5. Forward, 5*0.9
                                    // = 4.5 gives 0.5..9.5; backward, 5/0.9 ≈ 5.56 gives about
                                    // -0.56..10.56.
                                    float xrad = (x2 - x1) / 2.0f;
                                    if (e.Delta > 0)
                                    {
                                        xrad = xrad * (1 - rate);
                                    }
                                    else
                                    {
                                        // Dividing by (1 - rate) exactly undoes a forward notch,
                                        // so forward then back returns to the same range.
                                        xrad = xrad / (1 - rate);
                                    }
                                    float xcenter = (x2 + x1) / 2;
                                    x1 = xcenter - xrad;
                                    x2 = xcenter + xrad;

                                    float yrad = (y2 - y1) / 2.0f;
                                    if (e.Delta > 0)
                                    {
                                        yrad = yrad * (1 - rate);
                                    }
                                    else
                                    {
                                        yrad = yrad / (1 - rate);
                                    }
                                    float ycenter = (y2 + y1) / 2;
                                    y1 = ycenter - yrad;
                                    y2 = ycenter + yrad;

                                    // Smallest point count among curves that have any points in
                                    // the proposed view; int.MaxValue means no curve has any.
                                    int minPointsInRange = int.MaxValue;
                                    foreach (Curve curve in m_Graph.Curves)
                                    {
                                        int pointsRange = curve.PointsInRectangle(x1, x2, y1, y2);
                                        if (pointsRange > 0)
                                        {
                                            if (pointsRange < minPointsInRange)
                                            {
                                                minPointsInRange = pointsRange;
                                            }
                                        }
                                    }
                                    // Zooming needs points in view and more than three per visible
                                    // curve; this stops zooming in until too few samples remain.
                                    if (minPointsInRange > 3 && minPointsInRange < int.MaxValue)
                                    {
                                        ZoomInX(x1, x2);
                                        ZoomInY(y1, y2);
                                    }
                                }
                            }
                            // Runs even when the view did not change; CanAdd then keeps the
                            // history unchanged.
                            ScaleToHistory();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Completes a drag zoom on left release (drag style only). The anchor from the press and
        /// the live cursor bound the new range, applied only if the drag exceeded two pixels and
        /// each visible curve keeps more than three points. Middle release ends the temporary shift
        /// mode.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (m_Graph != null && m_TwoClickZoomStyle == false)
                    {
                        if ((m_XZoomMode == true && m_VCursor != null) ||
                            (m_YZoomMode == true && m_HCursor != null))
                        {
                            float x1 = m_Graph.MinX;
                            float x2 = m_Graph.MaxX;
                            float y1 = m_Graph.MinY;
                            float y2 = m_Graph.MaxY;
                            // Whether the drag was long enough; the bounds default to the current
                            // view for an axis not being zoomed.
                            bool zoom = false;
                            if (m_XZoomMode == true && m_VCursor != null)
                            {
                                // A move of two pixels or less counts as a click, not a drag.
                                zoom = Math.Abs(m_XZoomCursor.Location - m_VCursor.Location) > 2;
                                float tempX1 = XFromClient(m_XZoomCursor.Location);
                                float tempX2 = XFromClient(m_VCursor.Location);
                                x1 = Math.Min(tempX1, tempX2);
                                x2 = Math.Max(tempX1, tempX2);
                            }
                            if (m_YZoomMode == true && m_HCursor != null)
                            {
                                // When both modes are on, this Y result replaces the X result in
                                // zoom.
                                zoom = Math.Abs(m_YZoomCursor.Location - m_HCursor.Location) > 2;
                                float tempY1 = YFromClient(m_YZoomCursor.Location);
                                float tempY2 = YFromClient(m_HCursor.Location);
                                y1 = Math.Min(tempY1, tempY2);
                                y2 = Math.Max(tempY1, tempY2);
                            }
                            if (zoom == true)
                            {
                                // Same point-count rule as wheel zoom, tested on the combined X
                                // and Y rectangle.
                                int minPointsInRange = int.MaxValue;
                                foreach (Curve curve in m_Graph.Curves)
                                {
                                    int pointsRange = curve.PointsInRectangle(x1, x2, y1, y2);
                                    if (pointsRange > 0)
                                    {
                                        if (pointsRange < minPointsInRange)
                                        {
                                            minPointsInRange = pointsRange;
                                        }
                                    }
                                }
                                if (minPointsInRange > 3 && minPointsInRange < int.MaxValue)
                                {
                                    if (m_XZoomMode == true && m_VCursor != null)
                                    {
                                        ZoomInX(x1, x2);
                                        this.InvalidateCursor(m_XZoomCursor);
                                        this.m_XZoomCursor = null;
                                    }
                                    if (m_YZoomMode == true && m_HCursor != null)
                                    {
                                        // Y bounds are recomputed from the cursors rather than
                                        // reusing y1 and y2; ZoomInY orders them either way.
                                        ZoomInY(YFromClient(m_YZoomCursor.Location), YFromClient(m_HCursor.Location));
                                        InvalidateCursor(m_YZoomCursor);
                                        this.m_YZoomCursor = null;
                                    }
                                }
                            }
                        }
                        // Records the new scale after a zoom; no entry is added if the view is
                        // unchanged.
                        ScaleToHistory();
                        if (m_ShiftMode == true)
                        {
                            m_ShiftStart = null;
                        }
                    }
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    // Switching ShiftMode off also resets the mouse pointer to Default.
                    this.ShiftMode = false;
                    if (m_ShiftMode == true)
                    {
                        m_ShiftStart = null;
                    }
                }
            }
            catch (Exception)
            {
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// All events are raised through the protected virtual On* methods below, which derived
        /// controls can override.
        /// </summary>
        [Category("Behavior")]
        [Description("Event fired when the vertical cursor is created / deleted.")]
        public event EventHandler VCursorChanged;
        [Category("Behavior")]
        [Description("Event fired when the location or visibility of vertical cursor is changed.")]
        public event EventHandler VCursorMoved;
        [Category("Behavior")]
        [Description("Event fired when the horizontal cursor is created / deleted.")]
        public event EventHandler HCursorChanged;
        [Category("Behavior")]
        [Description("Event fired when the location or visibility of horizontal cursor is changed.")]
        public event EventHandler HCursorMoved;
        [Category("Behavior")]
        [Description("Event fired when the mode zooming X axis is changed.")]
        public event EventHandler XZoomModeChanged;
        [Category("Behavior")]
        [Description("Event fired when the mode zooming Y axis is changed.")]
        public event EventHandler YZoomModeChanged;
        [Category("Behavior")]
        [Description("Event fired when X axis is zoomed.")]
        public event EventHandler XZoomed;
        [Category("Behavior")]
        [Description("Event fired when Y axis is zoomed.")]
        public event EventHandler YZoomed;
        [Category("Behavior")]
        [Description("Event fired when the shifting mode is changed.")]
        public event EventHandler ShiftModeChanged;
        [Category("Behavior")]
        [Description("Event fired when shifting.")]
        public event EventHandler Shifted;
        [Category("Behavior")]
        [Description("Event fired when the scale history is changed.")]
        public event EventHandler ScaleHistoryChanged;

        /// <summary>
        /// Raising checks for subscribers first, since an event with none is a null delegate.
        /// </summary>
        protected virtual void OnVCursorChanged(EventArgs e)
        {
            if (VCursorChanged != null)
            {
                VCursorChanged(this, e);
            }
        }

        protected virtual void OnVCursorMoved(EventArgs e)
        {
            if (VCursorMoved != null)
            {
                VCursorMoved(this, e);
            }
        }

        protected virtual void OnHCursorChanged(EventArgs e)
        {
            if (HCursorChanged != null)
            {
                HCursorChanged(this, e);
            }
        }

        protected virtual void OnHCursorMoved(EventArgs e)
        {
            if (HCursorMoved != null)
            {
                HCursorMoved(this, e);
            }
        }

        protected virtual void OnXZoomModeChanged(EventArgs e)
        {
            if (XZoomModeChanged != null)
            {
                XZoomModeChanged(this, e);
            }
        }

        protected virtual void OnYZoomModeChanged(EventArgs e)
        {
            if (YZoomModeChanged != null)
            {
                YZoomModeChanged(this, e);
            }
        }

        protected virtual void OnXZoomed(EventArgs e)
        {
            if (XZoomed != null)
            {
                XZoomed(this, e);
            }
        }

        protected virtual void OnYZoomed(EventArgs e)
        {
            if (YZoomed != null)
            {
                YZoomed(this, e);
            }
        }

        protected virtual void OnShiftModeChanged(EventArgs e)
        {
            if (ShiftModeChanged != null)
            {
                ShiftModeChanged(this, e);
            }
        }

        protected virtual void OnShifted(EventArgs e)
        {
            if (Shifted != null)
            {
                Shifted(this, e);
            }
        }

        protected virtual void OnScaleHistoryChanged(EventArgs e)
        {
            if (ScaleHistoryChanged != null)
            {
                ScaleHistoryChanged(this, e);
            }
        }

        /// <summary>
        /// Finds the curve whose nearest point is closest to a client pixel, measured in pixels so
        /// both axes weigh the same on screen. A null radius means no distance limit. Returns null
        /// with no graph, no curves, or nothing within the radius.
        /// </summary>
        public Curve GetNearestCurveForClientPoint(System.Drawing.Point point, float? radius)
        {
            if (m_Graph == null || m_Graph.Curves.Count == 0)
            {
                return null;
            }
            // Converted to data space because Curve.GetNearestPoint works in graph units.
            float x = this.XFromClient(point.X);
            float y = this.YFromClient(point.Y);
            double dist = double.MaxValue;
            Curve res = null;
            foreach (Curve c in m_Graph.Curves)
            {
                // The nearest point is chosen in data units, while the comparison below is in
                // pixels, so with unequal axis scales the distance compared is that of the
                // data-nearest point.
                PointF? pt = c.GetNearestPoint(x, y);
                if (pt != null)
                {
                    // Back to client coordinates so the distance is in pixels.
                    float x2 = XToClient(pt.Value.X);
                    float y2 = YToClient(pt.Value.Y);
                    double dx = x2 - point.X;
                    double dy = y2 - point.Y;
                    double dist2 = Math.Sqrt(dx * dx + dy * dy);
                    // A null radius accepts every curve; otherwise the point must lie within the
                    // radius, inclusive.
                    if(radius == null || dist2 <= radius.Value)
                    {
                        // With >= a later curve at the same distance replaces an earlier one, so
                        // ties go to the last curve in the collection.
                        if (dist >= dist2)
                        {
                            dist = dist2;
                            res = c;
                        }
                    }
                }
            }
            return res;
        }
    }
}
