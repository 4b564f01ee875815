namespace Welsario.MultiVox.BaseControllers
{
    partial class ImportExportSettingsTab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExportSettingsTab));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_HoldInMemory = new System.Windows.Forms.CheckBox();
            this.checkBox_breakSeriesByMultiframe = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_AVICompress = new System.Windows.Forms.CheckBox();
            this.numericUpDown_AviFrameRate = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Export = new System.Windows.Forms.GroupBox();
            this.checkBox_RealResolutionExport = new System.Windows.Forms.CheckBox();
            this.groupBox_DicomExport = new System.Windows.Forms.GroupBox();
            this.checkBox_GenerateJPEGOnExport = new System.Windows.Forms.CheckBox();
            this.checkBox_ClearDicomFolder = new System.Windows.Forms.CheckBox();
            this.groupBox_ImagePrecach = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableImagePrecache = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AviFrameRate)).BeginInit();
            this.groupBox_Export.SuspendLayout();
            this.groupBox_DicomExport.SuspendLayout();
            this.groupBox_ImagePrecach.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.checkBox_HoldInMemory);
            this.groupBox1.Controls.Add(this.checkBox_breakSeriesByMultiframe);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox_HoldInMemory
            // 
            this.checkBox_HoldInMemory.AccessibleDescription = null;
            this.checkBox_HoldInMemory.AccessibleName = null;
            resources.ApplyResources(this.checkBox_HoldInMemory, "checkBox_HoldInMemory");
            this.checkBox_HoldInMemory.BackgroundImage = null;
            this.checkBox_HoldInMemory.Font = null;
            this.checkBox_HoldInMemory.Name = "checkBox_HoldInMemory";
            this.checkBox_HoldInMemory.UseVisualStyleBackColor = true;
            // 
            // checkBox_breakSeriesByMultiframe
            // 
            this.checkBox_breakSeriesByMultiframe.AccessibleDescription = null;
            this.checkBox_breakSeriesByMultiframe.AccessibleName = null;
            resources.ApplyResources(this.checkBox_breakSeriesByMultiframe, "checkBox_breakSeriesByMultiframe");
            this.checkBox_breakSeriesByMultiframe.BackgroundImage = null;
            this.checkBox_breakSeriesByMultiframe.Font = null;
            this.checkBox_breakSeriesByMultiframe.Name = "checkBox_breakSeriesByMultiframe";
            this.checkBox_breakSeriesByMultiframe.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.checkBox_AVICompress);
            this.groupBox2.Controls.Add(this.numericUpDown_AviFrameRate);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBox_AVICompress
            // 
            this.checkBox_AVICompress.AccessibleDescription = null;
            this.checkBox_AVICompress.AccessibleName = null;
            resources.ApplyResources(this.checkBox_AVICompress, "checkBox_AVICompress");
            this.checkBox_AVICompress.BackgroundImage = null;
            this.checkBox_AVICompress.Font = null;
            this.checkBox_AVICompress.Name = "checkBox_AVICompress";
            this.checkBox_AVICompress.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_AviFrameRate
            // 
            this.numericUpDown_AviFrameRate.AccessibleDescription = null;
            this.numericUpDown_AviFrameRate.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_AviFrameRate, "numericUpDown_AviFrameRate");
            this.numericUpDown_AviFrameRate.Font = null;
            this.numericUpDown_AviFrameRate.Name = "numericUpDown_AviFrameRate";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // groupBox_Export
            // 
            this.groupBox_Export.AccessibleDescription = null;
            this.groupBox_Export.AccessibleName = null;
            resources.ApplyResources(this.groupBox_Export, "groupBox_Export");
            this.groupBox_Export.BackgroundImage = null;
            this.groupBox_Export.Controls.Add(this.checkBox_RealResolutionExport);
            this.groupBox_Export.Font = null;
            this.groupBox_Export.Name = "groupBox_Export";
            this.groupBox_Export.TabStop = false;
            // 
            // checkBox_RealResolutionExport
            // 
            this.checkBox_RealResolutionExport.AccessibleDescription = null;
            this.checkBox_RealResolutionExport.AccessibleName = null;
            resources.ApplyResources(this.checkBox_RealResolutionExport, "checkBox_RealResolutionExport");
            this.checkBox_RealResolutionExport.BackgroundImage = null;
            this.checkBox_RealResolutionExport.Font = null;
            this.checkBox_RealResolutionExport.Name = "checkBox_RealResolutionExport";
            this.checkBox_RealResolutionExport.UseVisualStyleBackColor = true;
            // 
            // groupBox_DicomExport
            // 
            this.groupBox_DicomExport.AccessibleDescription = null;
            this.groupBox_DicomExport.AccessibleName = null;
            resources.ApplyResources(this.groupBox_DicomExport, "groupBox_DicomExport");
            this.groupBox_DicomExport.BackgroundImage = null;
            this.groupBox_DicomExport.Controls.Add(this.checkBox_GenerateJPEGOnExport);
            this.groupBox_DicomExport.Controls.Add(this.checkBox_ClearDicomFolder);
            this.groupBox_DicomExport.Font = null;
            this.groupBox_DicomExport.Name = "groupBox_DicomExport";
            this.groupBox_DicomExport.TabStop = false;
            // 
            // checkBox_GenerateJPEGOnExport
            // 
            this.checkBox_GenerateJPEGOnExport.AccessibleDescription = null;
            this.checkBox_GenerateJPEGOnExport.AccessibleName = null;
            resources.ApplyResources(this.checkBox_GenerateJPEGOnExport, "checkBox_GenerateJPEGOnExport");
            this.checkBox_GenerateJPEGOnExport.BackgroundImage = null;
            this.checkBox_GenerateJPEGOnExport.Font = null;
            this.checkBox_GenerateJPEGOnExport.Name = "checkBox_GenerateJPEGOnExport";
            this.checkBox_GenerateJPEGOnExport.UseVisualStyleBackColor = true;
            // 
            // checkBox_ClearDicomFolder
            // 
            this.checkBox_ClearDicomFolder.AccessibleDescription = null;
            this.checkBox_ClearDicomFolder.AccessibleName = null;
            resources.ApplyResources(this.checkBox_ClearDicomFolder, "checkBox_ClearDicomFolder");
            this.checkBox_ClearDicomFolder.BackgroundImage = null;
            this.checkBox_ClearDicomFolder.Font = null;
            this.checkBox_ClearDicomFolder.Name = "checkBox_ClearDicomFolder";
            this.checkBox_ClearDicomFolder.UseVisualStyleBackColor = true;
            // 
            // groupBox_ImagePrecach
            // 
            this.groupBox_ImagePrecach.AccessibleDescription = null;
            this.groupBox_ImagePrecach.AccessibleName = null;
            resources.ApplyResources(this.groupBox_ImagePrecach, "groupBox_ImagePrecach");
            this.groupBox_ImagePrecach.BackgroundImage = null;
            this.groupBox_ImagePrecach.Controls.Add(this.checkBox_EnableImagePrecache);
            this.groupBox_ImagePrecach.Font = null;
            this.groupBox_ImagePrecach.Name = "groupBox_ImagePrecach";
            this.groupBox_ImagePrecach.TabStop = false;
            // 
            // checkBox_EnableImagePrecache
            // 
            this.checkBox_EnableImagePrecache.AccessibleDescription = null;
            this.checkBox_EnableImagePrecache.AccessibleName = null;
            resources.ApplyResources(this.checkBox_EnableImagePrecache, "checkBox_EnableImagePrecache");
            this.checkBox_EnableImagePrecache.BackgroundImage = null;
            this.checkBox_EnableImagePrecache.Font = null;
            this.checkBox_EnableImagePrecache.Name = "checkBox_EnableImagePrecache";
            this.checkBox_EnableImagePrecache.UseVisualStyleBackColor = true;
            // 
            // ImportExportSettingsTab
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox_ImagePrecach);
            this.Controls.Add(this.groupBox_DicomExport);
            this.Controls.Add(this.groupBox_Export);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "ImportExportSettingsTab";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AviFrameRate)).EndInit();
            this.groupBox_Export.ResumeLayout(false);
            this.groupBox_DicomExport.ResumeLayout(false);
            this.groupBox_DicomExport.PerformLayout();
            this.groupBox_ImagePrecach.ResumeLayout(false);
            this.groupBox_ImagePrecach.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_breakSeriesByMultiframe;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDown_AviFrameRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_Export;
        private System.Windows.Forms.CheckBox checkBox_RealResolutionExport;
        private System.Windows.Forms.GroupBox groupBox_DicomExport;
        private System.Windows.Forms.CheckBox checkBox_ClearDicomFolder;
        private System.Windows.Forms.GroupBox groupBox_ImagePrecach;
        private System.Windows.Forms.CheckBox checkBox_EnableImagePrecache;
        private System.Windows.Forms.CheckBox checkBox_GenerateJPEGOnExport;
        private System.Windows.Forms.CheckBox checkBox_HoldInMemory;
        private System.Windows.Forms.CheckBox checkBox_AVICompress;
    }
}
