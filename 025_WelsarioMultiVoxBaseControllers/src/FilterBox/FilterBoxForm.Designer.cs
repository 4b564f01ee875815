namespace Welsario.MultiVox.BaseControllers.FilterBox
{
	partial class FilterBoxForm
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterBoxForm));
			this.button_Process = new System.Windows.Forms.Button();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.panel_FiltersPanel = new System.Windows.Forms.Panel();
			this.panel_Presets = new System.Windows.Forms.Panel();
			this.groupBox_Presets = new System.Windows.Forms.GroupBox();
			this.button_DeletePreset = new System.Windows.Forms.Button();
			this.button_SaveCurrent = new System.Windows.Forms.Button();
			this.button_AddPreset = new System.Windows.Forms.Button();
			this.comboBox_Presets = new System.Windows.Forms.ComboBox();
			this.panel_FilterParams = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_Method = new System.Windows.Forms.ComboBox();
			this.label_FilterState = new System.Windows.Forms.Label();
			this.panel_ShowPanel = new System.Windows.Forms.Panel();
			this.panel_SliceController = new System.Windows.Forms.Panel();
			this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel_FiltersPanel.SuspendLayout();
			this.panel_Presets.SuspendLayout();
			this.groupBox_Presets.SuspendLayout();
			this.panel_ShowPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Process
			// 
			resources.ApplyResources(this.button_Process, "button_Process");
			this.button_Process.Name = "button_Process";
			this.button_Process.UseVisualStyleBackColor = true;
			this.button_Process.Click += new System.EventHandler(this.button_Process_Click);
			// 
			// panel_FiltersPanel
			// 
			this.panel_FiltersPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_FiltersPanel.Controls.Add(this.panel_Presets);
			this.panel_FiltersPanel.Controls.Add(this.panel_FilterParams);
			this.panel_FiltersPanel.Controls.Add(this.label1);
			this.panel_FiltersPanel.Controls.Add(this.comboBox_Method);
			resources.ApplyResources(this.panel_FiltersPanel, "panel_FiltersPanel");
			this.panel_FiltersPanel.Name = "panel_FiltersPanel";
			// 
			// panel_Presets
			// 
			resources.ApplyResources(this.panel_Presets, "panel_Presets");
			this.panel_Presets.Controls.Add(this.groupBox_Presets);
			this.panel_Presets.Name = "panel_Presets";
			// 
			// groupBox_Presets
			// 
			this.groupBox_Presets.Controls.Add(this.button_DeletePreset);
			this.groupBox_Presets.Controls.Add(this.button_SaveCurrent);
			this.groupBox_Presets.Controls.Add(this.button_AddPreset);
			this.groupBox_Presets.Controls.Add(this.comboBox_Presets);
			resources.ApplyResources(this.groupBox_Presets, "groupBox_Presets");
			this.groupBox_Presets.Name = "groupBox_Presets";
			this.groupBox_Presets.TabStop = false;
			// 
			// button_DeletePreset
			// 
			resources.ApplyResources(this.button_DeletePreset, "button_DeletePreset");
			this.button_DeletePreset.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.delete;
			this.button_DeletePreset.Name = "button_DeletePreset";
			this.mainToolTip.SetToolTip(this.button_DeletePreset, resources.GetString("button_DeletePreset.ToolTip"));
			this.button_DeletePreset.UseVisualStyleBackColor = true;
			this.button_DeletePreset.Click += new System.EventHandler(this.button_DeletePreset_Click);
			// 
			// button_SaveCurrent
			// 
			this.button_SaveCurrent.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.save;
			resources.ApplyResources(this.button_SaveCurrent, "button_SaveCurrent");
			this.button_SaveCurrent.Name = "button_SaveCurrent";
			this.mainToolTip.SetToolTip(this.button_SaveCurrent, resources.GetString("button_SaveCurrent.ToolTip"));
			this.button_SaveCurrent.UseVisualStyleBackColor = true;
			this.button_SaveCurrent.Click += new System.EventHandler(this.button_SaveCurrent_Click);
			// 
			// button_AddPreset
			// 
			this.button_AddPreset.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.add;
			resources.ApplyResources(this.button_AddPreset, "button_AddPreset");
			this.button_AddPreset.Name = "button_AddPreset";
			this.mainToolTip.SetToolTip(this.button_AddPreset, resources.GetString("button_AddPreset.ToolTip"));
			this.button_AddPreset.UseVisualStyleBackColor = true;
			this.button_AddPreset.Click += new System.EventHandler(this.button_AddPreset_Click);
			// 
			// comboBox_Presets
			// 
			resources.ApplyResources(this.comboBox_Presets, "comboBox_Presets");
			this.comboBox_Presets.DisplayMember = "Name";
			this.comboBox_Presets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Presets.FormattingEnabled = true;
			this.comboBox_Presets.Name = "comboBox_Presets";
			this.comboBox_Presets.SelectedValueChanged += new System.EventHandler(this.comboBox_Presets_SelectedValueChanged);
			// 
			// panel_FilterParams
			// 
			resources.ApplyResources(this.panel_FilterParams, "panel_FilterParams");
			this.panel_FilterParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_FilterParams.Name = "panel_FilterParams";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// comboBox_Method
			// 
			resources.ApplyResources(this.comboBox_Method, "comboBox_Method");
			this.comboBox_Method.DisplayMember = "Name";
			this.comboBox_Method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Method.FormattingEnabled = true;
			this.comboBox_Method.Name = "comboBox_Method";
			this.comboBox_Method.SelectedValueChanged += new System.EventHandler(this.comboBox_Method_SelectedValueChanged);
			// 
			// label_FilterState
			// 
			resources.ApplyResources(this.label_FilterState, "label_FilterState");
			this.label_FilterState.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label_FilterState.Name = "label_FilterState";
			// 
			// panel_ShowPanel
			// 
			resources.ApplyResources(this.panel_ShowPanel, "panel_ShowPanel");
			this.panel_ShowPanel.Controls.Add(this.label_FilterState);
			this.panel_ShowPanel.Name = "panel_ShowPanel";
			// 
			// panel_SliceController
			// 
			resources.ApplyResources(this.panel_SliceController, "panel_SliceController");
			this.panel_SliceController.Name = "panel_SliceController";
			// 
			// FilterBoxForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel_ShowPanel);
			this.Controls.Add(this.panel_SliceController);
			this.Controls.Add(this.panel_FiltersPanel);
			this.Controls.Add(this.button_Process);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FilterBoxForm";
			this.ShowInTaskbar = false;
			this.panel_FiltersPanel.ResumeLayout(false);
			this.panel_FiltersPanel.PerformLayout();
			this.panel_Presets.ResumeLayout(false);
			this.groupBox_Presets.ResumeLayout(false);
			this.panel_ShowPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button button_Process;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.Panel panel_FiltersPanel;
		private System.Windows.Forms.Panel panel_ShowPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_Method;
		private System.Windows.Forms.Panel panel_FilterParams;
		private System.Windows.Forms.Panel panel_SliceController;
		private System.Windows.Forms.Label label_FilterState;
		private System.Windows.Forms.Panel panel_Presets;
		private System.Windows.Forms.GroupBox groupBox_Presets;
		private System.Windows.Forms.ComboBox comboBox_Presets;
		private System.Windows.Forms.Button button_AddPreset;
		private System.Windows.Forms.ToolTip mainToolTip;
		private System.Windows.Forms.Button button_SaveCurrent;
		private System.Windows.Forms.Button button_DeletePreset;
	}
}
