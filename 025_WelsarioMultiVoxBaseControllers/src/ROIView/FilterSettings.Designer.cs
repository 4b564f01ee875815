namespace Welsario.MultiVox.BaseControllers.ROIView
{
  partial class FilterSettings
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterSettings));
      this.checkBox_Sharpen = new System.Windows.Forms.CheckBox();
      this.checkBox_Smooth = new System.Windows.Forms.CheckBox();
      this.hScrollBar_FilterLevel = new System.Windows.Forms.HScrollBar();
      this.button_FilterSeries = new System.Windows.Forms.Button();
      this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.checkBox_Magic = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // checkBox_Sharpen
      // 
      this.checkBox_Sharpen.AccessibleDescription = null;
      this.checkBox_Sharpen.AccessibleName = null;
      resources.ApplyResources(this.checkBox_Sharpen, "checkBox_Sharpen");
      this.checkBox_Sharpen.BackgroundImage = null;
      this.checkBox_Sharpen.Font = null;
      this.checkBox_Sharpen.Name = "checkBox_Sharpen";
      this.mainToolTip.SetToolTip(this.checkBox_Sharpen, resources.GetString("checkBox_Sharpen.ToolTip"));
      this.checkBox_Sharpen.UseVisualStyleBackColor = true;
      this.checkBox_Sharpen.CheckedChanged += new System.EventHandler(this.checkBox_Sharpen_CheckedChanged);
      // 
      // checkBox_Smooth
      // 
      this.checkBox_Smooth.AccessibleDescription = null;
      this.checkBox_Smooth.AccessibleName = null;
      resources.ApplyResources(this.checkBox_Smooth, "checkBox_Smooth");
      this.checkBox_Smooth.BackgroundImage = null;
      this.checkBox_Smooth.Font = null;
      this.checkBox_Smooth.Name = "checkBox_Smooth";
      this.mainToolTip.SetToolTip(this.checkBox_Smooth, resources.GetString("checkBox_Smooth.ToolTip"));
      this.checkBox_Smooth.UseVisualStyleBackColor = true;
      this.checkBox_Smooth.CheckedChanged += new System.EventHandler(this.checkBox_Smooth_CheckedChanged);
      // 
      // hScrollBar_FilterLevel
      // 
      this.hScrollBar_FilterLevel.AccessibleDescription = null;
      this.hScrollBar_FilterLevel.AccessibleName = null;
      resources.ApplyResources(this.hScrollBar_FilterLevel, "hScrollBar_FilterLevel");
      this.hScrollBar_FilterLevel.BackgroundImage = null;
      this.hScrollBar_FilterLevel.Font = null;
      this.hScrollBar_FilterLevel.LargeChange = 1;
      this.hScrollBar_FilterLevel.Maximum = 10;
      this.hScrollBar_FilterLevel.Minimum = 1;
      this.hScrollBar_FilterLevel.Name = "hScrollBar_FilterLevel";
      this.mainToolTip.SetToolTip(this.hScrollBar_FilterLevel, resources.GetString("hScrollBar_FilterLevel.ToolTip"));
      this.hScrollBar_FilterLevel.Value = 1;
      this.hScrollBar_FilterLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_FilterLevel_Scroll);
      // 
      // button_FilterSeries
      // 
      this.button_FilterSeries.AccessibleDescription = null;
      this.button_FilterSeries.AccessibleName = null;
      resources.ApplyResources(this.button_FilterSeries, "button_FilterSeries");
      this.button_FilterSeries.BackgroundImage = null;
      this.button_FilterSeries.Font = null;
      this.button_FilterSeries.Name = "button_FilterSeries";
      this.mainToolTip.SetToolTip(this.button_FilterSeries, resources.GetString("button_FilterSeries.ToolTip"));
      this.button_FilterSeries.UseVisualStyleBackColor = true;
      this.button_FilterSeries.Click += new System.EventHandler(this.button_FilterSeries_Click);
      // 
      // checkBox_Magic
      // 
      this.checkBox_Magic.AccessibleDescription = null;
      this.checkBox_Magic.AccessibleName = null;
      resources.ApplyResources(this.checkBox_Magic, "checkBox_Magic");
      this.checkBox_Magic.BackgroundImage = null;
      this.checkBox_Magic.Font = null;
      this.checkBox_Magic.Name = "checkBox_Magic";
      this.mainToolTip.SetToolTip(this.checkBox_Magic, resources.GetString("checkBox_Magic.ToolTip"));
      this.checkBox_Magic.UseVisualStyleBackColor = true;
      this.checkBox_Magic.CheckedChanged += new System.EventHandler(this.checkBox_Magic_CheckedChanged);
      // 
      // FilterSettings
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.button_FilterSeries);
      this.Controls.Add(this.hScrollBar_FilterLevel);
      this.Controls.Add(this.checkBox_Magic);
      this.Controls.Add(this.checkBox_Smooth);
      this.Controls.Add(this.checkBox_Sharpen);
      this.Font = null;
      this.Name = "FilterSettings";
      this.mainToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.CheckBox checkBox_Sharpen;
    private System.Windows.Forms.CheckBox checkBox_Smooth;
    private System.Windows.Forms.HScrollBar hScrollBar_FilterLevel;
    private System.Windows.Forms.Button button_FilterSeries;
    private System.Windows.Forms.ToolTip mainToolTip;
    private System.Windows.Forms.CheckBox checkBox_Magic;
  }
}
