namespace Welsario.MultiVox.Base.Controls.ImageSeriesControl
{
    partial class SeriesItem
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_X = new System.Windows.Forms.Button();
            this.pictureBox_Item = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Item)).BeginInit();
            this.SuspendLayout();
            // 
            // button_X
            // 
            this.button_X.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_X.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_X.Location = new System.Drawing.Point(38, 3);
            this.button_X.Margin = new System.Windows.Forms.Padding(1);
            this.button_X.Name = "button_X";
            this.button_X.Size = new System.Drawing.Size(23, 23);
            this.button_X.TabIndex = 0;
            this.button_X.Text = "X";
            this.button_X.UseVisualStyleBackColor = true;
            this.button_X.Click += new System.EventHandler(this.button_X_Click);
            // 
            // pictureBox_Item
            // 
            this.pictureBox_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Item.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Item.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBox_Item.Name = "pictureBox_Item";
            this.pictureBox_Item.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Item.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Item.TabIndex = 1;
            this.pictureBox_Item.TabStop = false;
            // 
            // SeriesItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_X);
            this.Controls.Add(this.pictureBox_Item);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "SeriesItem";
            this.Size = new System.Drawing.Size(64, 64);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Item)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_X;
        private System.Windows.Forms.PictureBox pictureBox_Item;
    }
}
