namespace Welsario.MultiVox.Base.LocalDB
{
    partial class LocalDBSettingsControl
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
            this.groupBox_Storage = new System.Windows.Forms.GroupBox();
            this.label_StoragePath = new System.Windows.Forms.Label();
            this.textBox_StoragePath = new System.Windows.Forms.TextBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.label_StoreDays = new System.Windows.Forms.Label();
            this.numericUpDown_StoreDays = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Storage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StoreDays)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Storage
            // 
            this.groupBox_Storage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Storage.Controls.Add(this.label_StoragePath);
            this.groupBox_Storage.Controls.Add(this.textBox_StoragePath);
            this.groupBox_Storage.Controls.Add(this.button_Browse);
            this.groupBox_Storage.Controls.Add(this.label_StoreDays);
            this.groupBox_Storage.Controls.Add(this.numericUpDown_StoreDays);
            this.groupBox_Storage.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Storage.Name = "groupBox_Storage";
            this.groupBox_Storage.Size = new System.Drawing.Size(384, 104);
            this.groupBox_Storage.TabIndex = 0;
            this.groupBox_Storage.TabStop = false;
            this.groupBox_Storage.Text = "Local storage";
            // 
            // label_StoragePath
            // 
            this.label_StoragePath.AutoSize = true;
            this.label_StoragePath.Location = new System.Drawing.Point(8, 24);
            this.label_StoragePath.Name = "label_StoragePath";
            this.label_StoragePath.TabIndex = 0;
            this.label_StoragePath.Text = "Folder:";
            // 
            // textBox_StoragePath
            // 
            this.textBox_StoragePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_StoragePath.Location = new System.Drawing.Point(8, 42);
            this.textBox_StoragePath.Name = "textBox_StoragePath";
            this.textBox_StoragePath.Size = new System.Drawing.Size(332, 20);
            this.textBox_StoragePath.TabIndex = 1;
            // 
            // button_Browse
            // 
            this.button_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Browse.Location = new System.Drawing.Point(346, 40);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(30, 23);
            this.button_Browse.TabIndex = 2;
            this.button_Browse.Text = "...";
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // label_StoreDays
            // 
            this.label_StoreDays.AutoSize = true;
            this.label_StoreDays.Location = new System.Drawing.Point(8, 74);
            this.label_StoreDays.Name = "label_StoreDays";
            this.label_StoreDays.TabIndex = 3;
            this.label_StoreDays.Text = "Keep items (days):";
            // 
            // numericUpDown_StoreDays
            // 
            this.numericUpDown_StoreDays.Location = new System.Drawing.Point(140, 72);
            this.numericUpDown_StoreDays.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.numericUpDown_StoreDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_StoreDays.Name = "numericUpDown_StoreDays";
            this.numericUpDown_StoreDays.Size = new System.Drawing.Size(64, 20);
            this.numericUpDown_StoreDays.TabIndex = 4;
            this.numericUpDown_StoreDays.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // LocalDBSettingsControl
            // 
            this.Controls.Add(this.groupBox_Storage);
            this.Name = "LocalDBSettingsControl";
            this.Size = new System.Drawing.Size(400, 240);
            this.groupBox_Storage.ResumeLayout(false);
            this.groupBox_Storage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StoreDays)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Storage;
        private System.Windows.Forms.Label label_StoragePath;
        private System.Windows.Forms.TextBox textBox_StoragePath;
        private System.Windows.Forms.Button button_Browse;
        private System.Windows.Forms.Label label_StoreDays;
        private System.Windows.Forms.NumericUpDown numericUpDown_StoreDays;
    }
}
