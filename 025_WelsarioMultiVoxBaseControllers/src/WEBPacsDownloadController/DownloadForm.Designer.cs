namespace Welsario.MultiVox.BaseControllers.WEBPacsDownloadController
{
    partial class DownloadForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_Link;
        private System.Windows.Forms.Button button_Download;
        private System.Windows.Forms.ProgressBar progressBar_MainProgress;
        private System.Windows.Forms.Label label_link;
        private System.Windows.Forms.Button button_Paste;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_MBProgress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.textBox_Link = new System.Windows.Forms.TextBox();
            this.button_Download = new System.Windows.Forms.Button();
            this.progressBar_MainProgress = new System.Windows.Forms.ProgressBar();
            this.label_link = new System.Windows.Forms.Label();
            this.button_Paste = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_MBProgress = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Link
            // 
            this.textBox_Link.AccessibleDescription = null;
            this.textBox_Link.AccessibleName = null;
            resources.ApplyResources(this.textBox_Link, "textBox_Link");
            this.textBox_Link.BackgroundImage = null;
            this.textBox_Link.Font = null;
            this.textBox_Link.Name = "textBox_Link";
            // 
            // button_Download
            // 
            this.button_Download.AccessibleDescription = null;
            this.button_Download.AccessibleName = null;
            resources.ApplyResources(this.button_Download, "button_Download");
            this.button_Download.BackgroundImage = null;
            this.button_Download.Font = null;
            this.button_Download.Name = "button_Download";
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
            // 
            // progressBar_MainProgress
            // 
            this.progressBar_MainProgress.AccessibleDescription = null;
            this.progressBar_MainProgress.AccessibleName = null;
            resources.ApplyResources(this.progressBar_MainProgress, "progressBar_MainProgress");
            this.progressBar_MainProgress.BackgroundImage = null;
            this.progressBar_MainProgress.Font = null;
            this.progressBar_MainProgress.Name = "progressBar_MainProgress";
            // 
            // label_link
            // 
            this.label_link.AccessibleDescription = null;
            this.label_link.AccessibleName = null;
            resources.ApplyResources(this.label_link, "label_link");
            this.label_link.Font = null;
            this.label_link.Name = "label_link";
            // 
            // button_Paste
            // 
            this.button_Paste.AccessibleDescription = null;
            this.button_Paste.AccessibleName = null;
            resources.ApplyResources(this.button_Paste, "button_Paste");
            this.button_Paste.BackgroundImage = null;
            this.button_Paste.Font = null;
            this.button_Paste.Name = "button_Paste";
            this.button_Paste.UseVisualStyleBackColor = true;
            this.button_Paste.Click += new System.EventHandler(this.button_Paste_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.import1;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AccessibleDescription = null;
            this.statusStrip1.AccessibleName = null;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackgroundImage = null;
            this.statusStrip1.Font = null;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripStatusLabel_MBProgress});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AccessibleDescription = null;
            this.toolStripStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            this.toolStripStatusLabel.BackgroundImage = null;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            // 
            // toolStripStatusLabel_MBProgress
            // 
            this.toolStripStatusLabel_MBProgress.AccessibleDescription = null;
            this.toolStripStatusLabel_MBProgress.AccessibleName = null;
            resources.ApplyResources(this.toolStripStatusLabel_MBProgress, "toolStripStatusLabel_MBProgress");
            this.toolStripStatusLabel_MBProgress.BackgroundImage = null;
            this.toolStripStatusLabel_MBProgress.Name = "toolStripStatusLabel_MBProgress";
            // 
            // DownloadForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button_Paste);
            this.Controls.Add(this.label_link);
            this.Controls.Add(this.progressBar_MainProgress);
            this.Controls.Add(this.button_Download);
            this.Controls.Add(this.textBox_Link);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "DownloadForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
