namespace Welsario.MultiVox.UI.Extended
{
    partial class TopControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopControl));
            this.mainToolStrip = new Welsario.MultiVox.Base.Controls.ToolStripEx();
            this.toolStripLabel_Intensity = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_LocalStorage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ImportDICOMFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CloseAllImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox_StoreLutItems = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ZoomArea = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LineMeasurement = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_LRatio = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Rectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Ellipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_LineIntensity = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_HistogramRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_EllipseDistribution = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_Stat = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Cursor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Loupe = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ROI = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_Print = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PrintOnPaper = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PrintOnPart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AutoLUT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AUTOTransform = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_AutoLayout = new System.Windows.Forms.ToolStripButton();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.ClickThrough = true;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_Intensity,
            this.toolStripSeparator4,
            this.toolStripButton_LocalStorage,
            this.toolStripButton_ImportDICOMFolder,
            this.toolStripButton_CloseAllImages,
            this.toolStripSeparator1,
            this.toolStripComboBox_StoreLutItems,
            this.toolStripSeparator2,
            this.toolStripButton_ZoomArea,
            this.toolStripButton_LineMeasurement,
            this.toolStripButton_LRatio,
            this.toolStripButton_Rectangle,
            this.toolStripButton_Ellipse,
            this.toolStripSeparator3,
            this.toolStripButton_LineIntensity,
            this.toolStripButton_HistogramRectangle,
            this.toolStripSeparator5,
            this.toolStripButton_EllipseDistribution,
            this.toolStripSeparator_Stat,
            this.toolStripButton_Cursor,
            this.toolStripButton_Loupe,
            this.toolStripButton_ROI,
            this.toolStripSeparator_Print,
            this.toolStripButton_PrintOnPaper,
            this.toolStripButton_PrintOnPart,
            this.toolStripSeparator8,
            this.toolStripButton_AutoLUT,
            this.toolStripButton_AUTOTransform,
            this.toolStripButton_AutoLayout});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(773, 25);
            this.mainToolStrip.TabIndex = 0;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // toolStripLabel_Intensity
            // 
            this.toolStripLabel_Intensity.AutoSize = false;
            this.toolStripLabel_Intensity.Name = "toolStripLabel_Intensity";
            this.toolStripLabel_Intensity.Size = new System.Drawing.Size(140, 22);
            this.toolStripLabel_Intensity.Text = "X: Y: I:";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_LocalStorage
            // 
            this.toolStripButton_LocalStorage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LocalStorage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_LocalStorage.Image")));
            this.toolStripButton_LocalStorage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LocalStorage.Name = "toolStripButton_LocalStorage";
            this.toolStripButton_LocalStorage.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_LocalStorage.Text = "Локальное DICOM хранилище";
            this.toolStripButton_LocalStorage.Click += new System.EventHandler(this.toolStripButton_LocalStorage_Click);
            // 
            // toolStripButton_ImportDICOMFolder
            // 
            this.toolStripButton_ImportDICOMFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ImportDICOMFolder.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.folder;
            this.toolStripButton_ImportDICOMFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ImportDICOMFolder.Name = "toolStripButton_ImportDICOMFolder";
            this.toolStripButton_ImportDICOMFolder.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ImportDICOMFolder.Text = "Импорт DICOM папки";
            this.toolStripButton_ImportDICOMFolder.Click += new System.EventHandler(this.toolStripButton_ImportDICOMFolder_Click);
            // 
            // toolStripButton_CloseAllImages
            // 
            this.toolStripButton_CloseAllImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CloseAllImages.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.delete;
            this.toolStripButton_CloseAllImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CloseAllImages.Name = "toolStripButton_CloseAllImages";
            this.toolStripButton_CloseAllImages.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_CloseAllImages.Text = "Закрыть все изображения";
            this.toolStripButton_CloseAllImages.Click += new System.EventHandler(this.toolStripButton_CloseAllImages_Click);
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
            // toolStripButton_ZoomArea
            // 
            this.toolStripButton_ZoomArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ZoomArea.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.ZoomArea_small;
            this.toolStripButton_ZoomArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ZoomArea.Name = "toolStripButton_ZoomArea";
            this.toolStripButton_ZoomArea.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ZoomArea.Text = "Увеличить область (CTRL + A)";
            this.toolStripButton_ZoomArea.ToolTipText = "Увеличить область (CTRL + A)";
            this.toolStripButton_ZoomArea.Click += new System.EventHandler(this.toolStripButton_ZoomArea_Click);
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
            // toolStripButton_LRatio
            // 
            this.toolStripButton_LRatio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LRatio.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.lines_ratio_16_copy;
            this.toolStripButton_LRatio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LRatio.Name = "toolStripButton_LRatio";
            this.toolStripButton_LRatio.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_LRatio.Text = "Отношение длин";
            this.toolStripButton_LRatio.ToolTipText = "Отношение длин (Ctrl + Y)";
            this.toolStripButton_LRatio.Click += new System.EventHandler(this.toolStripButton_LRatio_Click);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_LineIntensity
            // 
            this.toolStripButton_LineIntensity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_LineIntensity.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.intensity_line_sm;
            this.toolStripButton_LineIntensity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_LineIntensity.Name = "toolStripButton_LineIntensity";
            this.toolStripButton_LineIntensity.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_LineIntensity.Text = "Срез интенсивности";
            this.toolStripButton_LineIntensity.Click += new System.EventHandler(this.toolStripButton_LineIntensity_Click);
            // 
            // toolStripButton_HistogramRectangle
            // 
            this.toolStripButton_HistogramRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_HistogramRectangle.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.rect_btn_hist;
            this.toolStripButton_HistogramRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_HistogramRectangle.Name = "toolStripButton_HistogramRectangle";
            this.toolStripButton_HistogramRectangle.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_HistogramRectangle.Text = "Гистограмма";
            this.toolStripButton_HistogramRectangle.Click += new System.EventHandler(this.toolStripButton_HistogramRectangle_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator_Stat
            // 
            this.toolStripSeparator_Stat.Name = "toolStripSeparator_Stat";
            this.toolStripSeparator_Stat.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Cursor
            // 
            this.toolStripButton_Cursor.CheckOnClick = true;
            this.toolStripButton_Cursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Cursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Cursor.Name = "toolStripButton_Cursor";
            this.toolStripButton_Cursor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Cursor.Text = "C";
            this.toolStripButton_Cursor.ToolTipText = "Слежение между срезами (P)";
            this.toolStripButton_Cursor.CheckedChanged += new System.EventHandler(this.toolStripButton_Cursor_CheckedChanged);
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
            // toolStripButton_ROI
            // 
            this.toolStripButton_ROI.CheckOnClick = true;
            this.toolStripButton_ROI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ROI.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.region;
            this.toolStripButton_ROI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ROI.Name = "toolStripButton_ROI";
            this.toolStripButton_ROI.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ROI.Text = "Просмотр области интереса";
            this.toolStripButton_ROI.ToolTipText = "Просмотр области интереса (Ctrl + R)";
            this.toolStripButton_ROI.Click += new System.EventHandler(this.toolStripButton_ROI_Click);
            // 
            // toolStripSeparator_Print
            // 
            this.toolStripSeparator_Print.Name = "toolStripSeparator_Print";
            this.toolStripSeparator_Print.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_PrintOnPaper
            // 
            this.toolStripButton_PrintOnPaper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PrintOnPaper.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.printer1;
            this.toolStripButton_PrintOnPaper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PrintOnPaper.Name = "toolStripButton_PrintOnPaper";
            this.toolStripButton_PrintOnPaper.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_PrintOnPaper.Text = "Печать на бумагу";
            this.toolStripButton_PrintOnPaper.Click += new System.EventHandler(this.toolStripButton_PrintOnPaper_Click);
            // 
            // toolStripButton_PrintOnPart
            // 
            this.toolStripButton_PrintOnPart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_PrintOnPart.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.printer_part;
            this.toolStripButton_PrintOnPart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PrintOnPart.Name = "toolStripButton_PrintOnPart";
            this.toolStripButton_PrintOnPart.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_PrintOnPart.Text = "Печать на часть страницы";
            this.toolStripButton_PrintOnPart.Click += new System.EventHandler(this.toolStripButton_PrintOnPart_Click);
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
            // toolStripButton_AutoLayout
            // 
            this.toolStripButton_AutoLayout.CheckOnClick = true;
            this.toolStripButton_AutoLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_AutoLayout.Image = global::Welsario.MultiVox.UI.Extended.Properties.Resources.auto_layout_16x16;
            this.toolStripButton_AutoLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AutoLayout.Name = "toolStripButton_AutoLayout";
            this.toolStripButton_AutoLayout.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton_AutoLayout.Text = "Автораскладка изображений";
            this.toolStripButton_AutoLayout.ToolTipText = "Автораскладка изображений (W)";
            this.toolStripButton_AutoLayout.CheckedChanged += new System.EventHandler(this.toolStripButton_AutoLayout_CheckedChanged);
            // 
            // TopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStrip);
            this.Name = "TopControl";
            this.Size = new System.Drawing.Size(773, 24);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Welsario.MultiVox.Base.Controls.ToolStripEx mainToolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_ImportDICOMFolder;
        private System.Windows.Forms.ToolStripButton toolStripButton_CloseAllImages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_StoreLutItems;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_LineMeasurement;
        private System.Windows.Forms.ToolStripButton toolStripButton_Rectangle;
        private System.Windows.Forms.ToolStripButton toolStripButton_Ellipse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_LineIntensity;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_Intensity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_HistogramRectangle;
        private System.Windows.Forms.ToolStripButton toolStripButton_EllipseDistribution;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Stat;
        private System.Windows.Forms.ToolStripButton toolStripButton_Loupe;
        private System.Windows.Forms.ToolStripButton toolStripButton_LocalStorage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Print;
        private System.Windows.Forms.ToolStripButton toolStripButton_PrintOnPaper;
        private System.Windows.Forms.ToolStripButton toolStripButton_Cursor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton_AutoLUT;
        private System.Windows.Forms.ToolStripButton toolStripButton_AUTOTransform;
        private System.Windows.Forms.ToolStripButton toolStripButton_AutoLayout;
        private System.Windows.Forms.ToolStripButton toolStripButton_PrintOnPart;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomArea;
        private System.Windows.Forms.ToolStripButton toolStripButton_ROI;
        private System.Windows.Forms.ToolStripButton toolStripButton_LRatio;
    }
}
