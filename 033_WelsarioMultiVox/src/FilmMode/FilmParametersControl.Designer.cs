namespace Welsario.MultiVox.FilmMode
{
    partial class FilmParametersControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The checkbox is checked when the film is landscape.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_IsLandscape;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_SaveFilm;
        private System.Windows.Forms.ToolStripButton loadFilmButton;
        private System.Windows.Forms.ToolStripButton button_PrintFilm;
        private System.Windows.Forms.Label gapLabel;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gap;
        private System.Windows.Forms.ToolStripButton printOnPrinterBtn;
        private System.Windows.Forms.ToolStripButton saveAsAnotherFilmBtn;
        private System.Windows.Forms.ToolStripButton newFilmBtn;
        private System.Windows.Forms.Panel panel_Buttons;
        private System.Windows.Forms.GroupBox groupBox_Printers;
        private System.Windows.Forms.ComboBox comboBox_Printers;
        private System.Windows.Forms.GroupBox groupBox_Modes;
        private System.Windows.Forms.ComboBox comboBox_PrinterModes;
        /// <summary>
        /// Checkbox that defines whether the automatic film display controller is used.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_UseAutoController;
        private System.Windows.Forms.Panel panel_Spacing;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilmParametersControl));
            this.checkBox_IsLandscape = new System.Windows.Forms.CheckBox();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.checkBox_UseAutoController = new System.Windows.Forms.CheckBox();
            this.panel_Spacing = new System.Windows.Forms.Panel();
            this.numericUpDown_Gap = new System.Windows.Forms.NumericUpDown();
            this.gapLabel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newFilmBtn = new System.Windows.Forms.ToolStripButton();
            this.loadFilmButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SaveFilm = new System.Windows.Forms.ToolStripButton();
            this.saveAsAnotherFilmBtn = new System.Windows.Forms.ToolStripButton();
            this.button_PrintFilm = new System.Windows.Forms.ToolStripButton();
            this.printOnPrinterBtn = new System.Windows.Forms.ToolStripButton();
            this.groupBox_Printers = new System.Windows.Forms.GroupBox();
            this.comboBox_Printers = new System.Windows.Forms.ComboBox();
            this.groupBox_Modes = new System.Windows.Forms.GroupBox();
            this.comboBox_PrinterModes = new System.Windows.Forms.ComboBox();
            this.panel_Buttons.SuspendLayout();
            this.panel_Spacing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gap)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox_Printers.SuspendLayout();
            this.groupBox_Modes.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_IsLandscape
            // 
            this.checkBox_IsLandscape.AccessibleDescription = null;
            this.checkBox_IsLandscape.AccessibleName = null;
            resources.ApplyResources(this.checkBox_IsLandscape, "checkBox_IsLandscape");
            this.checkBox_IsLandscape.BackgroundImage = null;
            this.checkBox_IsLandscape.Font = null;
            this.checkBox_IsLandscape.Name = "checkBox_IsLandscape";
            this.checkBox_IsLandscape.UseVisualStyleBackColor = true;
            this.checkBox_IsLandscape.CheckedChanged += new System.EventHandler(this.isLandscapeCheckBox_CheckedChanged);
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.AccessibleDescription = null;
            this.panel_Buttons.AccessibleName = null;
            resources.ApplyResources(this.panel_Buttons, "panel_Buttons");
            this.panel_Buttons.BackgroundImage = null;
            this.panel_Buttons.Controls.Add(this.checkBox_UseAutoController);
            this.panel_Buttons.Controls.Add(this.panel_Spacing);
            this.panel_Buttons.Controls.Add(this.checkBox_IsLandscape);
            this.panel_Buttons.Font = null;
            this.panel_Buttons.Name = "panel_Buttons";
            // 
            // checkBox_UseAutoController
            // 
            this.checkBox_UseAutoController.AccessibleDescription = null;
            this.checkBox_UseAutoController.AccessibleName = null;
            resources.ApplyResources(this.checkBox_UseAutoController, "checkBox_UseAutoController");
            this.checkBox_UseAutoController.BackgroundImage = null;
            this.checkBox_UseAutoController.Font = null;
            this.checkBox_UseAutoController.Name = "checkBox_UseAutoController";
            this.checkBox_UseAutoController.UseVisualStyleBackColor = true;
            this.checkBox_UseAutoController.CheckedChanged += new System.EventHandler(this.checkBox_UseAutoController_CheckedChanged);
            // 
            // panel_Spacing
            // 
            this.panel_Spacing.AccessibleDescription = null;
            this.panel_Spacing.AccessibleName = null;
            resources.ApplyResources(this.panel_Spacing, "panel_Spacing");
            this.panel_Spacing.BackgroundImage = null;
            this.panel_Spacing.Controls.Add(this.numericUpDown_Gap);
            this.panel_Spacing.Controls.Add(this.gapLabel);
            this.panel_Spacing.Font = null;
            this.panel_Spacing.Name = "panel_Spacing";
            // 
            // numericUpDown_Gap
            // 
            this.numericUpDown_Gap.AccessibleDescription = null;
            this.numericUpDown_Gap.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_Gap, "numericUpDown_Gap");
            this.numericUpDown_Gap.Font = null;
            this.numericUpDown_Gap.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_Gap.Name = "numericUpDown_Gap";
            this.numericUpDown_Gap.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Gap.ValueChanged += new System.EventHandler(this.numericUpDown_Gap_ValueChanged);
            // 
            // gapLabel
            // 
            this.gapLabel.AccessibleDescription = null;
            this.gapLabel.AccessibleName = null;
            resources.ApplyResources(this.gapLabel, "gapLabel");
            this.gapLabel.Font = null;
            this.gapLabel.Name = "gapLabel";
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
            this.newFilmBtn,
            this.loadFilmButton,
            this.toolStripButton_SaveFilm,
            this.saveAsAnotherFilmBtn,
            this.button_PrintFilm,
            this.printOnPrinterBtn});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // newFilmBtn
            // 
            this.newFilmBtn.AccessibleDescription = null;
            this.newFilmBtn.AccessibleName = null;
            resources.ApplyResources(this.newFilmBtn, "newFilmBtn");
            this.newFilmBtn.BackgroundImage = null;
            this.newFilmBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newFilmBtn.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_New;
            this.newFilmBtn.Name = "newFilmBtn";
            this.newFilmBtn.Click += new System.EventHandler(this.newFilmBtn_Click);
            // 
            // loadFilmButton
            // 
            this.loadFilmButton.AccessibleDescription = null;
            this.loadFilmButton.AccessibleName = null;
            resources.ApplyResources(this.loadFilmButton, "loadFilmButton");
            this.loadFilmButton.BackgroundImage = null;
            this.loadFilmButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.loadFilmButton.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_Folder;
            this.loadFilmButton.Name = "loadFilmButton";
            this.loadFilmButton.Click += new System.EventHandler(this.loadFilmButton_Click);
            // 
            // toolStripButton_SaveFilm
            // 
            this.toolStripButton_SaveFilm.AccessibleDescription = null;
            this.toolStripButton_SaveFilm.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_SaveFilm, "toolStripButton_SaveFilm");
            this.toolStripButton_SaveFilm.BackgroundImage = null;
            this.toolStripButton_SaveFilm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_SaveFilm.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_Save;
            this.toolStripButton_SaveFilm.Name = "toolStripButton_SaveFilm";
            this.toolStripButton_SaveFilm.Click += new System.EventHandler(this.saveFilmButton_Click);
            // 
            // saveAsAnotherFilmBtn
            // 
            this.saveAsAnotherFilmBtn.AccessibleDescription = null;
            this.saveAsAnotherFilmBtn.AccessibleName = null;
            resources.ApplyResources(this.saveAsAnotherFilmBtn, "saveAsAnotherFilmBtn");
            this.saveAsAnotherFilmBtn.BackgroundImage = null;
            this.saveAsAnotherFilmBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveAsAnotherFilmBtn.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_SaveAs;
            this.saveAsAnotherFilmBtn.Name = "saveAsAnotherFilmBtn";
            this.saveAsAnotherFilmBtn.Click += new System.EventHandler(this.saveAsAnotherFilmBtn_Click);
            // 
            // button_PrintFilm
            // 
            this.button_PrintFilm.AccessibleDescription = null;
            this.button_PrintFilm.AccessibleName = null;
            resources.ApplyResources(this.button_PrintFilm, "button_PrintFilm");
            this.button_PrintFilm.BackgroundImage = null;
            this.button_PrintFilm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.button_PrintFilm.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_Film;
            this.button_PrintFilm.Name = "button_PrintFilm";
            this.button_PrintFilm.Click += new System.EventHandler(this.printButton_Click);
            // 
            // printOnPrinterBtn
            // 
            this.printOnPrinterBtn.AccessibleDescription = null;
            this.printOnPrinterBtn.AccessibleName = null;
            resources.ApplyResources(this.printOnPrinterBtn, "printOnPrinterBtn");
            this.printOnPrinterBtn.BackgroundImage = null;
            this.printOnPrinterBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printOnPrinterBtn.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_Printer;
            this.printOnPrinterBtn.Name = "printOnPrinterBtn";
            this.printOnPrinterBtn.Click += new System.EventHandler(this.printOnPrinterBtn_Click);
            // 
            // groupBox_Printers
            // 
            this.groupBox_Printers.AccessibleDescription = null;
            this.groupBox_Printers.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Printers, "groupBox_Printers");
            this.groupBox_Printers.BackgroundImage = null;
            this.groupBox_Printers.Controls.Add(this.comboBox_Printers);
            this.groupBox_Printers.Font = null;
            this.groupBox_Printers.Name = "groupBox_Printers";
            this.groupBox_Printers.TabStop = false;
            // 
            // comboBox_Printers
            // 
            this.comboBox_Printers.AccessibleDescription = null;
            this.comboBox_Printers.AccessibleName = null;
            resources.ApplyResources(this.comboBox_Printers, "comboBox_Printers");
            this.comboBox_Printers.BackgroundImage = null;
            this.comboBox_Printers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Printers.Font = null;
            this.comboBox_Printers.FormattingEnabled = true;
            this.comboBox_Printers.Name = "comboBox_Printers";
            this.comboBox_Printers.SelectedIndexChanged += new System.EventHandler(this.comboBox_Printers_SelectedIndexChanged);
            // 
            // groupBox_Modes
            // 
            this.groupBox_Modes.AccessibleDescription = null;
            this.groupBox_Modes.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Modes, "groupBox_Modes");
            this.groupBox_Modes.BackgroundImage = null;
            this.groupBox_Modes.Controls.Add(this.comboBox_PrinterModes);
            this.groupBox_Modes.Font = null;
            this.groupBox_Modes.Name = "groupBox_Modes";
            this.groupBox_Modes.TabStop = false;
            // 
            // comboBox_PrinterModes
            // 
            this.comboBox_PrinterModes.AccessibleDescription = null;
            this.comboBox_PrinterModes.AccessibleName = null;
            resources.ApplyResources(this.comboBox_PrinterModes, "comboBox_PrinterModes");
            this.comboBox_PrinterModes.BackgroundImage = null;
            this.comboBox_PrinterModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrinterModes.Font = null;
            this.comboBox_PrinterModes.FormattingEnabled = true;
            this.comboBox_PrinterModes.Name = "comboBox_PrinterModes";
            this.comboBox_PrinterModes.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrinterModes_SelectedIndexChanged);
            // 
            // FilmParametersControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel_Buttons);
            this.Controls.Add(this.groupBox_Modes);
            this.Controls.Add(this.groupBox_Printers);
            this.Controls.Add(this.toolStrip1);
            this.Font = null;
            this.Name = "FilmParametersControl";
            this.panel_Buttons.ResumeLayout(false);
            this.panel_Buttons.PerformLayout();
            this.panel_Spacing.ResumeLayout(false);
            this.panel_Spacing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gap)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox_Printers.ResumeLayout(false);
            this.groupBox_Modes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
