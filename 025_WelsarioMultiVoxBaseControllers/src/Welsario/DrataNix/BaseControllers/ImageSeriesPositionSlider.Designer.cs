namespace Welsario.DrataNix.BaseControllers
{
    partial class ImageSeriesPositionSlider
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PositionLabel = new System.Windows.Forms.Label();
            this.PositionScroll = new System.Windows.Forms.HScrollBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.66116F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.33884F));
            this.tableLayoutPanel1.Controls.Add(this.PositionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PositionScroll, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // PositionLabel
            // 
            this.PositionLabel.AutoSize = true;
            this.PositionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PositionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PositionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PositionLabel.Location = new System.Drawing.Point(3, 0);
            this.PositionLabel.Name = "PositionLabel";
            this.PositionLabel.Size = new System.Drawing.Size(43, 29);
            this.PositionLabel.TabIndex = 0;
            this.PositionLabel.Text = "0/0";
            this.PositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PositionScroll
            // 
            this.PositionScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PositionScroll.Location = new System.Drawing.Point(49, 0);
            this.PositionScroll.Name = "PositionScroll";
            this.PositionScroll.Size = new System.Drawing.Size(191, 29);
            this.PositionScroll.TabIndex = 1;
            this.PositionScroll.ValueChanged += new System.EventHandler(this.PositionScroll_ValueChanged);
            this.PositionScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PositionScroll_Scroll);
            // 
            // ImageSeriesPositionSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ImageSeriesPositionSlider";
            this.Size = new System.Drawing.Size(240, 29);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label PositionLabel;
        private System.Windows.Forms.HScrollBar PositionScroll;
    }
}
