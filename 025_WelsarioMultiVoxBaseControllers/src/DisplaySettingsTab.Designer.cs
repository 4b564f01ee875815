namespace Welsario.MultiVox.BaseControllers
{
    partial class DisplaySettingsTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplaySettingsTab));
            this.label1 = new System.Windows.Forms.Label();
            this.selectFontBox_OverlayFont = new Welsario.Windows.Controls.SelectFontBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_RulerTickLength = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.selectColorButton_RulerColor = new Welsario.Windows.Controls.SelectColorButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.backgroundUnderOverlay = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_ZoomStep = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BorderWidth = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.selectColorButton_ActiveBorderColor = new Welsario.Windows.Controls.SelectColorButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.selectFontBox_ThumbnailsFont = new Welsario.Windows.Controls.SelectFontBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_ThumbnailSize = new System.Windows.Forms.NumericUpDown();
            this.groupBox_LUTGroup = new System.Windows.Forms.GroupBox();
            this.hScrollBar_LUTMouseSensivity = new System.Windows.Forms.HScrollBar();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton_Modality = new System.Windows.Forms.RadioButton();
            this.radioButton_PatientModalityStyle = new System.Windows.Forms.RadioButton();
            this.radioButton_PatientStyle = new System.Windows.Forms.RadioButton();
            this.radioButton_PatientExamStyle = new System.Windows.Forms.RadioButton();
            this.groupBox_Loupe = new System.Windows.Forms.GroupBox();
            this.comboBox_LoupeSizeCombo = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown_LoupeZoom = new System.Windows.Forms.NumericUpDown();
            this.groupBox_AutoLoadLastDBSeries = new System.Windows.Forms.GroupBox();
            this.checkBox_AutoLoadSeries = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RulerTickLength)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZoomStep)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BorderWidth)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ThumbnailSize)).BeginInit();
            this.groupBox_LUTGroup.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox_Loupe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LoupeZoom)).BeginInit();
            this.groupBox_AutoLoadLastDBSeries.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // selectFontBox_OverlayFont
            // 
            this.selectFontBox_OverlayFont.Color = System.Drawing.Color.Black;
            resources.ApplyResources(this.selectFontBox_OverlayFont, "selectFontBox_OverlayFont");
            this.selectFontBox_OverlayFont.Name = "selectFontBox_OverlayFont";
            this.selectFontBox_OverlayFont.ShowColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDown_RulerTickLength);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.selectColorButton_RulerColor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericUpDown_RulerTickLength
            // 
            resources.ApplyResources(this.numericUpDown_RulerTickLength, "numericUpDown_RulerTickLength");
            this.numericUpDown_RulerTickLength.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_RulerTickLength.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RulerTickLength.Name = "numericUpDown_RulerTickLength";
            this.numericUpDown_RulerTickLength.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // selectColorButton_RulerColor
            // 
            resources.ApplyResources(this.selectColorButton_RulerColor, "selectColorButton_RulerColor");
            this.selectColorButton_RulerColor.Name = "selectColorButton_RulerColor";
            this.selectColorButton_RulerColor.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.backgroundUnderOverlay);
            this.groupBox2.Controls.Add(this.selectFontBox_OverlayFont);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // backgroundUnderOverlay
            // 
            resources.ApplyResources(this.backgroundUnderOverlay, "backgroundUnderOverlay");
            this.backgroundUnderOverlay.Name = "backgroundUnderOverlay";
            this.backgroundUnderOverlay.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.numericUpDown_ZoomStep);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numericUpDown_ZoomStep
            // 
            resources.ApplyResources(this.numericUpDown_ZoomStep, "numericUpDown_ZoomStep");
            this.numericUpDown_ZoomStep.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_ZoomStep.Name = "numericUpDown_ZoomStep";
            this.numericUpDown_ZoomStep.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numericUpDown_BorderWidth);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.selectColorButton_ActiveBorderColor);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // numericUpDown_BorderWidth
            // 
            resources.ApplyResources(this.numericUpDown_BorderWidth, "numericUpDown_BorderWidth");
            this.numericUpDown_BorderWidth.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_BorderWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BorderWidth.Name = "numericUpDown_BorderWidth";
            this.numericUpDown_BorderWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // selectColorButton_ActiveBorderColor
            // 
            resources.ApplyResources(this.selectColorButton_ActiveBorderColor, "selectColorButton_ActiveBorderColor");
            this.selectColorButton_ActiveBorderColor.Name = "selectColorButton_ActiveBorderColor";
            this.selectColorButton_ActiveBorderColor.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.selectFontBox_ThumbnailsFont);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.numericUpDown_ThumbnailSize);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // selectFontBox_ThumbnailsFont
            // 
            this.selectFontBox_ThumbnailsFont.Color = System.Drawing.Color.Black;
            resources.ApplyResources(this.selectFontBox_ThumbnailsFont, "selectFontBox_ThumbnailsFont");
            this.selectFontBox_ThumbnailsFont.Name = "selectFontBox_ThumbnailsFont";
            this.selectFontBox_ThumbnailsFont.ShowColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numericUpDown_ThumbnailSize
            // 
            this.numericUpDown_ThumbnailSize.Increment = new decimal(new int[] {
            32,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDown_ThumbnailSize, "numericUpDown_ThumbnailSize");
            this.numericUpDown_ThumbnailSize.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numericUpDown_ThumbnailSize.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_ThumbnailSize.Name = "numericUpDown_ThumbnailSize";
            this.numericUpDown_ThumbnailSize.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            // 
            // groupBox_LUTGroup
            // 
            this.groupBox_LUTGroup.Controls.Add(this.hScrollBar_LUTMouseSensivity);
            this.groupBox_LUTGroup.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBox_LUTGroup, "groupBox_LUTGroup");
            this.groupBox_LUTGroup.Name = "groupBox_LUTGroup";
            this.groupBox_LUTGroup.TabStop = false;
            // 
            // hScrollBar_LUTMouseSensivity
            // 
            resources.ApplyResources(this.hScrollBar_LUTMouseSensivity, "hScrollBar_LUTMouseSensivity");
            this.hScrollBar_LUTMouseSensivity.Maximum = 400;
            this.hScrollBar_LUTMouseSensivity.Name = "hScrollBar_LUTMouseSensivity";
            this.hScrollBar_LUTMouseSensivity.Value = 50;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.radioButton_Modality);
            this.groupBox6.Controls.Add(this.radioButton_PatientModalityStyle);
            this.groupBox6.Controls.Add(this.radioButton_PatientStyle);
            this.groupBox6.Controls.Add(this.radioButton_PatientExamStyle);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // radioButton_Modality
            // 
            resources.ApplyResources(this.radioButton_Modality, "radioButton_Modality");
            this.radioButton_Modality.Name = "radioButton_Modality";
            this.radioButton_Modality.TabStop = true;
            this.radioButton_Modality.UseVisualStyleBackColor = true;
            // 
            // radioButton_PatientModalityStyle
            // 
            resources.ApplyResources(this.radioButton_PatientModalityStyle, "radioButton_PatientModalityStyle");
            this.radioButton_PatientModalityStyle.Name = "radioButton_PatientModalityStyle";
            this.radioButton_PatientModalityStyle.TabStop = true;
            this.radioButton_PatientModalityStyle.UseVisualStyleBackColor = true;
            // 
            // radioButton_PatientStyle
            // 
            resources.ApplyResources(this.radioButton_PatientStyle, "radioButton_PatientStyle");
            this.radioButton_PatientStyle.Name = "radioButton_PatientStyle";
            this.radioButton_PatientStyle.TabStop = true;
            this.radioButton_PatientStyle.UseVisualStyleBackColor = true;
            // 
            // radioButton_PatientExamStyle
            // 
            resources.ApplyResources(this.radioButton_PatientExamStyle, "radioButton_PatientExamStyle");
            this.radioButton_PatientExamStyle.Name = "radioButton_PatientExamStyle";
            this.radioButton_PatientExamStyle.TabStop = true;
            this.radioButton_PatientExamStyle.UseVisualStyleBackColor = true;
            // 
            // groupBox_Loupe
            // 
            this.groupBox_Loupe.Controls.Add(this.comboBox_LoupeSizeCombo);
            this.groupBox_Loupe.Controls.Add(this.label13);
            this.groupBox_Loupe.Controls.Add(this.label12);
            this.groupBox_Loupe.Controls.Add(this.label11);
            this.groupBox_Loupe.Controls.Add(this.numericUpDown_LoupeZoom);
            resources.ApplyResources(this.groupBox_Loupe, "groupBox_Loupe");
            this.groupBox_Loupe.Name = "groupBox_Loupe";
            this.groupBox_Loupe.TabStop = false;
            // 
            // comboBox_LoupeSizeCombo
            // 
            this.comboBox_LoupeSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LoupeSizeCombo.FormattingEnabled = true;
            this.comboBox_LoupeSizeCombo.Items.AddRange(new object[] {
            resources.GetString("comboBox_LoupeSizeCombo.Items"),
            resources.GetString("comboBox_LoupeSizeCombo.Items1"),
            resources.GetString("comboBox_LoupeSizeCombo.Items2"),
            resources.GetString("comboBox_LoupeSizeCombo.Items3"),
            resources.GetString("comboBox_LoupeSizeCombo.Items4"),
            resources.GetString("comboBox_LoupeSizeCombo.Items5"),
            resources.GetString("comboBox_LoupeSizeCombo.Items6")});
            resources.ApplyResources(this.comboBox_LoupeSizeCombo, "comboBox_LoupeSizeCombo");
            this.comboBox_LoupeSizeCombo.Name = "comboBox_LoupeSizeCombo";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // numericUpDown_LoupeZoom
            // 
            this.numericUpDown_LoupeZoom.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDown_LoupeZoom, "numericUpDown_LoupeZoom");
            this.numericUpDown_LoupeZoom.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_LoupeZoom.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LoupeZoom.Name = "numericUpDown_LoupeZoom";
            this.numericUpDown_LoupeZoom.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox_AutoLoadLastDBSeries
            // 
            this.groupBox_AutoLoadLastDBSeries.Controls.Add(this.checkBox_AutoLoadSeries);
            resources.ApplyResources(this.groupBox_AutoLoadLastDBSeries, "groupBox_AutoLoadLastDBSeries");
            this.groupBox_AutoLoadLastDBSeries.Name = "groupBox_AutoLoadLastDBSeries";
            this.groupBox_AutoLoadLastDBSeries.TabStop = false;
            // 
            // checkBox_AutoLoadSeries
            // 
            resources.ApplyResources(this.checkBox_AutoLoadSeries, "checkBox_AutoLoadSeries");
            this.checkBox_AutoLoadSeries.Name = "checkBox_AutoLoadSeries";
            this.checkBox_AutoLoadSeries.UseVisualStyleBackColor = true;
            // 
            // DisplaySettingsTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_AutoLoadLastDBSeries);
            this.Controls.Add(this.groupBox_Loupe);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox_LUTGroup);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "DisplaySettingsTab";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RulerTickLength)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZoomStep)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BorderWidth)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ThumbnailSize)).EndInit();
            this.groupBox_LUTGroup.ResumeLayout(false);
            this.groupBox_LUTGroup.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox_Loupe.ResumeLayout(false);
            this.groupBox_Loupe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LoupeZoom)).EndInit();
            this.groupBox_AutoLoadLastDBSeries.ResumeLayout(false);
            this.groupBox_AutoLoadLastDBSeries.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Welsario.Windows.Controls.SelectFontBox selectFontBox_OverlayFont;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_RulerTickLength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown_BorderWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Welsario.Windows.Controls.SelectColorButton selectColorButton_ActiveBorderColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_ZoomStep;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_ThumbnailSize;
        private System.Windows.Forms.CheckBox backgroundUnderOverlay;
        private Welsario.Windows.Controls.SelectFontBox selectFontBox_ThumbnailsFont;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox_LUTGroup;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.HScrollBar hScrollBar_LUTMouseSensivity;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButton_PatientStyle;
        private System.Windows.Forms.RadioButton radioButton_PatientExamStyle;
        private System.Windows.Forms.RadioButton radioButton_PatientModalityStyle;
        private System.Windows.Forms.RadioButton radioButton_Modality;
        private System.Windows.Forms.Label label2;
        private Welsario.Windows.Controls.SelectColorButton selectColorButton_RulerColor;
        private System.Windows.Forms.GroupBox groupBox_Loupe;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDown_LoupeZoom;
        private System.Windows.Forms.ComboBox comboBox_LoupeSizeCombo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox_AutoLoadLastDBSeries;
        private System.Windows.Forms.CheckBox checkBox_AutoLoadSeries;
    }
}
