namespace Welsario.MultiVox.BaseControllers
{
    partial class XAControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XAControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Middle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Threshold = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_SyncFrames = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Negative = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_UseFiltration = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AutoLUT = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_SetAccumulationStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Sum = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Min = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AddMaskToAccumulation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_HQ = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_Shift = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ShiftY = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_ShiftX = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Snapshot = new System.Windows.Forms.GroupBox();
            this.toolStrip_Snapshot = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_SnapshotImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SnapshotSeries = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Calibration = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Stenosis = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Shift.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShiftY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShiftX)).BeginInit();
            this.groupBox_Snapshot.SuspendLayout();
            this.toolStrip_Snapshot.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleDescription = null;
            this.toolStrip.AccessibleName = null;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackgroundImage = null;
            this.toolStrip.Font = null;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Middle,
            this.toolStripButton_Threshold,
            this.toolStripSeparator2,
            this.toolStripButton_SyncFrames,
            this.toolStripButton_Negative,
            this.toolStripButton_UseFiltration,
            this.toolStripButton_AutoLUT});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButton_Middle
            // 
            this.toolStripButton_Middle.AccessibleDescription = null;
            this.toolStripButton_Middle.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Middle, "toolStripButton_Middle");
            this.toolStripButton_Middle.BackgroundImage = null;
            this.toolStripButton_Middle.CheckOnClick = true;
            this.toolStripButton_Middle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Middle.Name = "toolStripButton_Middle";
            this.toolStripButton_Middle.CheckedChanged += new System.EventHandler(this.toolStripButton_Middle_CheckedChanged);
            // 
            // toolStripButton_Threshold
            // 
            this.toolStripButton_Threshold.AccessibleDescription = null;
            this.toolStripButton_Threshold.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Threshold, "toolStripButton_Threshold");
            this.toolStripButton_Threshold.BackgroundImage = null;
            this.toolStripButton_Threshold.CheckOnClick = true;
            this.toolStripButton_Threshold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Threshold.Name = "toolStripButton_Threshold";
            this.toolStripButton_Threshold.CheckedChanged += new System.EventHandler(this.toolStripButton_Threshold_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton_SyncFrames
            // 
            this.toolStripButton_SyncFrames.AccessibleDescription = null;
            this.toolStripButton_SyncFrames.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_SyncFrames, "toolStripButton_SyncFrames");
            this.toolStripButton_SyncFrames.BackgroundImage = null;
            this.toolStripButton_SyncFrames.CheckOnClick = true;
            this.toolStripButton_SyncFrames.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SyncFrames.Name = "toolStripButton_SyncFrames";
            this.toolStripButton_SyncFrames.CheckedChanged += new System.EventHandler(this.toolStripButton_SyncFrames_CheckedChanged);
            // 
            // toolStripButton_Negative
            // 
            this.toolStripButton_Negative.AccessibleDescription = null;
            this.toolStripButton_Negative.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Negative, "toolStripButton_Negative");
            this.toolStripButton_Negative.BackgroundImage = null;
            this.toolStripButton_Negative.CheckOnClick = true;
            this.toolStripButton_Negative.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Negative.Name = "toolStripButton_Negative";
            this.toolStripButton_Negative.CheckedChanged += new System.EventHandler(this.toolStripButton_Negative_CheckedChanged);
            // 
            // toolStripButton_UseFiltration
            // 
            this.toolStripButton_UseFiltration.AccessibleDescription = null;
            this.toolStripButton_UseFiltration.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_UseFiltration, "toolStripButton_UseFiltration");
            this.toolStripButton_UseFiltration.BackgroundImage = null;
            this.toolStripButton_UseFiltration.CheckOnClick = true;
            this.toolStripButton_UseFiltration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_UseFiltration.Name = "toolStripButton_UseFiltration";
            this.toolStripButton_UseFiltration.CheckedChanged += new System.EventHandler(this.toolStripButton_UseFiltration_CheckedChanged);
            // 
            // toolStripButton_AutoLUT
            // 
            this.toolStripButton_AutoLUT.AccessibleDescription = null;
            this.toolStripButton_AutoLUT.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_AutoLUT, "toolStripButton_AutoLUT");
            this.toolStripButton_AutoLUT.BackgroundImage = null;
            this.toolStripButton_AutoLUT.CheckOnClick = true;
            this.toolStripButton_AutoLUT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AutoLUT.Name = "toolStripButton_AutoLUT";
            this.toolStripButton_AutoLUT.CheckedChanged += new System.EventHandler(this.toolStripButton_AutoLUT_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleDescription = null;
            this.toolStrip1.AccessibleName = null;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackgroundImage = null;
            this.toolStrip1.Font = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_SetAccumulationStart,
            this.toolStripSeparator1,
            this.toolStripButton_Sum,
            this.toolStripButton_Min,
            this.toolStripSeparator3,
            this.toolStripButton_AddMaskToAccumulation,
            this.toolStripButton_HQ});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButton_SetAccumulationStart
            // 
            this.toolStripButton_SetAccumulationStart.AccessibleDescription = null;
            this.toolStripButton_SetAccumulationStart.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_SetAccumulationStart, "toolStripButton_SetAccumulationStart");
            this.toolStripButton_SetAccumulationStart.BackgroundImage = null;
            this.toolStripButton_SetAccumulationStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SetAccumulationStart.ForeColor = System.Drawing.Color.Red;
            this.toolStripButton_SetAccumulationStart.Name = "toolStripButton_SetAccumulationStart";
            this.toolStripButton_SetAccumulationStart.Click += new System.EventHandler(this.toolStripButton_SetAccumulationStart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_Sum
            // 
            this.toolStripButton_Sum.AccessibleDescription = null;
            this.toolStripButton_Sum.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Sum, "toolStripButton_Sum");
            this.toolStripButton_Sum.BackgroundImage = null;
            this.toolStripButton_Sum.CheckOnClick = true;
            this.toolStripButton_Sum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Sum.Name = "toolStripButton_Sum";
            this.toolStripButton_Sum.CheckedChanged += new System.EventHandler(this.toolStripButton_Sum_CheckedChanged);
            // 
            // toolStripButton_Min
            // 
            this.toolStripButton_Min.AccessibleDescription = null;
            this.toolStripButton_Min.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Min, "toolStripButton_Min");
            this.toolStripButton_Min.BackgroundImage = null;
            this.toolStripButton_Min.CheckOnClick = true;
            this.toolStripButton_Min.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Min.Name = "toolStripButton_Min";
            this.toolStripButton_Min.CheckedChanged += new System.EventHandler(this.toolStripButton_Min_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButton_AddMaskToAccumulation
            // 
            this.toolStripButton_AddMaskToAccumulation.AccessibleDescription = null;
            this.toolStripButton_AddMaskToAccumulation.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_AddMaskToAccumulation, "toolStripButton_AddMaskToAccumulation");
            this.toolStripButton_AddMaskToAccumulation.BackgroundImage = null;
            this.toolStripButton_AddMaskToAccumulation.CheckOnClick = true;
            this.toolStripButton_AddMaskToAccumulation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_AddMaskToAccumulation.Name = "toolStripButton_AddMaskToAccumulation";
            this.toolStripButton_AddMaskToAccumulation.CheckedChanged += new System.EventHandler(this.toolStripButton_AddMaskToAccumulation_CheckedChanged);
            // 
            // toolStripButton_HQ
            // 
            this.toolStripButton_HQ.AccessibleDescription = null;
            this.toolStripButton_HQ.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_HQ, "toolStripButton_HQ");
            this.toolStripButton_HQ.BackgroundImage = null;
            this.toolStripButton_HQ.CheckOnClick = true;
            this.toolStripButton_HQ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_HQ.Name = "toolStripButton_HQ";
            this.toolStripButton_HQ.CheckedChanged += new System.EventHandler(this.toolStripButton_HQ_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Controls.Add(this.toolStrip);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox_Shift
            // 
            this.groupBox_Shift.AccessibleDescription = null;
            this.groupBox_Shift.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Shift, "groupBox_Shift");
            this.groupBox_Shift.BackgroundImage = null;
            this.groupBox_Shift.Controls.Add(this.numericUpDown_ShiftY);
            this.groupBox_Shift.Controls.Add(this.label2);
            this.groupBox_Shift.Controls.Add(this.numericUpDown_ShiftX);
            this.groupBox_Shift.Controls.Add(this.label1);
            this.groupBox_Shift.Name = "groupBox_Shift";
            this.groupBox_Shift.TabStop = false;
            // 
            // numericUpDown_ShiftY
            // 
            this.numericUpDown_ShiftY.AccessibleDescription = null;
            this.numericUpDown_ShiftY.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_ShiftY, "numericUpDown_ShiftY");
            this.numericUpDown_ShiftY.Font = null;
            this.numericUpDown_ShiftY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown_ShiftY.Name = "numericUpDown_ShiftY";
            this.numericUpDown_ShiftY.ValueChanged += new System.EventHandler(this.numericUpDown_ShiftY_ValueChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // numericUpDown_ShiftX
            // 
            this.numericUpDown_ShiftX.AccessibleDescription = null;
            this.numericUpDown_ShiftX.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_ShiftX, "numericUpDown_ShiftX");
            this.numericUpDown_ShiftX.Font = null;
            this.numericUpDown_ShiftX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown_ShiftX.Name = "numericUpDown_ShiftX";
            this.numericUpDown_ShiftX.ValueChanged += new System.EventHandler(this.numericUpDown_ShiftX_ValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // groupBox_Snapshot
            // 
            this.groupBox_Snapshot.AccessibleDescription = null;
            this.groupBox_Snapshot.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Snapshot, "groupBox_Snapshot");
            this.groupBox_Snapshot.BackgroundImage = null;
            this.groupBox_Snapshot.Controls.Add(this.toolStrip_Snapshot);
            this.groupBox_Snapshot.Name = "groupBox_Snapshot";
            this.groupBox_Snapshot.TabStop = false;
            // 
            // toolStrip_Snapshot
            // 
            this.toolStrip_Snapshot.AccessibleDescription = null;
            this.toolStrip_Snapshot.AccessibleName = null;
            resources.ApplyResources(this.toolStrip_Snapshot, "toolStrip_Snapshot");
            this.toolStrip_Snapshot.BackgroundImage = null;
            this.toolStrip_Snapshot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_SnapshotImage,
            this.toolStripButton_SnapshotSeries});
            this.toolStrip_Snapshot.Name = "toolStrip_Snapshot";
            // 
            // toolStripButton_SnapshotImage
            // 
            this.toolStripButton_SnapshotImage.AccessibleDescription = null;
            this.toolStripButton_SnapshotImage.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_SnapshotImage, "toolStripButton_SnapshotImage");
            this.toolStripButton_SnapshotImage.BackgroundImage = null;
            this.toolStripButton_SnapshotImage.Name = "toolStripButton_SnapshotImage";
            this.toolStripButton_SnapshotImage.Click += new System.EventHandler(this.toolStripButton_SnapshotImage_Click);
            // 
            // toolStripButton_SnapshotSeries
            // 
            this.toolStripButton_SnapshotSeries.AccessibleDescription = null;
            this.toolStripButton_SnapshotSeries.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_SnapshotSeries, "toolStripButton_SnapshotSeries");
            this.toolStripButton_SnapshotSeries.BackgroundImage = null;
            this.toolStripButton_SnapshotSeries.Name = "toolStripButton_SnapshotSeries";
            this.toolStripButton_SnapshotSeries.Click += new System.EventHandler(this.toolStripButton_SnapshotSeries_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.toolStrip2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AccessibleDescription = null;
            this.toolStrip2.AccessibleName = null;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.BackgroundImage = null;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Calibration,
            this.toolStripButton_Stenosis});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // toolStripButton_Calibration
            // 
            this.toolStripButton_Calibration.AccessibleDescription = null;
            this.toolStripButton_Calibration.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Calibration, "toolStripButton_Calibration");
            this.toolStripButton_Calibration.BackgroundImage = null;
            this.toolStripButton_Calibration.Name = "toolStripButton_Calibration";
            this.toolStripButton_Calibration.Click += new System.EventHandler(this.toolStripButton_Calibration_Click);
            // 
            // toolStripButton_Stenosis
            // 
            this.toolStripButton_Stenosis.AccessibleDescription = null;
            this.toolStripButton_Stenosis.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Stenosis, "toolStripButton_Stenosis");
            this.toolStripButton_Stenosis.BackgroundImage = null;
            this.toolStripButton_Stenosis.Name = "toolStripButton_Stenosis";
            this.toolStripButton_Stenosis.Click += new System.EventHandler(this.toolStripButton_Stenosis_Click);
            // 
            // XAControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox_Snapshot);
            this.Controls.Add(this.groupBox_Shift);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "XAControl";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Shift.ResumeLayout(false);
            this.groupBox_Shift.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShiftY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShiftX)).EndInit();
            this.groupBox_Snapshot.ResumeLayout(false);
            this.groupBox_Snapshot.PerformLayout();
            this.toolStrip_Snapshot.ResumeLayout(false);
            this.toolStrip_Snapshot.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_Middle;
        private System.Windows.Forms.ToolStripButton toolStripButton_SyncFrames;
        private System.Windows.Forms.ToolStripButton toolStripButton_Threshold;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_SetAccumulationStart;
        private System.Windows.Forms.ToolStripButton toolStripButton_Sum;
        private System.Windows.Forms.ToolStripButton toolStripButton_Min;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_HQ;
        private System.Windows.Forms.ToolStripButton toolStripButton_AddMaskToAccumulation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_Negative;
        private System.Windows.Forms.ToolStripButton toolStripButton_UseFiltration;
        private System.Windows.Forms.ToolStripButton toolStripButton_AutoLUT;
        private System.Windows.Forms.GroupBox groupBox_Shift;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShiftX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShiftY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_Snapshot;
        private System.Windows.Forms.ToolStrip toolStrip_Snapshot;
        private System.Windows.Forms.ToolStripButton toolStripButton_SnapshotImage;
        private System.Windows.Forms.ToolStripButton toolStripButton_SnapshotSeries;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton_Calibration;
        private System.Windows.Forms.ToolStripButton toolStripButton_Stenosis;
    }
}
