/*
 * Edits a selection of overlay shapes in a measurement window, with one main shape. The
 * constructor posts creation of a context menu that replaces the window's own menu. Shape must be
 * set and Start called before that posted work runs, since it reads Shape and Window. Start
 * subscribes to the window's mouse, key and frame events and reports the Edit status. The mouse
 * handlers drag grips, move the selection and toggle selection on Ctrl-click. Finish undoes the
 * subscriptions and the menu, reports Complete and then Finished, and may remove the main shape. A
 * click on nothing selected ends editing and passes the click to the window's measure controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Welsario.Imaging;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Configuration;
using Welsario.Framework;
using Welsario.Windows.Controls;
using Welsario.MultiVox.Measurements.Properties;
using System.IO;
using Rectangle = Welsario.Imaging.Overlay.Rectangle;

namespace Welsario.MultiVox.Measurements
{
    public class ShapeEditMeasurement : IEditGripShapeMeasurement
	{
        private static readonly Cursor crossCursor = null;
        public static Cursor CrossCursor
        {
            get { return ShapeEditMeasurement.crossCursor; }
        }

        /// <summary>
        /// The cursor is built once for all instances from an embedded resource; the stream is
        /// disposed once the cursor has been created.
        /// </summary>
        static ShapeEditMeasurement()
        {
            using (MemoryStream stream = new MemoryStream(Resources.EditCross))
            {
                crossCursor = new System.Windows.Forms.Cursor(stream);
            }
        }
        /// <summary>
        /// Kept so their check marks can be updated after the menu is built.
        /// </summary>
        private ToolStripMenuItem unbindItem;
        private ToolStripMenuItem showResultItem;

        #region Protected
		/// <summary>
		/// Set by Start; every handler and menu action goes through it.
		/// </summary>
		protected IMeasureHandlerWnd Window = null;
		/// <summary>
		/// The selected shape whose grip is being dragged, valid only while gripIndex is not
		/// negative.
		/// </summary>
		private Shape gripShape = null;
        private bool moveDrag = false;
        /// <summary>
        /// Previous drag position in metric coordinates; each move drags the shapes by the change
        /// from this point.
        /// </summary>
        protected PointF LastPoint = new PointF();
		#endregion
		#region Public

        /// <summary>
        /// Shared by all instances; Copy stores a clone here.
        /// </summary>
        public static Shape ClipboardShape
        {
            get { return ShapeEditMeasurement.clipboardShape; }
            set { ShapeEditMeasurement.clipboardShape = value; }
        }

        public Shape Shape
        {
            get { return mainShape; }
            // Setting the main shape resets the selection to that shape alone. Ctrl-click can
            // later remove it from the selection while this property still returns it.
            set { mList.Clear(); mList.Add(value); mainShape = value; }
        }
        public MeasureStatus Status
        {
            get { return status; }
        }
		#endregion
        /// <summary>
        /// -1 means no grip drag is in progress.
        /// </summary>
        private int gripIndex = -1;
        private List<Shape> mList = new List<Shape>();

        public Shape[] Shapes
        {
            get
            {
                // Returns a copy, so callers cannot change the selection through it.
                return mList.ToArray();
            }
        }
        private static Shape clipboardShape;
        private Shape mainShape;

        public ShapeEditMeasurement()
        {
            // Menu setup is deferred to the synchronization context because Window is still null
            // here and is assigned only in Start.
            System.Threading.SynchronizationContext.Current.Post((obj) =>
            {
                this.InitContextMenu();
                this.ReplaceMenu();
            }, null);
        }

        private MeasureStatus status = MeasureStatus.Idle;
        private ContextMenuStrip controllerStrip;
        private ContextMenuStrip old_Context = null;

        private void ReplaceMenu()
        {
            // Saves the window's current menu so BackMenu can restore it when editing finishes.
            this.old_Context = Window.ContextMenuStrip;
            Window.ContextMenuStrip = controllerStrip;
        }

        private void BackMenu()
        {
            Window.ContextMenuStrip = this.old_Context;
            this.old_Context = null;
        }

        /// <summary>
        /// Items depend on the main shape's type: colour items are left out for referenced shapes,
        /// result items appear for shapes with results, and fill colour appears for ellipses and
        /// rectangles.
        /// </summary>
        private void InitContextMenu()
        {
            controllerStrip = new ContextMenuStrip();

            if (Shape != null)
            {
                controllerStrip.Items.Add(Resources.String_Copy, null, new EventHandler(this.CopyShape));
            }
            controllerStrip.Items.Add(Resources.String_Remove, null, new EventHandler(this.DeleteShape));
            controllerStrip.Items.Add(new ToolStripSeparator());

            ToolStripMenuItem[] shapeMenuItems = this.GetShapeMenuItems();
            if (shapeMenuItems.Length > 0)
            {
                controllerStrip.Items.AddRange(shapeMenuItems);
                controllerStrip.Items.Add(new ToolStripSeparator());
            }

            if (!(Shape is IReferencedShape))
            {
                controllerStrip.Items.Add(Resources.String_Color, null, new EventHandler(this.SetColor));
                controllerStrip.Items.Add(Resources.String_MakeDefault, null, new EventHandler(this.SetColorByDefault));
            }

            if (Shape is IShapeWithResult)
            {
                showResultItem = (ToolStripMenuItem)controllerStrip.Items.Add(Resources.String_ShowResult, null, new EventHandler(this.SwitchShowResultColor));
                unbindItem = (ToolStripMenuItem)controllerStrip.Items.Add(Resources.String_UnbindResult, null, new EventHandler(this.UnbindResult));

                // Checked when some result text box in the window already references the main
                // shape.
                unbindItem.Checked = GetResultTextBox() != null;
                showResultItem.Checked = Shape.ShowResult;

            }
            if (Shape is Ellipse)
            {
                controllerStrip.Items.Add(Resources.String_SetFillColor, null, new EventHandler(this.SetFillColor));
            }
            if (Shape is Rectangle)
            {
                controllerStrip.Items.Add(Resources.String_SetFillColor, null, new EventHandler(this.SetFillColor));
            }
        }

        private ResultTextBoxShape GetResultTextBox()
        {
            // Returns the first result text box whose referenced shapes include the main shape, or
            // null.
            foreach (Shape c in Window.ShapeCollection)
            {
                if (c is ResultTextBoxShape && (
                    Array.IndexOf((c as ResultTextBoxShape).ReferencedShapes, Shape) >= 0)
                    )
                {
                    return (ResultTextBoxShape)c;
                }
            }
            return null;
        }

        /// <summary>
        /// Works as a toggle. If the result is hidden and a detached text box exists, the box is
        /// removed and the result is shown on the shape again. Otherwise a new text box is created,
        /// each measure controller is asked to edit it, and this edit finishes. The StartEdit calls
        /// are posted, so they run after this handler and its Finish have returned.
        /// </summary>
        private void UnbindResult(object sender, EventArgs e)
        {
            if (!Shape.ShowResult)
            {
                ResultTextBoxShape rtShape = GetResultTextBox();
                if (rtShape != null)
                {
                    Shape.ShowResult = true;
                    Window.ShapeCollection.Remove(rtShape);
                    Shape.ShowResult = true;
                    Shape.PerformShapeChanged();

                    unbindItem.Checked = false;
                    return;
                }
            }

            Shape rtbs = UnbindMeasurementResult(Shape, Window.ShapeCollection);
            object obj;
            foreach (IController item in Window.ControllerList)
            {
                if ((obj = item as IMeasureController) != null)
                {
                    System.Threading.SynchronizationContext.Current.Post(
                        delegate(object o)
                        {
                            ((IMeasureController)o).StartEdit(Window, rtbs);
                        }, obj);
                }
            }
            unbindItem.Checked = true;
            Finish();
        }

        public static Shape UnbindMeasurementResult(Shape shape, ShapeCollection collection)
        {
            // Creates a detached result text box for the shape using the user's results font and
            // marks it complete. It then hides the shape's own result so the value is not drawn
            // twice, adds the box to the collection and returns it.
            ResultTextBoxShape rtbs = new ResultTextBoxShape(shape);
            rtbs.Font = new System.Drawing.Font(
                UserSettings.Instance.MeasurementsResultsFont_Family,
                UserSettings.Instance.MeasurementsResultsFont_Size,
                UserSettings.Instance.MeasurementsResultsFont_Style);
            rtbs.Complete = true;

            shape.ShowResult = false;
            collection.Add(rtbs);
            return rtbs;
        }

        /// <summary>
        /// Override to add shape-specific items; a non-empty array is inserted into the menu
        /// followed by a separator.
        /// </summary>
        protected virtual ToolStripMenuItem[] GetShapeMenuItems()
		{
            return new ToolStripMenuItem[0];
		}

		private void DeleteShapes()
		{
            // After confirmation, removes every selected shape, not just the main one, and ends
            // editing.
            if (QuestionBox.Show(Resources.String_RemoveMeasurements) == DialogResult.Yes)
            {
                foreach (Shape item in mList)
                {
                    Window.ShapeCollection.Remove(item);
                }
                Finish();
            }
		}

        private void DeleteShape(object sender, EventArgs args)
        {
            this.DeleteShapes();
        }

		private void CopyShape(object sender, EventArgs args)
		{
            // Only the main shape is cloned, even when several shapes are selected.
            ClipboardShape = (Shape)Shape.Clone();
		}

		private void SwitchShowResultColor(object sender, EventArgs args)
		{
            // Toggles the inline result and redraws so the change shows at once.
            Shape.ShowResult = !Shape.ShowResult;
            showResultItem.Checked = Shape.ShowResult;
			Shape.PerformShapeChanged();
			Window.UpdateWindowOverlays();
		}

		private void SetFillColor(object sender, EventArgs args)
		{
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog(this.Window) == DialogResult.OK)
            {
                // Only selected ellipses and rectangles change. For them the fill and outline
                // colours both become the chosen colour and the inline result is hidden.
                foreach (Shape item in this.mList)
                {
                    if (item is Ellipse)
                    {
                        ((Ellipse)item).FillColor = cd.Color;
                        item.Color = cd.Color;                        
                        item.ShowResult = false;
                        item.PerformShapeChanged();
                        continue;
                    }
                    if (item is Rectangle)
                    {
                        ((Rectangle)item).FillColor = cd.Color;
                        item.Color = cd.Color;
                        item.ShowResult = false;
                        item.PerformShapeChanged();
                    }
                }
            }
		}

		private void SetColor(object sender, EventArgs args)
		{
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog(this.Window) == DialogResult.OK)
            {
                foreach (Shape item in this.mList)
                {
                    // Applies the chosen outline colour to every selected shape.
                    item.Color = cd.Color;
                }
            }
		}

		private void SetColorByDefault(object sender, EventArgs args)
		{
			if (QuestionBox.Show(Resources.String_MakeColorDefaultContinue) != DialogResult.Yes)
				return;

            // Colours are stored by full type name. When several selected shapes share a type, the
            // last one in the selection wins. Example: two Line shapes coloured red then blue
            // leave blue as the default for Line.
            foreach (Shape item in mList)
            {
                string type = item.GetType().ToString();
                AppSettings.Instance.AppShapeColors[type] = item.Color.ToArgb();
            }

            AppSettings.Instance.Save();
		}

		/// <summary>
		/// Requires Shape to be set; StatInfo may be null. The status event reports Edit before the
		/// overlays are redrawn.
		/// </summary>
		public void Start(IMeasureHandlerWnd window, Point point)
		{
			this.Window = window;
            this.Window.MouseDown += new MouseEventHandler(window_MouseDown);
            this.Window.MouseUp += new MouseEventHandler(Window_MouseUp);
            this.Window.MouseMove += new MouseEventHandler(Window_MouseMove);
            this.Window.KeyDown += new KeyEventHandler(Window_KeyDown);
            this.Window.FrameChanged += new EventHandler(Window_FrameChanged);

            if (Shape.StatInfo != null)
                Shape.StatInfo.Clear();

            status = MeasureStatus.Edit;

            if (StatusChanged != null)
            {
                StatusChanged(this, new MeasureStatusChangedArgs(status, window, Shape));
            }
            window.UpdateOverlays(true);
		}

        void Window_FrameChanged(object sender, EventArgs e)
        {
            // Changing frames ends editing of the current selection.
            this.Finish();
        }

        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteShapes();
            }
        }

		/// <summary>
		/// The pointer is converted from client to metric coordinates, because shapes are dragged
		/// in metric units. Grip hit tests instead use the client position against grip rectangles
		/// projected to client space.
		/// </summary>
		private void Window_MouseMove(object sender, MouseEventArgs e)
		{
            IMeasureHandlerWnd wnd = (IMeasureHandlerWnd)sender;
            PointF[] co = new PointF[] { e.Location };
            wnd.TransformClientMetric.TransformPoints(co);

            if (gripIndex >= 0)
            {
                // The current grip position comes from GetGrips with a default matrix, so it is in
                // the same metric space as co[0].
                gripShape.DragGrip(gripIndex, 
                    gripShape.GetGrips(
                    new Matrix2D())[gripIndex], co[0]);
                wnd.UpdateWindowOverlays();
                wnd.Cursor = CrossCursor;
            }
            else
            {
                foreach (Shape shape in this.mList)
                {
                    #region Grips
                    int index = 0;
                    foreach (PointF pt in shape.GetGrips(wnd.TransformMetricClient))
                    {
                        // Hovering over any grip shows that grip's drag cursor and returns early,
                        // so no move-drag step runs for this event.
                        if(Shape.GetGripRectangle(pt).Contains(e.Location))
                        {
                            wnd.Cursor = shape.GetDragCursor(index, wnd.TransformMetricClient);
                            return;
                        }
                        index++;
                    }
                    #endregion
                }
                #region Move Cursor
                bool InteriourContains = false;
                foreach (Shape shape in this.mList)
                {
                    if (shape.InteriorContains(e.Location, wnd.TransformMetricClient, this.GetBounds(wnd)))
                    {
                        InteriourContains = true;
                    }
                }
                
                if(InteriourContains)
                {
                    wnd.Cursor = Cursors.Hand;
                }
                else
                {
                    wnd.Cursor = Cursors.Default;
                }
                #endregion
                #region Drag
                // Example: LastPoint (10,10) and the pointer at (12,15) drag each selected shape
                // by (2,5). LastPoint then becomes (12,15), so every step is incremental.
                if (moveDrag)
                {
                    foreach (Shape shape in this.mList)
                    {
                        shape.Drag(LastPoint, co[0]);
                    }
                    LastPoint = co[0];
                    this.Window.UpdateWindowOverlays();
                }
                #endregion
            }
		}

        /// <summary>
        /// Returns the visible window area in metric coordinates. Min and max keep the rectangle
        /// valid when the transform flips an axis. Example: if (0,0) maps to (100,50) and
        /// (Width,Height) maps to (20,10), the result is (20,10) with size 80 by 40.
        /// </summary>
        private RectangleF GetBounds(IMeasureHandlerWnd window)
        {
            System.Drawing.PointF[] co = new System.Drawing.PointF[] 
            { 
                new System.Drawing.PointF(0f, 0f), 
                new System.Drawing.PointF(window.Width, window.Height) 
            };
            window.TransformClientMetric.TransformPoints(co);
            float left = System.Math.Min(co[0].X, co[1].X);
            float top = System.Math.Min(co[0].Y, co[1].Y);
            float right = System.Math.Max(co[0].X, co[1].X);
			float bottom = System.Math.Max(co[0].Y, co[1].Y);

			return new RectangleF(left, top, right - left, bottom - top);
        }

        private void Window_MouseUp(object sender, MouseEventArgs e)
        {
            IMeasureHandlerWnd wnd = (IMeasureHandlerWnd)sender;
            if (gripIndex >= 0)
            {
                // Replays the release position so the grip ends exactly where the button was
                // released.
                this.Window_MouseMove(sender, e);
                wnd.Cursor = Cursors.Default;
            }
            gripIndex = -1;
            moveDrag = false;
        }

		/// <summary>
		/// A left click is tested in a fixed order: Ctrl-click selection toggle, then grips, then
		/// shape interiors to start a move, then outlines. Each of these ends the handler. Only a
		/// click that hits none of them finishes editing and forwards the same event to the measure
		/// controller.
		/// </summary>
		private void window_MouseDown(object sender, MouseEventArgs e)
		{
            if (e.Button != MouseButtons.Left)return;

			IMeasureHandlerWnd window = (IMeasureHandlerWnd)sender;
			
			if(window.ShapeCollection == null)
				return;

            PointF[] co = new PointF[] { e.Location };
            window.TransformClientMetric.TransformPoints(co);

            // Recorded before the hit tests so a move drag that starts here measures from this
            // point.
            this.LastPoint = co[0];

            if (e.Button != MouseButtons.Left)
                return;
            if (e.Button == MouseButtons.Left && (Control.ModifierKeys & Keys.Control) != 0)
            {
                if (CheckForAnotherShape(e))
                {
                    this.Window.UpdateOverlays(true);
                    return;
                }
            }
            foreach (Shape shape in this.mList)
            {
                #region Grips
                int index = 0;
                foreach (PointF pt in shape.GetGrips(window.TransformMetricClient))
                {
                    if(Shape.GetGripRectangle(pt).Contains(e.Location))
                    {
                        gripIndex = index;
                        gripShape = shape;
                        window.Cursor = shape.GetDragCursor(index, window.TransformMetricClient);
                        return;
                    }
                    index++;
                }
                #endregion
            }
            #region Check Move
            foreach (Shape shape in this.mList)
            {
                if (shape.InteriorContains(e.Location, window.TransformMetricClient, this.GetBounds(window)))
                {
                    window.Cursor = Cursors.Hand;
                    moveDrag = true;
                    return;
                }
            }
            foreach (Shape shape in this.mList)
            {
                if (shape.OutlineContains(e.Location, window.TransformMetricClient, this.GetBounds(window)))
                {
                    // A click on an outline keeps editing without starting a drag.
                    return;
                }
            }
            #endregion

            Finish();
            IMeasureController obj = 
                ((IControllerWindow)window).ControllerList.ByType<IMeasureController>();

            if (obj != null)
                obj.PerformMouseDown(sender, e);
		}

        /// <summary>
        /// Uses the first shape in the window whose outline contains the click. It adds the shape
        /// to the selection or removes it, but never removes the last remaining shape. Returns true
        /// whenever a shape was hit, even if the selection did not change.
        /// </summary>
        private bool CheckForAnotherShape(MouseEventArgs e)
        {
            foreach (Shape shape in Window.ShapeCollection)
            {
                if (shape.OutlineContains(e.Location, Window.TransformMetricClient, GetBounds(Window)))
                {
                    if (mList.Contains(shape))
                    {
                        if (mList.Count > 1)
                            mList.Remove(shape);
                    }
                    else
                        this.mList.Add(shape);
                    return true;
                }
            }
            return false;
        }

		public virtual void Finish()
		{
            // Runs only once per edit session; later calls, or calls before Start, return
            // immediately.
            if (status == MeasureStatus.Idle || status == MeasureStatus.Finished)
                return;

            BackMenu();

            // Removing a newly created delegate works because delegates compare equal when the
            // target and method match.
            Window.MouseDown -= new MouseEventHandler(window_MouseDown);
            Window.MouseUp -= new MouseEventHandler(Window_MouseUp);
            Window.MouseMove -= new MouseEventHandler(Window_MouseMove);
            Window.KeyDown -= new KeyEventHandler(Window_KeyDown);
            Window.FrameChanged -= new EventHandler(Window_FrameChanged);

            status = MeasureStatus.Complete;

            // Handlers of the Complete notification can set Cancel on these args; the Finished
            // notification uses separate args, so only this object is checked afterwards.
            MeasureStatusChangedArgs args = new MeasureStatusChangedArgs(status, Window, Shape);

            if (StatusChanged != null)
            {
                StatusChanged(this, args);
            }

            status = MeasureStatus.Finished;
            if (StatusChanged != null)
            {
                StatusChanged(this, new MeasureStatusChangedArgs(status, Window, Shape));
            }
            
            // Only the main shape is removed, when the edit was cancelled or it has no extent.
            if(args.Cancel || IsEmpty(args.Shape))
                Window.ShapeCollection.Remove(Shape);

            Window.UpdateWindowOverlays();
            Window.Frame.PerformMeasurementsChanged(EventArgs.Empty);
        }

        public static bool IsEmpty(Shape shape)
        {
            // A line is empty when both ends coincide and a rectangle area when its area is 0.
            // Every other shape counts as not empty.
            if(shape is Line)
            {
                Line ln = shape as Line;
                return ln.Begin == ln.End;
            }
            if (shape is RectangleArea && ((RectangleArea)shape).Area == 0)
            {
                return true;
            }
            return false;
        }


        #region IEditShapeMeasurement Members

        public event EventHandler<MeasureStatusChangedArgs> StatusChanged;

        #endregion

        #region IEditGripShapeMeasurement Members

        /// <summary>
        /// Null when no grip drag is in progress, otherwise the index of the grip being dragged.
        /// </summary>
        public int? EditGripIndex
        {
            get 
            {
                return gripIndex < 0 ? (int?)null : gripIndex; 
            }
        }

        #endregion
    }
}
