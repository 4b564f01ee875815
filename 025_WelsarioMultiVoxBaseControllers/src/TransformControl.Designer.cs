namespace Welsario.MultiVox.BaseControllers
{
    partial class TransformControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //--- Ui
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_Restore;
        private System.Windows.Forms.ToolStripButton toolStripButton_ApplyToSeries;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomArea;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomOut;
        private System.Windows.Forms.ToolStripButton toolStripButton_RotateLeft;
        private System.Windows.Forms.ToolStripButton toolStripButton_RotateRight;
        private System.Windows.Forms.ToolStripButton toolStripButton_FitWindow;
        private System.Windows.Forms.ToolStripButton toolStripButton_FlipLeftRight;
        private System.Windows.Forms.ToolStripButton toolStripButton_FlipTopBottom;
        private System.Windows.Forms.ToolStripButton toolStripButton_ApplyToSeriesAuto;
        private System.Windows.Forms.ToolStripButton toolStripButton_RotateByMouse;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomByMouse;
        private System.Windows.Forms.ToolStripButton toolStripButton_ShiftByMouse;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ZoomArea;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ZoomIn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ZoomOut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Transform;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RotateLeft;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_RotateRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FlipLeftRight;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FlipTopBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FitWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Restore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ApplyToSeries;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ApplyToSeriesAuto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_1x1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ScaleDisplay1x1;
        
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ZoomArea = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_RotateLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_RotateRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_FlipLeftRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_FlipTopBottom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ZoomByMouse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ShiftByMouse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_RotateByMouse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_FitWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Restore = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ApplyToSeries = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ApplyToSeriesAuto = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Transform = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ZoomArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_1x1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ScaleDisplay1x1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_RotateLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_RotateRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_FlipLeftRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FlipTopBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_FitWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Restore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_ApplyToSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ApplyToSeriesAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ZoomArea,
            this.toolStripButton_ZoomIn,
            this.toolStripButton_ZoomOut,
            this.toolStripButton_RotateLeft,
            this.toolStripButton_RotateRight,
            this.toolStripButton_FlipLeftRight,
            this.toolStripButton_FlipTopBottom,
            this.toolStripButton_ZoomByMouse,
            this.toolStripButton_ShiftByMouse,
            this.toolStripButton_RotateByMouse,
            this.toolStripButton_FitWindow,
            this.toolStripButton_Restore,
            this.toolStripButton_ApplyToSeries,
            this.toolStripButton_ApplyToSeriesAuto});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButton_ZoomArea
            // 
            resources.ApplyResources(this.toolStripButton_ZoomArea, "toolStripButton_ZoomArea");
            this.toolStripButton_ZoomArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomArea.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ZoomArea;
            this.toolStripButton_ZoomArea.Name = "toolStripButton_ZoomArea";
            this.toolStripButton_ZoomArea.Click += new System.EventHandler(this.toolStripButton_ZoomArea_Click);
            // 
            // toolStripButton_ZoomIn
            // 
            resources.ApplyResources(this.toolStripButton_ZoomIn, "toolStripButton_ZoomIn");
            this.toolStripButton_ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomIn.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ZoomIn;
            this.toolStripButton_ZoomIn.Name = "toolStripButton_ZoomIn";
            this.toolStripButton_ZoomIn.Click += new System.EventHandler(this.toolStripButton_ZoomIn_Click);
            // 
            // toolStripButton_ZoomOut
            // 
            resources.ApplyResources(this.toolStripButton_ZoomOut, "toolStripButton_ZoomOut");
            this.toolStripButton_ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomOut.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ZoomOut;
            this.toolStripButton_ZoomOut.Name = "toolStripButton_ZoomOut";
            this.toolStripButton_ZoomOut.Click += new System.EventHandler(this.toolStripButton_ZoomOut_Click);
            // 
            // toolStripButton_RotateLeft
            // 
            resources.ApplyResources(this.toolStripButton_RotateLeft, "toolStripButton_RotateLeft");
            this.toolStripButton_RotateLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_RotateLeft.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_RotateL;
            this.toolStripButton_RotateLeft.Name = "toolStripButton_RotateLeft";
            this.toolStripButton_RotateLeft.Click += new System.EventHandler(this.toolStripButton_RotateLeft_Click);
            // 
            // toolStripButton_RotateRight
            // 
            resources.ApplyResources(this.toolStripButton_RotateRight, "toolStripButton_RotateRight");
            this.toolStripButton_RotateRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_RotateRight.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_RotateR;
            this.toolStripButton_RotateRight.Name = "toolStripButton_RotateRight";
            this.toolStripButton_RotateRight.Click += new System.EventHandler(this.toolStripButton_RotateRight_Click);
            // 
            // toolStripButton_FlipLeftRight
            // 
            resources.ApplyResources(this.toolStripButton_FlipLeftRight, "toolStripButton_FlipLeftRight");
            this.toolStripButton_FlipLeftRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_FlipLeftRight.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_FlipLR;
            this.toolStripButton_FlipLeftRight.Name = "toolStripButton_FlipLeftRight";
            this.toolStripButton_FlipLeftRight.Click += new System.EventHandler(this.toolStripButton_FlipLeftRight_Click);
            // 
            // toolStripButton_FlipTopBottom
            // 
            resources.ApplyResources(this.toolStripButton_FlipTopBottom, "toolStripButton_FlipTopBottom");
            this.toolStripButton_FlipTopBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_FlipTopBottom.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_FlipTB;
            this.toolStripButton_FlipTopBottom.Name = "toolStripButton_FlipTopBottom";
            this.toolStripButton_FlipTopBottom.Click += new System.EventHandler(this.toolStripButton_FlipTopBottom_Click);
            // 
            // toolStripButton_ZoomByMouse
            // 
            resources.ApplyResources(this.toolStripButton_ZoomByMouse, "toolStripButton_ZoomByMouse");
            this.toolStripButton_ZoomByMouse.CheckOnClick = true;
            this.toolStripButton_ZoomByMouse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomByMouse.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ZoomByMouse;
            this.toolStripButton_ZoomByMouse.Name = "toolStripButton_ZoomByMouse";
            this.toolStripButton_ZoomByMouse.Click += new System.EventHandler(this.toolStripButton_ZoomByMouse_Click);
            // 
            // toolStripButton_ShiftByMouse
            // 
            resources.ApplyResources(this.toolStripButton_ShiftByMouse, "toolStripButton_ShiftByMouse");
            this.toolStripButton_ShiftByMouse.CheckOnClick = true;
            this.toolStripButton_ShiftByMouse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ShiftByMouse.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ShiftByMouse;
            this.toolStripButton_ShiftByMouse.Name = "toolStripButton_ShiftByMouse";
            this.toolStripButton_ShiftByMouse.Click += new System.EventHandler(this.toolStripButton_ShiftByMouse_Click);
            // 
            // toolStripButton_RotateByMouse
            // 
            resources.ApplyResources(this.toolStripButton_RotateByMouse, "toolStripButton_RotateByMouse");
            this.toolStripButton_RotateByMouse.CheckOnClick = true;
            this.toolStripButton_RotateByMouse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_RotateByMouse.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_RotateByMouse;
            this.toolStripButton_RotateByMouse.Name = "toolStripButton_RotateByMouse";
            this.toolStripButton_RotateByMouse.Click += new System.EventHandler(this.toolStripButton_RotateByMouse_Click);
            // 
            // toolStripButton_FitWindow
            // 
            resources.ApplyResources(this.toolStripButton_FitWindow, "toolStripButton_FitWindow");
            this.toolStripButton_FitWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_FitWindow.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_FitWindow;
            this.toolStripButton_FitWindow.Name = "toolStripButton_FitWindow";
            this.toolStripButton_FitWindow.Click += new System.EventHandler(this.toolStripButton_FitWindow_Click);
            // 
            // toolStripButton_Restore
            // 
            resources.ApplyResources(this.toolStripButton_Restore, "toolStripButton_Restore");
            this.toolStripButton_Restore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Restore.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_GeometryHome;
            this.toolStripButton_Restore.Name = "toolStripButton_Restore";
            this.toolStripButton_Restore.Click += new System.EventHandler(this.toolStripButton_Restore_Click);
            // 
            // toolStripButton_ApplyToSeries
            // 
            resources.ApplyResources(this.toolStripButton_ApplyToSeries, "toolStripButton_ApplyToSeries");
            this.toolStripButton_ApplyToSeries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ApplyToSeries.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_GeometryToSeries;
            this.toolStripButton_ApplyToSeries.Name = "toolStripButton_ApplyToSeries";
            this.toolStripButton_ApplyToSeries.Click += new System.EventHandler(this.toolStripButton_ApplyToSeries_Click);
            // 
            // toolStripButton_ApplyToSeriesAuto
            // 
            resources.ApplyResources(this.toolStripButton_ApplyToSeriesAuto, "toolStripButton_ApplyToSeriesAuto");
            this.toolStripButton_ApplyToSeriesAuto.CheckOnClick = true;
            this.toolStripButton_ApplyToSeriesAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ApplyToSeriesAuto.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Auto;
            this.toolStripButton_ApplyToSeriesAuto.Name = "toolStripButton_ApplyToSeriesAuto";
            this.toolStripButton_ApplyToSeriesAuto.Click += new System.EventHandler(this.toolStripButton_ApplyToSeriesAuto_Click);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Transform});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // toolStripMenuItem_Transform
            // 
            resources.ApplyResources(this.toolStripMenuItem_Transform, "toolStripMenuItem_Transform");
            this.toolStripMenuItem_Transform.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ZoomArea,
            this.toolStripMenuItem_ZoomIn,
            this.toolStripMenuItem_ZoomOut,
            this.toolStripMenuItem_1x1,
            this.toolStripMenuItem_ScaleDisplay1x1,
            this.toolStripSeparator1,
            this.toolStripMenuItem_RotateLeft,
            this.toolStripMenuItem_RotateRight,
            this.toolStripSeparator2,
            this.toolStripMenuItem_FlipLeftRight,
            this.toolStripMenuItem_FlipTopBottom,
            this.toolStripSeparator3,
            this.toolStripMenuItem_FitWindow,
            this.toolStripSeparator4,
            this.toolStripMenuItem_Restore,
            this.toolStripSeparator5,
            this.toolStripMenuItem_ApplyToSeries,
            this.toolStripMenuItem_ApplyToSeriesAuto});
            this.toolStripMenuItem_Transform.Name = "toolStripMenuItem_Transform";
            // 
            // toolStripMenuItem_ZoomArea
            // 
            resources.ApplyResources(this.toolStripMenuItem_ZoomArea, "toolStripMenuItem_ZoomArea");
            this.toolStripMenuItem_ZoomArea.Name = "toolStripMenuItem_ZoomArea";
            this.toolStripMenuItem_ZoomArea.Click += new System.EventHandler(this.toolStripButton_ZoomArea_Click);
            // 
            // toolStripMenuItem_ZoomIn
            // 
            resources.ApplyResources(this.toolStripMenuItem_ZoomIn, "toolStripMenuItem_ZoomIn");
            this.toolStripMenuItem_ZoomIn.Name = "toolStripMenuItem_ZoomIn";
            this.toolStripMenuItem_ZoomIn.Click += new System.EventHandler(this.toolStripButton_ZoomIn_Click);
            // 
            // toolStripMenuItem_ZoomOut
            // 
            resources.ApplyResources(this.toolStripMenuItem_ZoomOut, "toolStripMenuItem_ZoomOut");
            this.toolStripMenuItem_ZoomOut.Name = "toolStripMenuItem_ZoomOut";
            this.toolStripMenuItem_ZoomOut.Click += new System.EventHandler(this.toolStripButton_ZoomOut_Click);
            // 
            // toolStripMenuItem_1x1
            // 
            resources.ApplyResources(this.toolStripMenuItem_1x1, "toolStripMenuItem_1x1");
            this.toolStripMenuItem_1x1.Name = "toolStripMenuItem_1x1";
            // 
            // toolStripMenuItem_ScaleDisplay1x1
            // 
            resources.ApplyResources(this.toolStripMenuItem_ScaleDisplay1x1, "toolStripMenuItem_ScaleDisplay1x1");
            this.toolStripMenuItem_ScaleDisplay1x1.Name = "toolStripMenuItem_ScaleDisplay1x1";
            this.toolStripMenuItem_ScaleDisplay1x1.Click += new System.EventHandler(this.toolStripMenuItem_ScaleDisplay1x1_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripMenuItem_RotateLeft
            // 
            resources.ApplyResources(this.toolStripMenuItem_RotateLeft, "toolStripMenuItem_RotateLeft");
            this.toolStripMenuItem_RotateLeft.Name = "toolStripMenuItem_RotateLeft";
            this.toolStripMenuItem_RotateLeft.Click += new System.EventHandler(this.toolStripButton_RotateLeft_Click);
            // 
            // toolStripMenuItem_RotateRight
            // 
            resources.ApplyResources(this.toolStripMenuItem_RotateRight, "toolStripMenuItem_RotateRight");
            this.toolStripMenuItem_RotateRight.Name = "toolStripMenuItem_RotateRight";
            this.toolStripMenuItem_RotateRight.Click += new System.EventHandler(this.toolStripButton_RotateRight_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripMenuItem_FlipLeftRight
            // 
            resources.ApplyResources(this.toolStripMenuItem_FlipLeftRight, "toolStripMenuItem_FlipLeftRight");
            this.toolStripMenuItem_FlipLeftRight.Name = "toolStripMenuItem_FlipLeftRight";
            this.toolStripMenuItem_FlipLeftRight.Click += new System.EventHandler(this.toolStripButton_FlipLeftRight_Click);
            // 
            // toolStripMenuItem_FlipTopBottom
            // 
            resources.ApplyResources(this.toolStripMenuItem_FlipTopBottom, "toolStripMenuItem_FlipTopBottom");
            this.toolStripMenuItem_FlipTopBottom.Name = "toolStripMenuItem_FlipTopBottom";
            this.toolStripMenuItem_FlipTopBottom.Click += new System.EventHandler(this.toolStripButton_FlipTopBottom_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripMenuItem_FitWindow
            // 
            resources.ApplyResources(this.toolStripMenuItem_FitWindow, "toolStripMenuItem_FitWindow");
            this.toolStripMenuItem_FitWindow.Name = "toolStripMenuItem_FitWindow";
            this.toolStripMenuItem_FitWindow.Click += new System.EventHandler(this.toolStripButton_FitWindow_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripMenuItem_Restore
            // 
            resources.ApplyResources(this.toolStripMenuItem_Restore, "toolStripMenuItem_Restore");
            this.toolStripMenuItem_Restore.Name = "toolStripMenuItem_Restore";
            this.toolStripMenuItem_Restore.Click += new System.EventHandler(this.toolStripButton_Restore_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripMenuItem_ApplyToSeries
            // 
            resources.ApplyResources(this.toolStripMenuItem_ApplyToSeries, "toolStripMenuItem_ApplyToSeries");
            this.toolStripMenuItem_ApplyToSeries.Name = "toolStripMenuItem_ApplyToSeries";
            this.toolStripMenuItem_ApplyToSeries.Click += new System.EventHandler(this.toolStripButton_ApplyToSeries_Click);
            // 
            // toolStripMenuItem_ApplyToSeriesAuto
            // 
            resources.ApplyResources(this.toolStripMenuItem_ApplyToSeriesAuto, "toolStripMenuItem_ApplyToSeriesAuto");
            this.toolStripMenuItem_ApplyToSeriesAuto.Name = "toolStripMenuItem_ApplyToSeriesAuto";
            this.toolStripMenuItem_ApplyToSeriesAuto.Click += new System.EventHandler(this.toolStripMenuItem_ApplyToSeriesAuto_Click);
            // 
            // TransformControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Name = "TransformControl";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
