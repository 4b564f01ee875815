namespace Welsario.MultiVox.BaseControllers
{
    partial class LayoutControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_1x1;
        private System.Windows.Forms.ToolStripButton toolStripButton_2x1;
        private System.Windows.Forms.ToolStripButton toolStripButton_1x2;
        private System.Windows.Forms.ToolStripButton toolStripButton_2x2;
        private System.Windows.Forms.ToolStripButton toolStripButton_3x2;
        private System.Windows.Forms.ToolStripButton toolStripButton_2x3;
        private System.Windows.Forms.ToolStripButton toolStripButton_3x3;
        private System.Windows.Forms.ToolStripButton toolStripButton_4x4;
        private System.Windows.Forms.ToolStripButton toolStripButton_Custom;
        private System.Windows.Forms.ToolStripButton toolStripButton_Split;
        private System.Windows.Forms.ToolStripButton toolStripButton_Unite;
        private System.Windows.Forms.ComboBox comboBox;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_1x1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_2x1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_1x2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_2x2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_3x2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_2x3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_3x3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_4x4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Custom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Split;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Unite;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Layout;
        private Welsario.Windows.Forms.LineDialog lineDialog;
        private System.Windows.Forms.ToolStripButton toolStripButton_Add;
        private System.Windows.Forms.ToolStripButton toolStripButton_Remove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SelectAllWindows;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip_View;
        private System.Windows.Forms.ToolStripButton addToFilmButton;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FullScreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_1x1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_2x1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_1x2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_2x2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_3x2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_2x3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_3x3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_4x4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Custom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Split = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Unite = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Add = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Remove = new System.Windows.Forms.ToolStripButton();
            this.addToFilmButton = new System.Windows.Forms.ToolStripButton();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Layout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_1x1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2x1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_1x2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2x2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_3x2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_4x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Custom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Split = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Unite = new System.Windows.Forms.ToolStripMenuItem();
            this.lineDialog = new Welsario.Windows.Forms.LineDialog(this.components);
            this.contextMenuStrip_View = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_SelectAllWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_FullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.contextMenuStrip_View.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_1x1,
            this.toolStripButton_2x1,
            this.toolStripButton_1x2,
            this.toolStripButton_2x2,
            this.toolStripButton_3x2,
            this.toolStripButton_2x3,
            this.toolStripButton_3x3,
            this.toolStripButton_4x4,
            this.toolStripButton_Custom,
            this.toolStripButton_Split,
            this.toolStripButton_Unite,
            this.toolStripButton_Add,
            this.toolStripButton_Remove,
            this.addToFilmButton});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButton_1x1
            // 
            this.toolStripButton_1x1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_1x1.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_1x1;
            resources.ApplyResources(this.toolStripButton_1x1, "toolStripButton_1x1");
            this.toolStripButton_1x1.Name = "toolStripButton_1x1";
            this.toolStripButton_1x1.Click += new System.EventHandler(this.toolStripButton_1x1_Click);
            // 
            // toolStripButton_2x1
            // 
            this.toolStripButton_2x1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_2x1.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_2x1;
            resources.ApplyResources(this.toolStripButton_2x1, "toolStripButton_2x1");
            this.toolStripButton_2x1.Name = "toolStripButton_2x1";
            this.toolStripButton_2x1.Click += new System.EventHandler(this.toolStripButton_2x1_Click);
            // 
            // toolStripButton_1x2
            // 
            this.toolStripButton_1x2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_1x2.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_1x2;
            resources.ApplyResources(this.toolStripButton_1x2, "toolStripButton_1x2");
            this.toolStripButton_1x2.Name = "toolStripButton_1x2";
            this.toolStripButton_1x2.Click += new System.EventHandler(this.toolStripButton_1x2_Click);
            // 
            // toolStripButton_2x2
            // 
            this.toolStripButton_2x2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_2x2.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_2x2;
            resources.ApplyResources(this.toolStripButton_2x2, "toolStripButton_2x2");
            this.toolStripButton_2x2.Name = "toolStripButton_2x2";
            this.toolStripButton_2x2.Click += new System.EventHandler(this.toolStripButton_2x2_Click);
            // 
            // toolStripButton_3x2
            // 
            this.toolStripButton_3x2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_3x2.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_3x2;
            resources.ApplyResources(this.toolStripButton_3x2, "toolStripButton_3x2");
            this.toolStripButton_3x2.Name = "toolStripButton_3x2";
            this.toolStripButton_3x2.Click += new System.EventHandler(this.toolStripButton_3x2_Click);
            // 
            // toolStripButton_2x3
            // 
            this.toolStripButton_2x3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_2x3.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_2x3;
            resources.ApplyResources(this.toolStripButton_2x3, "toolStripButton_2x3");
            this.toolStripButton_2x3.Name = "toolStripButton_2x3";
            this.toolStripButton_2x3.Click += new System.EventHandler(this.toolStripButton_2x3_Click);
            // 
            // toolStripButton_3x3
            // 
            this.toolStripButton_3x3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_3x3.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_3x3;
            resources.ApplyResources(this.toolStripButton_3x3, "toolStripButton_3x3");
            this.toolStripButton_3x3.Name = "toolStripButton_3x3";
            this.toolStripButton_3x3.Click += new System.EventHandler(this.toolStripButton_3x3_Click);
            // 
            // toolStripButton_4x4
            // 
            this.toolStripButton_4x4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_4x4.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Layout_4x4;
            resources.ApplyResources(this.toolStripButton_4x4, "toolStripButton_4x4");
            this.toolStripButton_4x4.Name = "toolStripButton_4x4";
            this.toolStripButton_4x4.Click += new System.EventHandler(this.toolStripButton_4x4_Click);
            // 
            // toolStripButton_Custom
            // 
            this.toolStripButton_Custom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Custom.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_CustomLayout;
            resources.ApplyResources(this.toolStripButton_Custom, "toolStripButton_Custom");
            this.toolStripButton_Custom.Name = "toolStripButton_Custom";
            this.toolStripButton_Custom.Click += new System.EventHandler(this.toolStripButton_Custom_Click);
            // 
            // toolStripButton_Split
            // 
            this.toolStripButton_Split.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Split.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_SplitLayout;
            resources.ApplyResources(this.toolStripButton_Split, "toolStripButton_Split");
            this.toolStripButton_Split.Name = "toolStripButton_Split";
            this.toolStripButton_Split.Click += new System.EventHandler(this.toolStripButton_Split_Click);
            // 
            // toolStripButton_Unite
            // 
            this.toolStripButton_Unite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Unite.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_UniteLayout;
            resources.ApplyResources(this.toolStripButton_Unite, "toolStripButton_Unite");
            this.toolStripButton_Unite.Name = "toolStripButton_Unite";
            this.toolStripButton_Unite.Click += new System.EventHandler(this.toolStripButton_Unite_Click);
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Add.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_AddLayout;
            resources.ApplyResources(this.toolStripButton_Add, "toolStripButton_Add");
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Click += new System.EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Remove
            // 
            this.toolStripButton_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Remove.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_RemoveLayout;
            resources.ApplyResources(this.toolStripButton_Remove, "toolStripButton_Remove");
            this.toolStripButton_Remove.Name = "toolStripButton_Remove";
            this.toolStripButton_Remove.Click += new System.EventHandler(this.toolStripButton_Remove_Click);
            // 
            // addToFilmButton
            // 
            this.addToFilmButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addToFilmButton.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_Film;
            resources.ApplyResources(this.addToFilmButton, "addToFilmButton");
            this.addToFilmButton.Name = "addToFilmButton";
            // 
            // comboBox
            // 
            resources.ApplyResources(this.comboBox, "comboBox");
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Name = "comboBox";
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Layout});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItem_Layout
            // 
            this.toolStripMenuItem_Layout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_1x1,
            this.toolStripMenuItem_2x1,
            this.toolStripMenuItem_1x2,
            this.toolStripMenuItem_2x2,
            this.toolStripMenuItem_3x2,
            this.toolStripMenuItem_2x3,
            this.toolStripMenuItem_3x3,
            this.toolStripMenuItem_4x4,
            this.toolStripMenuItem_Custom,
            this.toolStripSeparator1,
            this.toolStripMenuItem_Split,
            this.toolStripMenuItem_Unite});
            this.toolStripMenuItem_Layout.Name = "toolStripMenuItem_Layout";
            resources.ApplyResources(this.toolStripMenuItem_Layout, "toolStripMenuItem_Layout");
            // 
            // toolStripMenuItem_1x1
            // 
            this.toolStripMenuItem_1x1.Name = "toolStripMenuItem_1x1";
            resources.ApplyResources(this.toolStripMenuItem_1x1, "toolStripMenuItem_1x1");
            this.toolStripMenuItem_1x1.Click += new System.EventHandler(this.toolStripButton_1x1_Click);
            // 
            // toolStripMenuItem_2x1
            // 
            this.toolStripMenuItem_2x1.Name = "toolStripMenuItem_2x1";
            resources.ApplyResources(this.toolStripMenuItem_2x1, "toolStripMenuItem_2x1");
            this.toolStripMenuItem_2x1.Click += new System.EventHandler(this.toolStripButton_2x1_Click);
            // 
            // toolStripMenuItem_1x2
            // 
            this.toolStripMenuItem_1x2.Name = "toolStripMenuItem_1x2";
            resources.ApplyResources(this.toolStripMenuItem_1x2, "toolStripMenuItem_1x2");
            this.toolStripMenuItem_1x2.Click += new System.EventHandler(this.toolStripButton_1x2_Click);
            // 
            // toolStripMenuItem_2x2
            // 
            this.toolStripMenuItem_2x2.Name = "toolStripMenuItem_2x2";
            resources.ApplyResources(this.toolStripMenuItem_2x2, "toolStripMenuItem_2x2");
            this.toolStripMenuItem_2x2.Click += new System.EventHandler(this.toolStripButton_2x2_Click);
            // 
            // toolStripMenuItem_3x2
            // 
            this.toolStripMenuItem_3x2.Name = "toolStripMenuItem_3x2";
            resources.ApplyResources(this.toolStripMenuItem_3x2, "toolStripMenuItem_3x2");
            this.toolStripMenuItem_3x2.Click += new System.EventHandler(this.toolStripButton_3x2_Click);
            // 
            // toolStripMenuItem_2x3
            // 
            this.toolStripMenuItem_2x3.Name = "toolStripMenuItem_2x3";
            resources.ApplyResources(this.toolStripMenuItem_2x3, "toolStripMenuItem_2x3");
            this.toolStripMenuItem_2x3.Click += new System.EventHandler(this.toolStripButton_2x3_Click);
            // 
            // toolStripMenuItem_3x3
            // 
            this.toolStripMenuItem_3x3.Name = "toolStripMenuItem_3x3";
            resources.ApplyResources(this.toolStripMenuItem_3x3, "toolStripMenuItem_3x3");
            this.toolStripMenuItem_3x3.Click += new System.EventHandler(this.toolStripButton_3x3_Click);
            // 
            // toolStripMenuItem_4x4
            // 
            this.toolStripMenuItem_4x4.Name = "toolStripMenuItem_4x4";
            resources.ApplyResources(this.toolStripMenuItem_4x4, "toolStripMenuItem_4x4");
            this.toolStripMenuItem_4x4.Click += new System.EventHandler(this.toolStripButton_4x4_Click);
            // 
            // toolStripMenuItem_Custom
            // 
            this.toolStripMenuItem_Custom.Name = "toolStripMenuItem_Custom";
            resources.ApplyResources(this.toolStripMenuItem_Custom, "toolStripMenuItem_Custom");
            this.toolStripMenuItem_Custom.Click += new System.EventHandler(this.toolStripButton_Custom_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItem_Split
            // 
            this.toolStripMenuItem_Split.Name = "toolStripMenuItem_Split";
            resources.ApplyResources(this.toolStripMenuItem_Split, "toolStripMenuItem_Split");
            this.toolStripMenuItem_Split.Click += new System.EventHandler(this.toolStripButton_Split_Click);
            // 
            // toolStripMenuItem_Unite
            // 
            this.toolStripMenuItem_Unite.Name = "toolStripMenuItem_Unite";
            resources.ApplyResources(this.toolStripMenuItem_Unite, "toolStripMenuItem_Unite");
            this.toolStripMenuItem_Unite.Click += new System.EventHandler(this.toolStripButton_Unite_Click);
            // 
            // lineDialog
            // 
            resources.ApplyResources(this.lineDialog, "lineDialog");
            this.lineDialog.ErrorText = null;
            this.lineDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.lineDialog.Value = null;
            this.lineDialog.ValueType = typeof(string);
            // 
            // contextMenuStrip_View
            // 
            this.contextMenuStrip_View.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SelectAllWindows,
            this.toolStripSeparator2,
            this.toolStripMenuItem_FullScreen,
            this.toolStripSeparator3});
            this.contextMenuStrip_View.Name = "contextMenuStrip_View";
            resources.ApplyResources(this.contextMenuStrip_View, "contextMenuStrip_View");
            // 
            // toolStripMenuItem_SelectAllWindows
            // 
            this.toolStripMenuItem_SelectAllWindows.Name = "toolStripMenuItem_SelectAllWindows";
            resources.ApplyResources(this.toolStripMenuItem_SelectAllWindows, "toolStripMenuItem_SelectAllWindows");
            this.toolStripMenuItem_SelectAllWindows.Click += new System.EventHandler(this.toolStripMenuItem_SelectAllWindows_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItem_FullScreen
            // 
            this.toolStripMenuItem_FullScreen.Name = "toolStripMenuItem_FullScreen";
            resources.ApplyResources(this.toolStripMenuItem_FullScreen, "toolStripMenuItem_FullScreen");
            this.toolStripMenuItem_FullScreen.Click += new System.EventHandler(this.toolStripMenuItem_FullScreen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // LayoutControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.toolStrip);
            this.Name = "LayoutControl";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.contextMenuStrip_View.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
