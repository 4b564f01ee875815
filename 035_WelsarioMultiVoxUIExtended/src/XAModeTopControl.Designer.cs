namespace Welsario.MultiVox.UI.Extended
{
    partial class XAModeTopControl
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
            this.mainToolStrip = new Welsario.MultiVox.Base.Controls.ToolStripEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox_StoreLutItems = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_LineMeasurement = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Rectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Ellipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Loupe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AutoLUT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AUTOTransform = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_EllipseDistribution = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Calibration = new System.Windows.Forms.ToolStripButton();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.ClickThrough = true;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripComboBox_StoreLutItems,
            this.toolStripSeparator2,
            this.toolStripButton_LineMeasurement,
            this.toolStripButton_Rectangle,
            this.toolStripButton_Ellipse,
            this.toolStripSeparator5,
            this.toolStripButton_Loupe,
            this.toolStripSeparator8,
            this.toolStripButton_AutoLUT,
            this.toolStripButton_AUTOTransform,
            this.toolStripSeparator3,
            this.toolStripButton_EllipseDistribution,
            this.toolStripSeparator4,
            this.toolStripButton_Calibration});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(773, 25);
            this.mainToolStrip.TabIndex = 0;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBox_StoreLutItems
            // 
            this.toolStripComboBox_StoreLutItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_StoreLutItems.Name = "toolStripComboBox_StoreLutItems";
            this.toolStripComboBox_StoreLutItems.Size = new System.Drawing.Size(141, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_LineMeasurement
            // 
            this.toolStripButton_LineMeasurement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LineMeasurement.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.line_btn_sm;
            this.toolStripButton_LineMeasurement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LineMeasurement.Name = "toolStripButton_LineMeasurement";
            this.toolStripButton_LineMeasurement.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_LineMeasurement.Text = "Линия";
            this.toolStripButton_LineMeasurement.ToolTipText = "Линия (L)";
            this.toolStripButton_LineMeasurement.Click += new System.EventHandler(this.toolStripButton_LineMeasurement_Click);
            // 
            // toolStripButton_Rectangle
            // 
            this.toolStripButton_Rectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Rectangle.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.rect_btn;
            this.toolStripButton_Rectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Rectangle.Name = "toolStripButton_Rectangle";
            this.toolStripButton_Rectangle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Rectangle.Text = "Прямоугольник";
            this.toolStripButton_Rectangle.ToolTipText = "Прямоугольник (A)";
            this.toolStripButton_Rectangle.Click += new System.EventHandler(this.toolStripButton_Rectangle_Click);
            // 
            // toolStripButton_Ellipse
            // 
            this.toolStripButton_Ellipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Ellipse.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.ellipse_btn_sm;
            this.toolStripButton_Ellipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Ellipse.Name = "toolStripButton_Ellipse";
            this.toolStripButton_Ellipse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Ellipse.Text = "Эллипс";
            this.toolStripButton_Ellipse.Click += new System.EventHandler(this.toolStripButton_Ellipse_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Loupe
            // 
            this.toolStripButton_Loupe.CheckOnClick = true;
            this.toolStripButton_Loupe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Loupe.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.view1;
            this.toolStripButton_Loupe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Loupe.Name = "toolStripButton_Loupe";
            this.toolStripButton_Loupe.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Loupe.Text = "Лупа";
            this.toolStripButton_Loupe.ToolTipText = "Лупа (Ctrl + L)";
            this.toolStripButton_Loupe.CheckedChanged += new System.EventHandler(this.toolStripButton_Loupe_CheckedChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_AutoLUT
            // 
            this.toolStripButton_AutoLUT.CheckOnClick = true;
            this.toolStripButton_AutoLUT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_AutoLUT.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.auto_intensity_16x16;
            this.toolStripButton_AutoLUT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AutoLUT.Name = "toolStripButton_AutoLUT";
            this.toolStripButton_AutoLUT.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_AutoLUT.Text = "AUTO B/C";
            this.toolStripButton_AutoLUT.ToolTipText = "Автоматически применять преобразование яркости к серии (B)";
            this.toolStripButton_AutoLUT.CheckedChanged += new System.EventHandler(this.toolStripButton_AutoLUT_CheckedChanged);
            // 
            // toolStripButton_AUTOTransform
            // 
            this.toolStripButton_AUTOTransform.CheckOnClick = true;
            this.toolStripButton_AUTOTransform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_AUTOTransform.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.auto_transform_16x16;
            this.toolStripButton_AUTOTransform.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AUTOTransform.Name = "toolStripButton_AUTOTransform";
            this.toolStripButton_AUTOTransform.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_AUTOTransform.Text = "AUTO T";
            this.toolStripButton_AUTOTransform.ToolTipText = "Автоматически применять преобразования геометрии к серии (T)";
            this.toolStripButton_AUTOTransform.CheckedChanged += new System.EventHandler(this.toolStripButton_AUTOTransform_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_EllipseDistribution
            // 
            this.toolStripButton_EllipseDistribution.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_EllipseDistribution.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.ellipse_btn_sm_distr;
            this.toolStripButton_EllipseDistribution.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EllipseDistribution.Name = "toolStripButton_EllipseDistribution";
            this.toolStripButton_EllipseDistribution.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_EllipseDistribution.Text = "Распределение интенсивности";
            this.toolStripButton_EllipseDistribution.Click += new System.EventHandler(this.toolStripButton_EllipseDistribution_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Calibration
            // 
            this.toolStripButton_Calibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Calibration.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.Ruler_16x16;
            this.toolStripButton_Calibration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Calibration.Name = "toolStripButton_Calibration";
            this.toolStripButton_Calibration.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Calibration.Text = "Линия";
            this.toolStripButton_Calibration.ToolTipText = "Калибровка изображения";
            this.toolStripButton_Calibration.Click += new System.EventHandler(this.toolStripButton_Calibration_Click);
            // 
            // XAModeTopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStrip);
            this.Name = "XAModeTopControl";
            this.Size = new System.Drawing.Size(773, 24);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Welsario.MultiVox.Base.Controls.ToolStripEx mainToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_StoreLutItems;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_LineMeasurement;
        private System.Windows.Forms.ToolStripButton toolStripButton_Rectangle;
        private System.Windows.Forms.ToolStripButton toolStripButton_Ellipse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_Loupe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton_AutoLUT;
        private System.Windows.Forms.ToolStripButton toolStripButton_AUTOTransform;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_Calibration;
        private System.Windows.Forms.ToolStripButton toolStripButton_EllipseDistribution;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
