namespace Welsario.MultiVox.SeriesBrowserControl
{
    partial class PatientTab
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientTab));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button_Sort = new System.Windows.Forms.Button();
            this.button_ShowKeySeries = new System.Windows.Forms.Button();
            this.button_ShowAllImages = new System.Windows.Forms.Button();
            this.seriesFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Font = null;
            this.mainToolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.button_Sort);
            this.splitContainer1.Panel2.Controls.Add(this.button_ShowKeySeries);
            this.splitContainer1.Panel2.Controls.Add(this.button_ShowAllImages);
            this.splitContainer1.Panel2.Controls.Add(this.seriesFlow);
            this.splitContainer1.Panel2.Font = null;
            this.mainToolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.mainToolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // button_Sort
            // 
            this.button_Sort.AccessibleDescription = null;
            this.button_Sort.AccessibleName = null;
            resources.ApplyResources(this.button_Sort, "button_Sort");
            this.button_Sort.BackgroundImage = null;
            this.button_Sort.Font = null;
            this.button_Sort.Name = "button_Sort";
            this.mainToolTip.SetToolTip(this.button_Sort, resources.GetString("button_Sort.ToolTip"));
            this.button_Sort.UseVisualStyleBackColor = true;
            // 
            // button_ShowKeySeries
            // 
            this.button_ShowKeySeries.AccessibleDescription = null;
            this.button_ShowKeySeries.AccessibleName = null;
            resources.ApplyResources(this.button_ShowKeySeries, "button_ShowKeySeries");
            this.button_ShowKeySeries.BackgroundImage = null;
            this.button_ShowKeySeries.Font = null;
            this.button_ShowKeySeries.Name = "button_ShowKeySeries";
            this.mainToolTip.SetToolTip(this.button_ShowKeySeries, resources.GetString("button_ShowKeySeries.ToolTip"));
            this.button_ShowKeySeries.UseVisualStyleBackColor = true;
            this.button_ShowKeySeries.Click += new System.EventHandler(this.button_ShowKeySeries_Click);
            // 
            // button_ShowAllImages
            // 
            this.button_ShowAllImages.AccessibleDescription = null;
            this.button_ShowAllImages.AccessibleName = null;
            resources.ApplyResources(this.button_ShowAllImages, "button_ShowAllImages");
            this.button_ShowAllImages.BackgroundImage = null;
            this.button_ShowAllImages.Font = null;
            this.button_ShowAllImages.Name = "button_ShowAllImages";
            this.mainToolTip.SetToolTip(this.button_ShowAllImages, resources.GetString("button_ShowAllImages.ToolTip"));
            this.button_ShowAllImages.UseVisualStyleBackColor = true;
            this.button_ShowAllImages.Click += new System.EventHandler(this.button_ShowAllImages_Click);
            // 
            // seriesFlow
            // 
            this.seriesFlow.AccessibleDescription = null;
            this.seriesFlow.AccessibleName = null;
            resources.ApplyResources(this.seriesFlow, "seriesFlow");
            this.seriesFlow.BackColor = System.Drawing.Color.Black;
            this.seriesFlow.BackgroundImage = null;
            this.seriesFlow.Font = null;
            this.seriesFlow.Name = "seriesFlow";
            this.mainToolTip.SetToolTip(this.seriesFlow, resources.GetString("seriesFlow.ToolTip"));
            // 
            // PatientTab
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Font = null;
            this.Name = "PatientTab";
            this.mainToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel seriesFlow;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_ShowAllImages;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.Button button_ShowKeySeries;
        private System.Windows.Forms.Button button_Sort;
    }
}
