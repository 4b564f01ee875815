namespace Welsario.MultiVox.BaseControllers
{
    partial class LutControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                DisposeComponent();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LutControl));
            this.BrightnessScroll = new System.Windows.Forms.HScrollBar();
            this.BrightnessLabel = new System.Windows.Forms.Label();
            this.Contrast = new System.Windows.Forms.HScrollBar();
            this.ContrastLabel = new System.Windows.Forms.Label();
            this.toolStrip_Shapes = new System.Windows.Forms.ToolStrip();
            this.LinearBtn = new System.Windows.Forms.ToolStripButton();
            this.ExpBtn = new System.Windows.Forms.ToolStripButton();
            this.LogBtn = new System.Windows.Forms.ToolStripButton();
            this.SinBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_Misc = new System.Windows.Forms.ToolStrip();
            this.InversionBox = new System.Windows.Forms.ToolStripButton();
            this.ResetLUT = new System.Windows.Forms.ToolStripButton();
            this.Lut2Series = new System.Windows.Forms.ToolStripButton();
            this.AutoLut = new System.Windows.Forms.ToolStripButton();
            this.MainContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.IntensityMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.LinearMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.LogMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.InversionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ColorMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ResetLutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Lut2SeriesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.Auto2SeriesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.lineDialog = new Welsario.Windows.Forms.LineDialog(this.components);
            this.PowerBox = new System.Windows.Forms.ComboBox();
            this.numericUpDown_Level = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
            this.label_L = new System.Windows.Forms.Label();
            this.label_W = new System.Windows.Forms.Label();
            this.flowLayoutPanel_Shapes = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_Level = new System.Windows.Forms.Panel();
            this.panel_Width = new System.Windows.Forms.Panel();
            this.toolStrip_Shapes.SuspendLayout();
            this.toolStrip_Misc.SuspendLayout();
            this.MainContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
            this.flowLayoutPanel_Shapes.SuspendLayout();
            this.panel_Level.SuspendLayout();
            this.panel_Width.SuspendLayout();
            this.SuspendLayout();
            // 
            // BrightnessScroll
            // 
            resources.ApplyResources(this.BrightnessScroll, "BrightnessScroll");
            this.BrightnessScroll.Name = "BrightnessScroll";
            this.BrightnessScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.BrightnessScroll_Scroll);
            // 
            // BrightnessLabel
            // 
            resources.ApplyResources(this.BrightnessLabel, "BrightnessLabel");
            this.BrightnessLabel.Name = "BrightnessLabel";
            // 
            // Contrast
            // 
            resources.ApplyResources(this.Contrast, "Contrast");
            this.Contrast.Name = "Contrast";
            this.Contrast.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Contrast_Scroll);
            // 
            // ContrastLabel
            // 
            resources.ApplyResources(this.ContrastLabel, "ContrastLabel");
            this.ContrastLabel.Name = "ContrastLabel";
            // 
            // toolStrip_Shapes
            // 
            resources.ApplyResources(this.toolStrip_Shapes, "toolStrip_Shapes");
            this.toolStrip_Shapes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Shapes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LinearBtn,
            this.ExpBtn,
            this.LogBtn,
            this.SinBtn});
            this.toolStrip_Shapes.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_Shapes.Name = "toolStrip_Shapes";
            this.toolStrip_Shapes.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // LinearBtn
            // 
            this.LinearBtn.CheckOnClick = true;
            this.LinearBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LinearBtn.Image = Properties.Resources.Image_LinearLut;
            resources.ApplyResources(this.LinearBtn, "LinearBtn");
            this.LinearBtn.Name = "LinearBtn";
            this.LinearBtn.CheckedChanged += new System.EventHandler(this.LinearBtn_CheckedChanged);
            // 
            // ExpBtn
            // 
            this.ExpBtn.CheckOnClick = true;
            this.ExpBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExpBtn.Image = Properties.Resources.Image_ExpLut;
            resources.ApplyResources(this.ExpBtn, "ExpBtn");
            this.ExpBtn.Name = "ExpBtn";
            this.ExpBtn.CheckedChanged += new System.EventHandler(this.ExpBtn_CheckedChanged);
            // 
            // LogBtn
            // 
            this.LogBtn.CheckOnClick = true;
            this.LogBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogBtn.Image = Properties.Resources.Image_LogLut;
            resources.ApplyResources(this.LogBtn, "LogBtn");
            this.LogBtn.Name = "LogBtn";
            this.LogBtn.CheckedChanged += new System.EventHandler(this.LogBtn_CheckedChanged);
            // 
            // SinBtn
            // 
            this.SinBtn.CheckOnClick = true;
            this.SinBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SinBtn.Image = Properties.Resources.Image_SShapeLut;
            resources.ApplyResources(this.SinBtn, "SinBtn");
            this.SinBtn.Name = "SinBtn";
            this.SinBtn.CheckedChanged += new System.EventHandler(this.SinBtn_CheckedChanged);
            // 
            // toolStrip_Misc
            // 
            this.toolStrip_Misc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Misc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InversionBox,
            this.ResetLUT,
            this.Lut2Series,
            this.AutoLut});
            this.toolStrip_Misc.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip_Misc, "toolStrip_Misc");
            this.toolStrip_Misc.Name = "toolStrip_Misc";
            this.toolStrip_Misc.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // InversionBox
            // 
            this.InversionBox.CheckOnClick = true;
            this.InversionBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InversionBox.Image = Properties.Resources.Image_Inversion;
            resources.ApplyResources(this.InversionBox, "InversionBox");
            this.InversionBox.Name = "InversionBox";
            this.InversionBox.CheckedChanged += new System.EventHandler(this.InversionBox_CheckedChanged);
            // 
            // ResetLUT
            // 
            this.ResetLUT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ResetLUT.Image = Properties.Resources.Image_IntensityHome;
            resources.ApplyResources(this.ResetLUT, "ResetLUT");
            this.ResetLUT.Name = "ResetLUT";
            this.ResetLUT.Click += new System.EventHandler(this.RestoreLUT_Click);
            // 
            // Lut2Series
            // 
            this.Lut2Series.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Lut2Series.Image = Properties.Resources.Image_IntensityToSeries;
            resources.ApplyResources(this.Lut2Series, "Lut2Series");
            this.Lut2Series.Name = "Lut2Series";
            this.Lut2Series.Click += new System.EventHandler(this.Lut2Series_Click);
            // 
            // AutoLut
            // 
            this.AutoLut.CheckOnClick = true;
            this.AutoLut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AutoLut.Image = Properties.Resources.Image_Auto;
            resources.ApplyResources(this.AutoLut, "AutoLut");
            this.AutoLut.Name = "AutoLut";
            this.AutoLut.Click += new System.EventHandler(this.AutoLut_Click);
            // 
            // MainContextMenu
            // 
            this.MainContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IntensityMenu});
            this.MainContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.MainContextMenu, "MainContextMenu");
            // 
            // IntensityMenu
            // 
            this.IntensityMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LinearMenu,
            this.ExpMenu,
            this.LogMenu,
            this.SMenu,
            this.toolStripSeparator1,
            this.InversionMenu,
            this.toolStripMenuItem_ColorMap,
            this.toolStripSeparator2,
            this.ResetLutMenu,
            this.toolStripSeparator3,
            this.Lut2SeriesMenu,
            this.Auto2SeriesMenu});
            this.IntensityMenu.Name = "IntensityMenu";
            resources.ApplyResources(this.IntensityMenu, "IntensityMenu");
            // 
            // LinearMenu
            // 
            this.LinearMenu.BackColor = System.Drawing.SystemColors.Control;
            this.LinearMenu.CheckOnClick = true;
            this.LinearMenu.Name = "LinearMenu";
            resources.ApplyResources(this.LinearMenu, "LinearMenu");
            // 
            // ExpMenu
            // 
            this.ExpMenu.CheckOnClick = true;
            this.ExpMenu.Name = "ExpMenu";
            resources.ApplyResources(this.ExpMenu, "ExpMenu");
            // 
            // LogMenu
            // 
            this.LogMenu.CheckOnClick = true;
            this.LogMenu.Name = "LogMenu";
            resources.ApplyResources(this.LogMenu, "LogMenu");
            // 
            // SMenu
            // 
            this.SMenu.CheckOnClick = true;
            this.SMenu.Name = "SMenu";
            resources.ApplyResources(this.SMenu, "SMenu");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // InversionMenu
            // 
            this.InversionMenu.CheckOnClick = true;
            this.InversionMenu.Name = "InversionMenu";
            resources.ApplyResources(this.InversionMenu, "InversionMenu");
            // 
            // toolStripMenuItem_ColorMap
            // 
            this.toolStripMenuItem_ColorMap.Name = "toolStripMenuItem_ColorMap";
            resources.ApplyResources(this.toolStripMenuItem_ColorMap, "toolStripMenuItem_ColorMap");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ResetLutMenu
            // 
            this.ResetLutMenu.Name = "ResetLutMenu";
            resources.ApplyResources(this.ResetLutMenu, "ResetLutMenu");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // Lut2SeriesMenu
            // 
            this.Lut2SeriesMenu.Name = "Lut2SeriesMenu";
            resources.ApplyResources(this.Lut2SeriesMenu, "Lut2SeriesMenu");
            // 
            // Auto2SeriesMenu
            // 
            this.Auto2SeriesMenu.CheckOnClick = true;
            this.Auto2SeriesMenu.Name = "Auto2SeriesMenu";
            resources.ApplyResources(this.Auto2SeriesMenu, "Auto2SeriesMenu");
            // 
            // lineDialog
            // 
            resources.ApplyResources(this.lineDialog, "lineDialog");
            this.lineDialog.ErrorText = null;
            this.lineDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.lineDialog.Value = null;
            this.lineDialog.ValueType = typeof(string);
            // 
            // PowerBox
            // 
            this.PowerBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PowerBox.FormattingEnabled = true;
            resources.ApplyResources(this.PowerBox, "PowerBox");
            this.PowerBox.Name = "PowerBox";
            this.PowerBox.SelectedIndexChanged += new System.EventHandler(this.PowerBox_SelectedIndexChanged);
            // 
            // numericUpDown_Level
            // 
            resources.ApplyResources(this.numericUpDown_Level, "numericUpDown_Level");
            this.numericUpDown_Level.Name = "numericUpDown_Level";
            this.numericUpDown_Level.ValueChanged += new System.EventHandler(this.numericUpDown_Level_ValueChanged);
            // 
            // numericUpDown_Width
            // 
            resources.ApplyResources(this.numericUpDown_Width, "numericUpDown_Width");
            this.numericUpDown_Width.Name = "numericUpDown_Width";
            this.numericUpDown_Width.ValueChanged += new System.EventHandler(this.numericUpDown_Width_ValueChanged);
            // 
            // label_L
            // 
            resources.ApplyResources(this.label_L, "label_L");
            this.label_L.Name = "label_L";
            // 
            // label_W
            // 
            resources.ApplyResources(this.label_W, "label_W");
            this.label_W.Name = "label_W";
            // 
            // flowLayoutPanel_Shapes
            // 
            this.flowLayoutPanel_Shapes.Controls.Add(this.toolStrip_Shapes);
            this.flowLayoutPanel_Shapes.Controls.Add(this.PowerBox);
            resources.ApplyResources(this.flowLayoutPanel_Shapes, "flowLayoutPanel_Shapes");
            this.flowLayoutPanel_Shapes.Name = "flowLayoutPanel_Shapes";
            // 
            // panel_Level
            // 
            this.panel_Level.Controls.Add(this.BrightnessLabel);
            this.panel_Level.Controls.Add(this.label_L);
            this.panel_Level.Controls.Add(this.numericUpDown_Level);
            resources.ApplyResources(this.panel_Level, "panel_Level");
            this.panel_Level.Name = "panel_Level";
            // 
            // panel_Width
            // 
            this.panel_Width.Controls.Add(this.ContrastLabel);
            this.panel_Width.Controls.Add(this.label_W);
            this.panel_Width.Controls.Add(this.numericUpDown_Width);
            resources.ApplyResources(this.panel_Width, "panel_Width");
            this.panel_Width.Name = "panel_Width";
            // 
            // LutControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip_Misc);
            this.Controls.Add(this.flowLayoutPanel_Shapes);
            this.Controls.Add(this.Contrast);
            this.Controls.Add(this.panel_Width);
            this.Controls.Add(this.BrightnessScroll);
            this.Controls.Add(this.panel_Level);
            this.Name = "LutControl";
            this.toolStrip_Shapes.ResumeLayout(false);
            this.toolStrip_Shapes.PerformLayout();
            this.toolStrip_Misc.ResumeLayout(false);
            this.toolStrip_Misc.PerformLayout();
            this.MainContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Level)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
            this.flowLayoutPanel_Shapes.ResumeLayout(false);
            this.flowLayoutPanel_Shapes.PerformLayout();
            this.panel_Level.ResumeLayout(false);
            this.panel_Level.PerformLayout();
            this.panel_Width.ResumeLayout(false);
            this.panel_Width.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.HScrollBar BrightnessScroll;
        private System.Windows.Forms.Label BrightnessLabel;
        private System.Windows.Forms.HScrollBar Contrast;
        private System.Windows.Forms.Label ContrastLabel;
        private System.Windows.Forms.ToolStrip toolStrip_Shapes;
        private System.Windows.Forms.ToolStripButton LinearBtn;
        private System.Windows.Forms.ToolStripButton ExpBtn;
        private System.Windows.Forms.ToolStripButton LogBtn;
        private System.Windows.Forms.ToolStripButton SinBtn;
        private System.Windows.Forms.ToolStrip toolStrip_Misc;
        private System.Windows.Forms.ToolStripButton InversionBox;
        private System.Windows.Forms.ToolStripButton Lut2Series;
        public System.Windows.Forms.ToolStripButton AutoLut;
        private System.Windows.Forms.ToolStripMenuItem LinearMenu;
        private System.Windows.Forms.ToolStripMenuItem ExpMenu;
        private System.Windows.Forms.ToolStripMenuItem LogMenu;
        private System.Windows.Forms.ToolStripMenuItem SMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem InversionMenu;
        private System.Windows.Forms.ToolStripMenuItem Auto2SeriesMenu;
        public System.Windows.Forms.ContextMenuStrip MainContextMenu;
        public System.Windows.Forms.ToolStripMenuItem IntensityMenu;
        public System.Windows.Forms.ToolStripMenuItem Lut2SeriesMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ResetLUT;
        private System.Windows.Forms.ToolStripMenuItem ResetLutMenu;
        private Welsario.Windows.Forms.LineDialog lineDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ComboBox PowerBox;
        private System.Windows.Forms.NumericUpDown numericUpDown_Level;
        private System.Windows.Forms.NumericUpDown numericUpDown_Width;
        private System.Windows.Forms.Label label_L;
        private System.Windows.Forms.Label label_W;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Shapes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ColorMap;
        private System.Windows.Forms.Panel panel_Level;
        private System.Windows.Forms.Panel panel_Width;
    }
}
