namespace Welsario.MultiVox.FilmMaker.PrintController
{
  partial class DICOMPrintForm
  {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DICOMPrintForm));
      this.groupBox_Printer = new System.Windows.Forms.GroupBox();
      this.label_PrintMode = new System.Windows.Forms.Label();
      this.comboBox_PrintMode = new System.Windows.Forms.ComboBox();
      this.comboBox_Printer = new System.Windows.Forms.ComboBox();
      this.groupBox_Preview = new System.Windows.Forms.GroupBox();
      this.panel_Preview = new System.Windows.Forms.Panel();
      this.numericUpDown_Copies = new System.Windows.Forms.NumericUpDown();
      this.groupBox_Parameters = new System.Windows.Forms.GroupBox();
      this.checkBox_PrintRealScaleSizeOnMainItems = new System.Windows.Forms.CheckBox();
      this.checkBox_IsLandscape = new System.Windows.Forms.CheckBox();
      this.label_Gap = new System.Windows.Forms.Label();
      this.numericUpDown_Gap = new System.Windows.Forms.NumericUpDown();
      this.label_Copies = new System.Windows.Forms.Label();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.label_Info = new System.Windows.Forms.Label();
      this.groupBox_SaveFilmImageToExam = new System.Windows.Forms.GroupBox();
      this.label_ExamName = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.checkBox_StoreAsImage = new System.Windows.Forms.CheckBox();
      this.label_Page = new System.Windows.Forms.Label();
      this.numericUpDown_Page = new System.Windows.Forms.NumericUpDown();
      this.groupBox_Printer.SuspendLayout();
      this.groupBox_Preview.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Copies)).BeginInit();
      this.groupBox_Parameters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gap)).BeginInit();
      this.groupBox_SaveFilmImageToExam.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Page)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox_Printer
      // 
      resources.ApplyResources(this.groupBox_Printer, "groupBox_Printer");
      this.groupBox_Printer.Controls.Add(this.label_PrintMode);
      this.groupBox_Printer.Controls.Add(this.comboBox_PrintMode);
      this.groupBox_Printer.Controls.Add(this.comboBox_Printer);
      this.groupBox_Printer.Name = "groupBox_Printer";
      this.groupBox_Printer.TabStop = false;
      // 
      // label_PrintMode
      // 
      resources.ApplyResources(this.label_PrintMode, "label_PrintMode");
      this.label_PrintMode.Name = "label_PrintMode";
      // 
      // comboBox_PrintMode
      // 
      resources.ApplyResources(this.comboBox_PrintMode, "comboBox_PrintMode");
      this.comboBox_PrintMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_PrintMode.FormattingEnabled = true;
      this.comboBox_PrintMode.Name = "comboBox_PrintMode";
      this.comboBox_PrintMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrintMode_SelectedIndexChanged);
      // 
      // comboBox_Printer
      // 
      resources.ApplyResources(this.comboBox_Printer, "comboBox_Printer");
      this.comboBox_Printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_Printer.FormattingEnabled = true;
      this.comboBox_Printer.Name = "comboBox_Printer";
      // 
      // groupBox_Preview
      // 
      resources.ApplyResources(this.groupBox_Preview, "groupBox_Preview");
      this.groupBox_Preview.Controls.Add(this.panel_Preview);
      this.groupBox_Preview.Name = "groupBox_Preview";
      this.groupBox_Preview.TabStop = false;
      // 
      // panel_Preview
      // 
      resources.ApplyResources(this.panel_Preview, "panel_Preview");
      this.panel_Preview.BackColor = System.Drawing.Color.LightSteelBlue;
      this.panel_Preview.Name = "panel_Preview";
      // 
      // numericUpDown_Copies
      // 
      resources.ApplyResources(this.numericUpDown_Copies, "numericUpDown_Copies");
      this.numericUpDown_Copies.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.numericUpDown_Copies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_Copies.Name = "numericUpDown_Copies";
      this.numericUpDown_Copies.ReadOnly = true;
      this.numericUpDown_Copies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_Copies.ValueChanged += new System.EventHandler(this.numericUpDown_Copies_ValueChanged);
      // 
      // groupBox_Parameters
      // 
      resources.ApplyResources(this.groupBox_Parameters, "groupBox_Parameters");
      this.groupBox_Parameters.Controls.Add(this.checkBox_PrintRealScaleSizeOnMainItems);
      this.groupBox_Parameters.Controls.Add(this.checkBox_IsLandscape);
      this.groupBox_Parameters.Controls.Add(this.label_Gap);
      this.groupBox_Parameters.Controls.Add(this.numericUpDown_Gap);
      this.groupBox_Parameters.Controls.Add(this.label_Copies);
      this.groupBox_Parameters.Controls.Add(this.numericUpDown_Copies);
      this.groupBox_Parameters.Name = "groupBox_Parameters";
      this.groupBox_Parameters.TabStop = false;
      // 
      // checkBox_PrintRealScaleSizeOnMainItems
      // 
      resources.ApplyResources(this.checkBox_PrintRealScaleSizeOnMainItems, "checkBox_PrintRealScaleSizeOnMainItems");
      this.checkBox_PrintRealScaleSizeOnMainItems.Name = "checkBox_PrintRealScaleSizeOnMainItems";
      this.checkBox_PrintRealScaleSizeOnMainItems.UseVisualStyleBackColor = true;
      this.checkBox_PrintRealScaleSizeOnMainItems.CheckedChanged += new System.EventHandler(this.checkBox_PrintRealScaleSizeOnMainItems_CheckedChanged);
      // 
      // checkBox_IsLandscape
      // 
      resources.ApplyResources(this.checkBox_IsLandscape, "checkBox_IsLandscape");
      this.checkBox_IsLandscape.Name = "checkBox_IsLandscape";
      this.checkBox_IsLandscape.UseVisualStyleBackColor = true;
      this.checkBox_IsLandscape.CheckedChanged += new System.EventHandler(this.checkBox_IsLandscape_CheckedChanged);
      // 
      // label_Gap
      // 
      resources.ApplyResources(this.label_Gap, "label_Gap");
      this.label_Gap.Name = "label_Gap";
      // 
      // numericUpDown_Gap
      // 
      resources.ApplyResources(this.numericUpDown_Gap, "numericUpDown_Gap");
      this.numericUpDown_Gap.Name = "numericUpDown_Gap";
      this.numericUpDown_Gap.ReadOnly = true;
      this.numericUpDown_Gap.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_Gap.ValueChanged += new System.EventHandler(this.numericUpDown_Gap_ValueChanged);
      // 
      // label_Copies
      // 
      resources.ApplyResources(this.label_Copies, "label_Copies");
      this.label_Copies.Name = "label_Copies";
      // 
      // button_OK
      // 
      resources.ApplyResources(this.button_OK, "button_OK");
      this.button_OK.Name = "button_OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_Cancel
      // 
      resources.ApplyResources(this.button_Cancel, "button_Cancel");
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      // 
      // label_Info
      // 
      resources.ApplyResources(this.label_Info, "label_Info");
      this.label_Info.Name = "label_Info";
      // 
      // groupBox_SaveFilmImageToExam
      // 
      resources.ApplyResources(this.groupBox_SaveFilmImageToExam, "groupBox_SaveFilmImageToExam");
      this.groupBox_SaveFilmImageToExam.Controls.Add(this.label_ExamName);
      this.groupBox_SaveFilmImageToExam.Controls.Add(this.label1);
      this.groupBox_SaveFilmImageToExam.Controls.Add(this.checkBox_StoreAsImage);
      this.groupBox_SaveFilmImageToExam.Name = "groupBox_SaveFilmImageToExam";
      this.groupBox_SaveFilmImageToExam.TabStop = false;
      // 
      // label_ExamName
      // 
      resources.ApplyResources(this.label_ExamName, "label_ExamName");
      this.label_ExamName.Name = "label_ExamName";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // checkBox_StoreAsImage
      // 
      resources.ApplyResources(this.checkBox_StoreAsImage, "checkBox_StoreAsImage");
      this.checkBox_StoreAsImage.Name = "checkBox_StoreAsImage";
      this.checkBox_StoreAsImage.UseVisualStyleBackColor = true;
      this.checkBox_StoreAsImage.CheckedChanged += new System.EventHandler(this.checkBox_StoreAsImage_CheckedChanged);
      // 
      // label_Page
      // 
      resources.ApplyResources(this.label_Page, "label_Page");
      this.label_Page.Name = "label_Page";
      // 
      // numericUpDown_Page
      // 
      resources.ApplyResources(this.numericUpDown_Page, "numericUpDown_Page");
      this.numericUpDown_Page.Name = "numericUpDown_Page";
      this.numericUpDown_Page.ValueChanged += new System.EventHandler(this.numericUpDown_Page_ValueChanged);
      // 
      // DICOMPrintForm
      // 
      this.AcceptButton = this.button_OK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_Cancel;
      this.Controls.Add(this.numericUpDown_Page);
      this.Controls.Add(this.label_Page);
      this.Controls.Add(this.groupBox_SaveFilmImageToExam);
      this.Controls.Add(this.label_Info);
      this.Controls.Add(this.button_Cancel);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.groupBox_Parameters);
      this.Controls.Add(this.groupBox_Preview);
      this.Controls.Add(this.groupBox_Printer);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "DICOMPrintForm";
      this.ShowInTaskbar = false;
      this.groupBox_Printer.ResumeLayout(false);
      this.groupBox_Printer.PerformLayout();
      this.groupBox_Preview.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Copies)).EndInit();
      this.groupBox_Parameters.ResumeLayout(false);
      this.groupBox_Parameters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gap)).EndInit();
      this.groupBox_SaveFilmImageToExam.ResumeLayout(false);
      this.groupBox_SaveFilmImageToExam.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Page)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
