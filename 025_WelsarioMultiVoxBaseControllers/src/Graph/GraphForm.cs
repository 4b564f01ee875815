/*
 * Shows the curves of one CurvesContainer in a DragGraphView and lets the user export or process
 * them. Assigning CurrentContainer subscribes to the container's CurvesChanged event. Both that
 * assignment and every later change call SetupContainer, which rebuilds the graph's curve list,
 * rescales it and retitles the window. Image and text export read from the graph's Curves rather
 * than from the container. The Processing menu opens a CurveProcessingForm built from this form
 * and an IMethod control, and disposal clears CurrentContainer so the container drops its handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Graph;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Graph.Methods;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Utils;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers.Graph
{
    public class GraphForm : Form
    {
        /// <summary>
        /// Backing field for CurrentContainer; only the property setter changes it, which keeps the
        /// CurvesChanged subscription paired with the container referenced here.
        /// </summary>
        private CurvesContainer currentContainer;
        /// <summary>
        /// Control currently hosted in panel_MethodControl; the property setter keeps the panel's
        /// children in step with this field.
        /// </summary>
        private UserControl methodControl;
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ToolStripMenuItem_Graphs;
        private DragGraphView dragGraphView;
        private ToolStripMenuItem ToolStripMenuItem_CopyToClipboard;
        private ToolStripMenuItem ToolStripMenuItem_Save;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem saveToTXTFileToolStripMenuItem;
        private ToolStripMenuItem processingToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_Smooth;
        private ToolStripMenuItem toolStripMenuItem_Differentiate;
        private Panel panel_MethodControl;

        #region Constructors

        public GraphForm()
        {
            // The dark-scheme helper is constructed before InitializeComponent, only when the UI
            // setting asks for it, and its instance is not kept.
            if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
            {
                new BackColorOperator(this);
            }

            InitializeComponent();

            Disposed += GraphForm_Disposed;
            // Runs after InitializeComponent so its values replace the designer's, e.g.
            // ShowVerticalTickLine goes from false to true.
            SetupGraphViewDefault(dragGraphView);
        }

        #endregion

        #region Properties

        public UserControl MethodControl
        {
            get { return methodControl; }
            set
            {
                // The previous control is removed before the new one is added, so at most one
                // control set through this property sits in the panel; assigning null just empties
                // that slot.
                if (methodControl != null)
                {
                    panel_MethodControl.Controls.Remove(methodControl);
                }
                methodControl = value;
                if (methodControl != null)
                {
                    panel_MethodControl.Controls.Add(methodControl);
                }
            }
        }

        #endregion

        #region Properties

        public CurvesContainer CurrentContainer
        {
            get { return currentContainer; }
            set
            {
                // Unsubscribing from the old container first means a replaced container no longer
                // calls back into this form; reassigning the same instance unsubscribes then
                // resubscribes, leaving exactly one handler.
                if (currentContainer != null)
                {
                    currentContainer.CurvesChanged -= currentContainer_CurvesChanged;
                }
                currentContainer = value;
                if (currentContainer != null)
                {
                    currentContainer.CurvesChanged += currentContainer_CurvesChanged;
                }

                // Runs for null too, which clears the graph and leaves the title with an empty
                // container name.
                SetupContainer();
            }
        }

        public float VerticalTick
        {
            get { return dragGraphView.VerticalTick; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handlers are attached straight to the graph view's own event, so this form stores
        /// nothing itself and removal must pass the same delegate.
        /// </summary>
        public event EventHandler VerticalTickChanged
        {
            add { this.dragGraphView.VerticalTickChanged += value; }
            remove { this.dragGraphView.VerticalTickChanged -= value; }
        }

        #endregion

        #region EventsHandlers

        /// <summary>
        /// Any change in the container rebuilds the whole curve list rather than patching it.
        /// </summary>
        private void currentContainer_CurvesChanged(object sender, EventArgs e)
        {
            SetupContainer();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The returned Guid is the key RemoveStaticVerticalTick needs to remove this tick later.
        /// </summary>
        public Guid AddStaticTick(float tick)
        {
            return dragGraphView.AddStaticVerticalTick(tick);
        }

        public void RemoveStaticVerticalTick(Guid key)
        {
            this.dragGraphView.RemoveStaticVerticalTick(key);
        }

        /// <summary>
        /// Both axes get centred legends in the caption font and automatic major ticks of length 3
        /// with a label on every tick. They differ only in major tick label alignment: Center for
        /// X, Second for Y.
        /// </summary>
        private static void SetupGraphViewDefault(DragGraphView view)
        {
            view.ShowVerticalTickLine = true;
            view.VerticalTick = 0;
            view.Graph.XAxis.LegendAlignment = Welsario.Graph.Alignment.Center;
            view.Graph.XAxis.LegendFont = SystemFonts.CaptionFont;
            view.Graph.XAxis.LegendLocation = Welsario.Graph.Alignment.Second;
            view.Graph.XAxis.MajorTickAuto = true;
            view.Graph.XAxis.MajorTickProperties.Location = Welsario.Graph.Alignment.Center;
            view.Graph.XAxis.MajorTickProperties.Length = 3;
            view.Graph.XAxis.MajorTickProperties.LabelAlignment = Welsario.Graph.Alignment.Center;
            view.Graph.XAxis.MajorTickProperties.LabelFont = SystemFonts.CaptionFont;
            view.Graph.XAxis.MajorTickProperties.LabelFrequency = 1;
            view.Graph.XAxis.MajorTickProperties.LabelLocation = Welsario.Graph.Alignment.Center;
            view.Graph.YAxis.LegendAlignment = Welsario.Graph.Alignment.Center;
            view.Graph.YAxis.LegendFont = SystemFonts.CaptionFont;
            view.Graph.YAxis.LegendLocation = Welsario.Graph.Alignment.Second;
            view.Graph.YAxis.MajorTickAuto = true;
            view.Graph.YAxis.MajorTickProperties.Location = Welsario.Graph.Alignment.Center;
            view.Graph.YAxis.MajorTickProperties.Length = 3;
            view.Graph.YAxis.MajorTickProperties.LabelAlignment = Welsario.Graph.Alignment.Second;
            view.Graph.YAxis.MajorTickProperties.LabelFont = SystemFonts.CaptionFont;
            view.Graph.YAxis.MajorTickProperties.LabelFrequency = 1;
            view.Graph.YAxis.MajorTickProperties.LabelLocation = Welsario.Graph.Alignment.Center;
            view.OuterMargins = new Margins(40, 20, 20, 20);
        }

        /// <summary>
        /// Setting the property to null goes through its setter, which detaches the CurvesChanged
        /// handler from the container.
        /// </summary>
        private void GraphForm_Disposed(object sender, EventArgs e)
        {
            CurrentContainer = null;
        }

        /// <summary>
        /// The graph receives the container's own Curve objects, not copies made here. ScaleAuto
        /// runs only when a container is present, so clearing keeps the previous axis range. The
        /// title becomes Resources.String_Graphs + ": " + name, ending in ": " when there is no
        /// container.
        /// </summary>
        private void SetupContainer()
        {
            dragGraphView.Graph.Curves.Clear();
            if (currentContainer != null)
            {
                foreach (var curve in currentContainer.Curves)
                {
                    dragGraphView.Graph.Curves.Add(curve);
                }

                dragGraphView.Graph.ScaleAuto();
            }
            dragGraphView.Update();

            Text = Resources.String_Graphs + ": " + (currentContainer != null ? currentContainer.Name : "");
        }

        private void ToolStripMenuItem_CopyToClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetImage(GetExportBitmap());
        }

        /// <summary>
        /// Renders the view at its current on-screen size into a new bitmap that the caller then
        /// owns.
        /// </summary>
        private Bitmap GetExportBitmap()
        {
            var bitmap = new Bitmap(dragGraphView.Width, dragGraphView.Height);
            dragGraphView.DrawToBitmap(bitmap, new Rectangle(new Point(), dragGraphView.Size));
            return bitmap;
        }

        /// <summary>
        /// Any exception from rendering or saving is caught and reported with a generic message
        /// box, so nothing escapes the menu handler.
        /// </summary>
        private void ToolStripMenuItem_Save_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG files(*.png)|*.png|JPEG files(*.jpg)|*.jpg";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        GetExportBitmap().Save(dialog.FileName);
                    }
                    catch
                    {
                        MessageBox.Show("Export error");
                    }
                }
            }
        }

        /// <summary>
        /// The chosen path is stored in the settings, and the settings are saved before the file is
        /// written, so the next dialog starts from that path even if writing fails.
        /// </summary>
        private void saveToTXTFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = Resources.String_TxtFileFilter;
                dialog.FileName = SerializableSettings<ControllersSettings>.Instance.GraphExportFileName;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SerializableSettings<ControllersSettings>.Instance.GraphExportFileName = dialog.FileName;
                    SerializableSettings<ControllersSettings>.Instance.Save();
                    ExportCurvesToFile(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes one line per point index, placing each curve's X, Y and a tab side by side. A
        /// curve that has run out of points contributes two tabs so later columns stay aligned.
        /// Numbers use the current culture, and FileMode.Create overwrites an existing file.
        /// </summary>
        private void ExportCurvesToFile(string name)
        {
            using (FileStream stream = new FileStream(name, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    int index = 0;
                    while (true)
                    {
                        bool end = true;
                        StringBuilder builder = new StringBuilder();
                        foreach (Curve curve in dragGraphView.Graph.Curves)
                        {
                            // The loop stops after the first row whose index exceeds every curve's
                            // Count. Example: counts 2 and 3 give data rows 0 to 2, then rows 3
                            // and 4 of tabs only, then stop. With no curves, one empty line is
                            // written.
                            if (index < curve.Count + 1)
                            {
                                end = false;
                            }
                            if (index < curve.Count)
                            {
                                builder.Append(string.Format("{0}\t{1}\t", curve[index].X, curve[index].Y));
                            }
                            else
                            {
                                builder.Append("\t\t");
                            }
                        }
                        writer.WriteLine(builder.ToString());
                        if (end)
                        {
                            break;
                        }
                        index++;
                    }
                }
            }
        }

        private void toolStripMenuItem_Smooth_Click(object sender, EventArgs e)
        {
            Method(new SmoothCurves());
        }

        private void toolStripMenuItem_Differentiate_Click(object sender, EventArgs e)
        {
            Method(new DifferentiateCurves());
        }

        /// <summary>
        /// The dialog receives this form and the method; Process is called only when it closes with
        /// OK, and the dialog is disposed either way.
        /// </summary>
        private void Method(IMethod method)
        {
            using (var form = new CurveProcessingForm(this, method))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    form.Process();
                }
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphForm));
            Welsario.Graph.Graph graph1 = new Welsario.Graph.Graph();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_Graphs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_CopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToTXTFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Smooth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Differentiate = new System.Windows.Forms.ToolStripMenuItem();
            this.dragGraphView = new Welsario.MultiVox.BaseControllers.Graph.DragGraphView();
            this.panel_MethodControl = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Graphs,
            this.processingToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // ToolStripMenuItem_Graphs
            // 
            this.ToolStripMenuItem_Graphs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.ToolStripMenuItem_CopyToClipboard,
            this.ToolStripMenuItem_Save,
            this.saveToTXTFileToolStripMenuItem});
            this.ToolStripMenuItem_Graphs.Name = "ToolStripMenuItem_Graphs";
            resources.ApplyResources(this.ToolStripMenuItem_Graphs, "ToolStripMenuItem_Graphs");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ToolStripMenuItem_CopyToClipboard
            // 
            this.ToolStripMenuItem_CopyToClipboard.Name = "ToolStripMenuItem_CopyToClipboard";
            resources.ApplyResources(this.ToolStripMenuItem_CopyToClipboard, "ToolStripMenuItem_CopyToClipboard");
            this.ToolStripMenuItem_CopyToClipboard.Click += new System.EventHandler(this.ToolStripMenuItem_CopyToClipboard_Click);
            // 
            // ToolStripMenuItem_Save
            // 
            this.ToolStripMenuItem_Save.Name = "ToolStripMenuItem_Save";
            resources.ApplyResources(this.ToolStripMenuItem_Save, "ToolStripMenuItem_Save");
            this.ToolStripMenuItem_Save.Click += new System.EventHandler(this.ToolStripMenuItem_Save_Click);
            // 
            // saveToTXTFileToolStripMenuItem
            // 
            this.saveToTXTFileToolStripMenuItem.Name = "saveToTXTFileToolStripMenuItem";
            resources.ApplyResources(this.saveToTXTFileToolStripMenuItem, "saveToTXTFileToolStripMenuItem");
            this.saveToTXTFileToolStripMenuItem.Click += new System.EventHandler(this.saveToTXTFileToolStripMenuItem_Click);
            // 
            // processingToolStripMenuItem
            // 
            this.processingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Smooth,
            this.toolStripMenuItem_Differentiate});
            this.processingToolStripMenuItem.Name = "processingToolStripMenuItem";
            resources.ApplyResources(this.processingToolStripMenuItem, "processingToolStripMenuItem");
            // 
            // toolStripMenuItem_Smooth
            // 
            this.toolStripMenuItem_Smooth.Name = "toolStripMenuItem_Smooth";
            resources.ApplyResources(this.toolStripMenuItem_Smooth, "toolStripMenuItem_Smooth");
            this.toolStripMenuItem_Smooth.Click += new System.EventHandler(this.toolStripMenuItem_Smooth_Click);
            // 
            // toolStripMenuItem_Differentiate
            // 
            this.toolStripMenuItem_Differentiate.Name = "toolStripMenuItem_Differentiate";
            resources.ApplyResources(this.toolStripMenuItem_Differentiate, "toolStripMenuItem_Differentiate");
            this.toolStripMenuItem_Differentiate.Click += new System.EventHandler(this.toolStripMenuItem_Differentiate_Click);
            // 
            // dragGraphView
            // 
            this.dragGraphView.Column = 0;
            resources.ApplyResources(this.dragGraphView, "dragGraphView");
            graph1.CurvesBootomMargin = 5;
            graph1.CurvesLeftMargin = 5;
            graph1.CurvesRightMargin = 5;
            graph1.CurvesTopMargin = 5;
            graph1.DrawEmptyGraph = true;
            graph1.LimitMaxX = 3.402823E+38F;
            graph1.LimitMaxY = 3.402823E+38F;
            graph1.LimitMinX = -3.402823E+38F;
            graph1.LimitMinY = -3.402823E+38F;
            graph1.MaxX = 10.525F;
            graph1.MaxY = 1.105F;
            graph1.MinX = -0.5F;
            graph1.MinY = -1.099999F;
            this.dragGraphView.Graph = graph1;
            this.dragGraphView.Name = "dragGraphView";
            this.dragGraphView.Row = 0;
            this.dragGraphView.ShowVerticalTickLine = false;
            this.dragGraphView.VerticalTick = 0F;
            // 
            // panel_MethodControl
            // 
            resources.ApplyResources(this.panel_MethodControl, "panel_MethodControl");
            this.panel_MethodControl.Name = "panel_MethodControl";
            // 
            // GraphForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.dragGraphView);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel_MethodControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GraphForm";
            this.ShowInTaskbar = false;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
