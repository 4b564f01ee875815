/*
 * Controller for a shared graph window. It creates the window on first use, moves the first active
 * image window to the frame that matches the graph's vertical cursor, and, when the window closes,
 * removes shapes that were registered for cleanup. The form is kept in a static field, so every
 * controller shares one window. Closing the window disposes it and clears the field, so the next
 * access builds a new one. Cursor sync acts only when the graph's current container is tied to the
 * series shown in the first active window.
 */
using System;
using System.Windows.Forms;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Imaging.Base;
using Welsario.Graph;
using Welsario.Math;
using Welsario.Imaging;
using Welsario.Dicom.Lib;
using System.Collections.Generic;
using Welsario.Dicom.Lib.ValueTypes;
using System.Xml.Linq;
using Welsario.Framework;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Native;
using Welsario.Imaging.Cpp;
using System.Windows.Threading;

namespace Welsario.MultiVox.BaseControllers.Graph
{
    public class GraphController : GroupController<IImageSeriesContainer>
    {
        #region  GraphForm 

        /// <summary>
        /// Shared by all GraphController instances; it is null until GraphForm is first read, and
        /// null again after the form closes.
        /// </summary>
        static private GraphForm graphForm = null;

        public void AddRemoveShapesOnClose(ShapeCollection collection, Shape shape)
        {
            AddRemoveShapesOnClose(collection, shape, null);
        }

        /// <summary>
        /// When remFunc is given, it decides at close time whether the shape is removed; a null
        /// remFunc means the shape is always removed.
        /// </summary>
        public void AddRemoveShapesOnClose(ShapeCollection collection, Shape shape, Func<Shape, bool> remFunc)
        {
            shapesRemoveOnClose.Add(new Welsario.Framework.Tuple<ShapeCollection, Shape, Func<Shape, bool>>(collection, shape, remFunc));
        }

        public GraphForm GraphForm
        {
            get
            {
                if (graphForm == null)
                {
                    graphForm = new GraphForm();
                    graphForm.Visible = false;
                    // Show with MainForm as owner ties the window to the main form; the handlers
                    // attached next belong to this controller instance.
                    graphForm.Show(MultiVoxInstance.MainForm);
                    graphForm.FormClosed += new FormClosedEventHandler(graphForm_FormClosed);
                    graphForm.VerticalTickChanged += new EventHandler(graphForm_VerticalTickChanged);
                }
                return graphForm;
            }
        }

        private void graphForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Welsario.Framework.Tuple<ShapeCollection, Shape, Func<Shape, bool>> tuple in shapesRemoveOnClose)
            {
                // A shape that is already gone from its collection is skipped; otherwise it is
                // removed unless its predicate returns false.
                if (tuple.Value1.Contains(tuple.Value2))
                {
                    if (tuple.Value3 == null)
                    {
                        tuple.Value1.Remove(tuple.Value2);
                    }
                    else
                    {
                        if (tuple.Value3(tuple.Value2))
                        {
                            tuple.Value1.Remove(tuple.Value2);
                        }
                    }
                }
            }
            // Registrations last for one lifetime of the form only; TrimExcess also frees the
            // list's spare capacity.
            shapesRemoveOnClose.Clear(); shapesRemoveOnClose.TrimExcess();

            graphForm.VerticalTickChanged -= new EventHandler(graphForm_VerticalTickChanged);
            graphForm.FormClosed -= new FormClosedEventHandler(graphForm_FormClosed);
            graphForm.Dispose();
            // Clearing the static field makes the next read of GraphForm create and show a new
            // window.
            graphForm = null;
        }
        #endregion

        private System.Collections.Generic.List<Welsario.Framework.Tuple<ShapeCollection, Shape, Func<Shape, bool>>>
            shapesRemoveOnClose =
                new System.Collections.Generic.List<Welsario.Framework.Tuple<ShapeCollection, Shape, Func<Shape, bool>>>();

        private ToolStripMenuItem showGraphFormItem;

        public GraphController()
        {
            showGraphFormItem =
                new ToolStripMenuItem(Resources.String_Graphs, null, this.OnShowGraphTemClick);
        }

        public override System.Collections.Generic.Dictionary<MenuCategory, ToolStripItemCollection>
            MenuItems
        {
            get
            {
                return new System.Collections.Generic.Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection>();
            }
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return null; }
        }

        private void OnShowGraphTemClick(object sender, EventArgs args)
        {
            ShowGraphForm();
        }

        public void ShowGraphForm()
        {
            if (!GraphForm.Visible)
            {
                GraphForm.Visible = true;
                GraphForm.BringToFront();
            }
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }

        private void graphForm_VerticalTickChanged(object sender, EventArgs e)
        {
            if ((graphForm.CurrentContainer != null) &&
                (graphForm.CurrentContainer.SynchronizedSeries != null))
            {
                IImageSeriesContainer[] windows = ActiveWindows;
                // Only the first active window is checked, and only when it shows the synchronized
                // series.
                if ((windows.Length > 0) &&
                    (windows[0].Series == graphForm.CurrentContainer.SynchronizedSeries))
                {
                    // The cursor X is truncated to a frame index: 3.7 selects frame 3, and -0.5
                    // gives 0 because the cast rounds toward zero; indexes outside the series are
                    // ignored.
                    int i = (int)graphForm.VerticalTick;
                    if ((i >= 0) &&
                        (i < windows[0].Series.Count))
                    {
                        windows[0].Frame = windows[0].Series[i];
                    }
                }
            }
        }
    }
}
