namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
    partial class MeasurementsSettingsTab
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementsSettingsTab));
            this.groupBox_Measurements = new System.Windows.Forms.GroupBox();
            this.checkBox_UnbindMeasurementResult = new System.Windows.Forms.CheckBox();
            this.label_mm = new System.Windows.Forms.Label();
            this.label_FixedCropSize = new System.Windows.Forms.Label();
            this.numericUpDown_FixedCircleSize = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CalcDispersionValue = new System.Windows.Forms.CheckBox();
            this.checkBox_CalcAverage = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.selectFontBox_MeasurementsResult = new Welsario.Windows.Controls.SelectFontBox();
            this.groupBox_Measurements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixedCircleSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Measurements
            // 
            this.groupBox_Measurements.AccessibleDescription = null;
            this.groupBox_Measurements.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Measurements, "groupBox_Measurements");
            this.groupBox_Measurements.BackgroundImage = null;
            this.groupBox_Measurements.Controls.Add(this.checkBox_UnbindMeasurementResult);
            this.groupBox_Measurements.Controls.Add(this.label_mm);
            this.groupBox_Measurements.Controls.Add(this.label_FixedCropSize);
            this.groupBox_Measurements.Controls.Add(this.numericUpDown_FixedCircleSize);
            this.groupBox_Measurements.Controls.Add(this.checkBox_CalcDispersionValue);
            this.groupBox_Measurements.Controls.Add(this.checkBox_CalcAverage);
            this.groupBox_Measurements.Font = null;
            this.groupBox_Measurements.Name = "groupBox_Measurements";
            this.groupBox_Measurements.TabStop = false;
            // 
            // checkBox_UnbindMeasurementResult
            // 
            this.checkBox_UnbindMeasurementResult.AccessibleDescription = null;
            this.checkBox_UnbindMeasurementResult.AccessibleName = null;
            resources.ApplyResources(this.checkBox_UnbindMeasurementResult, "checkBox_UnbindMeasurementResult");
            this.checkBox_UnbindMeasurementResult.BackgroundImage = null;
            this.checkBox_UnbindMeasurementResult.Font = null;
            this.checkBox_UnbindMeasurementResult.Name = "checkBox_UnbindMeasurementResult";
            this.checkBox_UnbindMeasurementResult.UseVisualStyleBackColor = true;
            // 
            // label_mm
            // 
            this.label_mm.AccessibleDescription = null;
            this.label_mm.AccessibleName = null;
            resources.ApplyResources(this.label_mm, "label_mm");
            this.label_mm.Font = null;
            this.label_mm.Name = "label_mm";
            // 
            // label_FixedCropSize
            // 
            this.label_FixedCropSize.AccessibleDescription = null;
            this.label_FixedCropSize.AccessibleName = null;
            resources.ApplyResources(this.label_FixedCropSize, "label_FixedCropSize");
            this.label_FixedCropSize.Font = null;
            this.label_FixedCropSize.Name = "label_FixedCropSize";
            // 
            // numericUpDown_FixedCircleSize
            // 
            this.numericUpDown_FixedCircleSize.AccessibleDescription = null;
            this.numericUpDown_FixedCircleSize.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_FixedCircleSize, "numericUpDown_FixedCircleSize");
            this.numericUpDown_FixedCircleSize.Font = null;
            this.numericUpDown_FixedCircleSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_FixedCircleSize.Name = "numericUpDown_FixedCircleSize";
            // 
            // checkBox_CalcDispersionValue
            // 
            this.checkBox_CalcDispersionValue.AccessibleDescription = null;
            this.checkBox_CalcDispersionValue.AccessibleName = null;
            resources.ApplyResources(this.checkBox_CalcDispersionValue, "checkBox_CalcDispersionValue");
            this.checkBox_CalcDispersionValue.BackgroundImage = null;
            this.checkBox_CalcDispersionValue.Font = null;
            this.checkBox_CalcDispersionValue.Name = "checkBox_CalcDispersionValue";
            this.checkBox_CalcDispersionValue.UseVisualStyleBackColor = true;
            // 
            // checkBox_CalcAverage
            // 
            this.checkBox_CalcAverage.AccessibleDescription = null;
            this.checkBox_CalcAverage.AccessibleName = null;
            resources.ApplyResources(this.checkBox_CalcAverage, "checkBox_CalcAverage");
            this.checkBox_CalcAverage.BackgroundImage = null;
            this.checkBox_CalcAverage.Font = null;
            this.checkBox_CalcAverage.Name = "checkBox_CalcAverage";
            this.checkBox_CalcAverage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.selectFontBox_MeasurementsResult);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // selectFontBox_MeasurementsResult
            // 
            this.selectFontBox_MeasurementsResult.AccessibleDescription = null;
            this.selectFontBox_MeasurementsResult.AccessibleName = null;
            resources.ApplyResources(this.selectFontBox_MeasurementsResult, "selectFontBox_MeasurementsResult");
            this.selectFontBox_MeasurementsResult.BackgroundImage = null;
            this.selectFontBox_MeasurementsResult.Color = System.Drawing.Color.Black;
            this.selectFontBox_MeasurementsResult.Font = null;
            this.selectFontBox_MeasurementsResult.Name = "selectFontBox_MeasurementsResult";
            // 
            // MeasurementsSettingsTab
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_Measurements);
            this.Font = null;
            this.Name = "MeasurementsSettingsTab";
            this.groupBox_Measurements.ResumeLayout(false);
            this.groupBox_Measurements.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixedCircleSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Measurements;
        private System.Windows.Forms.CheckBox checkBox_CalcAverage;
        private System.Windows.Forms.Label label_mm;
        private System.Windows.Forms.Label label_FixedCropSize;
        private System.Windows.Forms.NumericUpDown numericUpDown_FixedCircleSize;
        private System.Windows.Forms.CheckBox checkBox_UnbindMeasurementResult;
        private System.Windows.Forms.CheckBox checkBox_CalcDispersionValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Welsario.Windows.Controls.SelectFontBox selectFontBox_MeasurementsResult;
    }
}
