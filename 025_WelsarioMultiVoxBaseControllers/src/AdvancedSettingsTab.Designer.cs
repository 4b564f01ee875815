namespace Welsario.MultiVox.BaseControllers
{
    partial class AdvancedSettingsTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSettingsTab));
            this.groupBox_UI = new System.Windows.Forms.GroupBox();
            this.groupBox_FSGroup = new System.Windows.Forms.GroupBox();
            this.checkBox_BottomCustomPanel = new System.Windows.Forms.CheckBox();
            this.checkBox_TopCustomPanelFS = new System.Windows.Forms.CheckBox();
            this.radioButton_F11Key = new System.Windows.Forms.RadioButton();
            this.radioButton_MouseHoverType = new System.Windows.Forms.RadioButton();
            this.checkBox_FullScreenModePanel = new System.Windows.Forms.CheckBox();
            this.checkBox_HideControls = new System.Windows.Forms.CheckBox();
            this.groupBox_ImageLoading = new System.Windows.Forms.GroupBox();
            this.checkBox_ForceImageNumberSorting = new System.Windows.Forms.CheckBox();
            this.groupBox_UI.SuspendLayout();
            this.groupBox_FSGroup.SuspendLayout();
            this.groupBox_ImageLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_UI
            // 
            this.groupBox_UI.AccessibleDescription = null;
            this.groupBox_UI.AccessibleName = null;
            resources.ApplyResources(this.groupBox_UI, "groupBox_UI");
            this.groupBox_UI.BackgroundImage = null;
            this.groupBox_UI.Controls.Add(this.groupBox_FSGroup);
            this.groupBox_UI.Controls.Add(this.checkBox_FullScreenModePanel);
            this.groupBox_UI.Controls.Add(this.checkBox_HideControls);
            this.groupBox_UI.Font = null;
            this.groupBox_UI.Name = "groupBox_UI";
            this.groupBox_UI.TabStop = false;
            // 
            // groupBox_FSGroup
            // 
            this.groupBox_FSGroup.AccessibleDescription = null;
            this.groupBox_FSGroup.AccessibleName = null;
            resources.ApplyResources(this.groupBox_FSGroup, "groupBox_FSGroup");
            this.groupBox_FSGroup.BackgroundImage = null;
            this.groupBox_FSGroup.Controls.Add(this.checkBox_BottomCustomPanel);
            this.groupBox_FSGroup.Controls.Add(this.checkBox_TopCustomPanelFS);
            this.groupBox_FSGroup.Controls.Add(this.radioButton_F11Key);
            this.groupBox_FSGroup.Controls.Add(this.radioButton_MouseHoverType);
            this.groupBox_FSGroup.Font = null;
            this.groupBox_FSGroup.Name = "groupBox_FSGroup";
            this.groupBox_FSGroup.TabStop = false;
            // 
            // checkBox_BottomCustomPanel
            // 
            this.checkBox_BottomCustomPanel.AccessibleDescription = null;
            this.checkBox_BottomCustomPanel.AccessibleName = null;
            resources.ApplyResources(this.checkBox_BottomCustomPanel, "checkBox_BottomCustomPanel");
            this.checkBox_BottomCustomPanel.BackgroundImage = null;
            this.checkBox_BottomCustomPanel.Font = null;
            this.checkBox_BottomCustomPanel.Name = "checkBox_BottomCustomPanel";
            this.checkBox_BottomCustomPanel.UseVisualStyleBackColor = true;
            // 
            // checkBox_TopCustomPanelFS
            // 
            this.checkBox_TopCustomPanelFS.AccessibleDescription = null;
            this.checkBox_TopCustomPanelFS.AccessibleName = null;
            resources.ApplyResources(this.checkBox_TopCustomPanelFS, "checkBox_TopCustomPanelFS");
            this.checkBox_TopCustomPanelFS.BackgroundImage = null;
            this.checkBox_TopCustomPanelFS.Font = null;
            this.checkBox_TopCustomPanelFS.Name = "checkBox_TopCustomPanelFS";
            this.checkBox_TopCustomPanelFS.UseVisualStyleBackColor = true;
            // 
            // radioButton_F11Key
            // 
            this.radioButton_F11Key.AccessibleDescription = null;
            this.radioButton_F11Key.AccessibleName = null;
            resources.ApplyResources(this.radioButton_F11Key, "radioButton_F11Key");
            this.radioButton_F11Key.BackgroundImage = null;
            this.radioButton_F11Key.Font = null;
            this.radioButton_F11Key.Name = "radioButton_F11Key";
            this.radioButton_F11Key.TabStop = true;
            this.radioButton_F11Key.UseVisualStyleBackColor = true;
            // 
            // radioButton_MouseHoverType
            // 
            this.radioButton_MouseHoverType.AccessibleDescription = null;
            this.radioButton_MouseHoverType.AccessibleName = null;
            resources.ApplyResources(this.radioButton_MouseHoverType, "radioButton_MouseHoverType");
            this.radioButton_MouseHoverType.BackgroundImage = null;
            this.radioButton_MouseHoverType.Font = null;
            this.radioButton_MouseHoverType.Name = "radioButton_MouseHoverType";
            this.radioButton_MouseHoverType.TabStop = true;
            this.radioButton_MouseHoverType.UseVisualStyleBackColor = true;
            // 
            // checkBox_FullScreenModePanel
            // 
            this.checkBox_FullScreenModePanel.AccessibleDescription = null;
            this.checkBox_FullScreenModePanel.AccessibleName = null;
            resources.ApplyResources(this.checkBox_FullScreenModePanel, "checkBox_FullScreenModePanel");
            this.checkBox_FullScreenModePanel.BackgroundImage = null;
            this.checkBox_FullScreenModePanel.Font = null;
            this.checkBox_FullScreenModePanel.Name = "checkBox_FullScreenModePanel";
            this.checkBox_FullScreenModePanel.UseVisualStyleBackColor = true;
            this.checkBox_FullScreenModePanel.CheckedChanged += new System.EventHandler(this.checkBox_FullScreenModePanel_CheckedChanged);
            // 
            // checkBox_HideControls
            // 
            this.checkBox_HideControls.AccessibleDescription = null;
            this.checkBox_HideControls.AccessibleName = null;
            resources.ApplyResources(this.checkBox_HideControls, "checkBox_HideControls");
            this.checkBox_HideControls.BackgroundImage = null;
            this.checkBox_HideControls.Font = null;
            this.checkBox_HideControls.Name = "checkBox_HideControls";
            this.checkBox_HideControls.UseVisualStyleBackColor = true;
            // 
            // groupBox_ImageLoading
            // 
            this.groupBox_ImageLoading.AccessibleDescription = null;
            this.groupBox_ImageLoading.AccessibleName = null;
            resources.ApplyResources(this.groupBox_ImageLoading, "groupBox_ImageLoading");
            this.groupBox_ImageLoading.BackgroundImage = null;
            this.groupBox_ImageLoading.Controls.Add(this.checkBox_ForceImageNumberSorting);
            this.groupBox_ImageLoading.Font = null;
            this.groupBox_ImageLoading.Name = "groupBox_ImageLoading";
            this.groupBox_ImageLoading.TabStop = false;
            // 
            // checkBox_ForceImageNumberSorting
            // 
            this.checkBox_ForceImageNumberSorting.AccessibleDescription = null;
            this.checkBox_ForceImageNumberSorting.AccessibleName = null;
            resources.ApplyResources(this.checkBox_ForceImageNumberSorting, "checkBox_ForceImageNumberSorting");
            this.checkBox_ForceImageNumberSorting.BackgroundImage = null;
            this.checkBox_ForceImageNumberSorting.Font = null;
            this.checkBox_ForceImageNumberSorting.Name = "checkBox_ForceImageNumberSorting";
            this.checkBox_ForceImageNumberSorting.UseVisualStyleBackColor = true;
            // 
            // AdvancedSettingsTab
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox_ImageLoading);
            this.Controls.Add(this.groupBox_UI);
            this.Font = null;
            this.Name = "AdvancedSettingsTab";
            this.groupBox_UI.ResumeLayout(false);
            this.groupBox_FSGroup.ResumeLayout(false);
            this.groupBox_FSGroup.PerformLayout();
            this.groupBox_ImageLoading.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_UI;
        private System.Windows.Forms.CheckBox checkBox_HideControls;
        private System.Windows.Forms.CheckBox checkBox_FullScreenModePanel;
        private System.Windows.Forms.GroupBox groupBox_ImageLoading;
        private System.Windows.Forms.CheckBox checkBox_ForceImageNumberSorting;
        private System.Windows.Forms.GroupBox groupBox_FSGroup;
        private System.Windows.Forms.RadioButton radioButton_F11Key;
        private System.Windows.Forms.RadioButton radioButton_MouseHoverType;
        private System.Windows.Forms.CheckBox checkBox_BottomCustomPanel;
        private System.Windows.Forms.CheckBox checkBox_TopCustomPanelFS;
    }
}
