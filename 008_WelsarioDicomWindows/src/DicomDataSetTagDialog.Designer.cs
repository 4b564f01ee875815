namespace Welsario.Dicom.Windows
{
    partial class DicomDataSetTagDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DicomDataSetTagDialog));
            Welsario.Dicom.Windows.DicomTagFilterParameters dicomTagFilterParameters1 = new Welsario.Dicom.Windows.DicomTagFilterParameters();
            this.okButton = new System.Windows.Forms.Button();
            this.dicomDataSetTagControl1 = new Welsario.Dicom.Windows.DicomDataSetTagControl();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // dicomDataSetTagControl1
            // 
            resources.ApplyResources(this.dicomDataSetTagControl1, "dicomDataSetTagControl1");
            this.dicomDataSetTagControl1.DataSet = null;
            dicomTagFilterParameters1.DisplayMode = Welsario.Dicom.Windows.DicoTagFilterDisplayMode.All;
            dicomTagFilterParameters1.DisplayPrivateTags = false;
            dicomTagFilterParameters1.ExpandSequenceTags = false;
            dicomTagFilterParameters1.PreferredTags = new TagID[0];
            this.dicomDataSetTagControl1.FilterParameters = dicomTagFilterParameters1;
            this.dicomDataSetTagControl1.Name = "dicomDataSetTagControl1";
            // 
            // DicomDataSetTagDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.dicomDataSetTagControl1);
            this.MinimizeBox = false;
            this.Name = "DicomDataSetTagDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private DicomDataSetTagControl dicomDataSetTagControl1;
    }
}
