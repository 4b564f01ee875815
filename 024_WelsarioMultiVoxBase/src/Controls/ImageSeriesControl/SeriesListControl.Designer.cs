namespace Welsario.MultiVox.Base.Controls.ImageSeriesControl
{
    partial class SeriesListControl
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
            this.panel_Scroll = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_Panel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_Scroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Scroll
            // 
            this.panel_Scroll.AutoScroll = true;
            this.panel_Scroll.Controls.Add(this.flowLayoutPanel_Panel);
            this.panel_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Scroll.Location = new System.Drawing.Point(0, 0);
            this.panel_Scroll.Name = "panel_Scroll";
            this.panel_Scroll.Size = new System.Drawing.Size(150, 150);
            this.panel_Scroll.TabIndex = 0;
            // 
            // flowLayoutPanel_Panel
            // 
            this.flowLayoutPanel_Panel.AutoSize = true;
            this.flowLayoutPanel_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_Panel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_Panel.Name = "flowLayoutPanel_Panel";
            this.flowLayoutPanel_Panel.Size = new System.Drawing.Size(150, 0);
            this.flowLayoutPanel_Panel.TabIndex = 0;
            // 
            // SeriesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Scroll);
            this.Name = "SeriesListControl";
            this.panel_Scroll.ResumeLayout(false);
            this.panel_Scroll.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Scroll;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Panel;
    }
}
