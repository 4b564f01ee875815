namespace Welsario.MultiVox.BaseControllers
{
    partial class AutoDisplayControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoDisplayControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ScrollByAll = new System.Windows.Forms.ToolStripButton();
            this.ScrollByRows = new System.Windows.Forms.ToolStripButton();
            this.ScrollByTabPage = new System.Windows.Forms.ToolStripButton();
            this.ScrollBySheets = new System.Windows.Forms.ToolStripButton();
            this.byOtherScroll = new System.Windows.Forms.ToolStripDropDownButton();
            this.groupsFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showAutoDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.afterLoadingItem = new System.Windows.Forms.ToolStripMenuItem();
            this.examTabRefreshItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleDescription = null;
            this.toolStrip1.AccessibleName = null;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackgroundImage = null;
            this.toolStrip1.Font = null;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ScrollByAll,
            this.ScrollByRows,
            this.ScrollByTabPage,
            this.ScrollBySheets,
            this.byOtherScroll});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // ScrollByAll
            // 
            this.ScrollByAll.AccessibleDescription = null;
            this.ScrollByAll.AccessibleName = null;
            resources.ApplyResources(this.ScrollByAll, "ScrollByAll");
            this.ScrollByAll.BackgroundImage = null;
            this.ScrollByAll.CheckOnClick = true;
            this.ScrollByAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ScrollByAll.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_AutoDisplay_Simple;
            this.ScrollByAll.Name = "ScrollByAll";
            this.ScrollByAll.CheckedChanged += new System.EventHandler(this.scrollTypeUpdate);
            // 
            // ScrollByRows
            // 
            this.ScrollByRows.AccessibleDescription = null;
            this.ScrollByRows.AccessibleName = null;
            resources.ApplyResources(this.ScrollByRows, "ScrollByRows");
            this.ScrollByRows.BackgroundImage = null;
            this.ScrollByRows.CheckOnClick = true;
            this.ScrollByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ScrollByRows.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_AutoDiplay_Rows;
            this.ScrollByRows.Name = "ScrollByRows";
            this.ScrollByRows.CheckedChanged += new System.EventHandler(this.scrollTypeUpdate);
            // 
            // ScrollByTabPage
            // 
            this.ScrollByTabPage.AccessibleDescription = null;
            this.ScrollByTabPage.AccessibleName = null;
            resources.ApplyResources(this.ScrollByTabPage, "ScrollByTabPage");
            this.ScrollByTabPage.BackgroundImage = null;
            this.ScrollByTabPage.CheckOnClick = true;
            this.ScrollByTabPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ScrollByTabPage.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.breakpoint_selection;
            this.ScrollByTabPage.Name = "ScrollByTabPage";
            this.ScrollByTabPage.CheckedChanged += new System.EventHandler(this.scrollTypeUpdate);
            // 
            // ScrollBySheets
            // 
            this.ScrollBySheets.AccessibleDescription = null;
            this.ScrollBySheets.AccessibleName = null;
            resources.ApplyResources(this.ScrollBySheets, "ScrollBySheets");
            this.ScrollBySheets.BackgroundImage = null;
            this.ScrollBySheets.CheckOnClick = true;
            this.ScrollBySheets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ScrollBySheets.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_AutoDisplay_Monitors;
            this.ScrollBySheets.Name = "ScrollBySheets";
            this.ScrollBySheets.CheckedChanged += new System.EventHandler(this.scrollTypeUpdate);
            // 
            // byOtherScroll
            // 
            this.byOtherScroll.AccessibleDescription = null;
            this.byOtherScroll.AccessibleName = null;
            resources.ApplyResources(this.byOtherScroll, "byOtherScroll");
            this.byOtherScroll.BackgroundImage = null;
            this.byOtherScroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.byOtherScroll.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_AutoDisplay_Options;
            this.byOtherScroll.Name = "byOtherScroll";
            // 
            // groupsFlow
            // 
            this.groupsFlow.AccessibleDescription = null;
            this.groupsFlow.AccessibleName = null;
            resources.ApplyResources(this.groupsFlow, "groupsFlow");
            this.groupsFlow.BackgroundImage = null;
            this.groupsFlow.CausesValidation = false;
            this.groupsFlow.Font = null;
            this.groupsFlow.Name = "groupsFlow";
            // 
            // contextMenu
            // 
            this.contextMenu.AccessibleDescription = null;
            this.contextMenu.AccessibleName = null;
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.BackgroundImage = null;
            this.contextMenu.Font = null;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAutoDisplay,
            this.afterLoadingItem,
            this.examTabRefreshItems});
            this.contextMenu.Name = "contextMenu";
            // 
            // showAutoDisplay
            // 
            this.showAutoDisplay.AccessibleDescription = null;
            this.showAutoDisplay.AccessibleName = null;
            resources.ApplyResources(this.showAutoDisplay, "showAutoDisplay");
            this.showAutoDisplay.BackgroundImage = null;
            this.showAutoDisplay.CheckOnClick = true;
            this.showAutoDisplay.Name = "showAutoDisplay";
            this.showAutoDisplay.ShortcutKeyDisplayString = null;
            this.showAutoDisplay.CheckedChanged += new System.EventHandler(this.showAutoDisplay_CheckedChanged);
            // 
            // afterLoadingItem
            // 
            this.afterLoadingItem.AccessibleDescription = null;
            this.afterLoadingItem.AccessibleName = null;
            resources.ApplyResources(this.afterLoadingItem, "afterLoadingItem");
            this.afterLoadingItem.BackgroundImage = null;
            this.afterLoadingItem.CheckOnClick = true;
            this.afterLoadingItem.Name = "afterLoadingItem";
            this.afterLoadingItem.ShortcutKeyDisplayString = null;
            this.afterLoadingItem.CheckedChanged += new System.EventHandler(this.afterLoadingItem_CheckedChanged);
            // 
            // examTabRefreshItems
            // 
            this.examTabRefreshItems.AccessibleDescription = null;
            this.examTabRefreshItems.AccessibleName = null;
            resources.ApplyResources(this.examTabRefreshItems, "examTabRefreshItems");
            this.examTabRefreshItems.BackgroundImage = null;
            this.examTabRefreshItems.CheckOnClick = true;
            this.examTabRefreshItems.Name = "examTabRefreshItems";
            this.examTabRefreshItems.ShortcutKeyDisplayString = null;
            // 
            // AutoDisplayControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupsFlow);
            this.Controls.Add(this.toolStrip1);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(180, 40);
            this.Name = "AutoDisplayControl";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ScrollByRows;
        private System.Windows.Forms.ToolStripButton ScrollByAll;
        private System.Windows.Forms.ToolStripButton ScrollBySheets;
        private System.Windows.Forms.FlowLayoutPanel groupsFlow;
        public System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem showAutoDisplay;
        private System.Windows.Forms.ToolStripMenuItem afterLoadingItem;
        private System.Windows.Forms.ToolStripDropDownButton byOtherScroll;
        private System.Windows.Forms.ToolStripButton ScrollByTabPage;
        private System.Windows.Forms.ToolStripMenuItem examTabRefreshItems;
    }
}
