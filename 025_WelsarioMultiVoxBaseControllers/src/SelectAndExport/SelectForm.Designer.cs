namespace Welsario.MultiVox.BaseControllers.SelectAndExport
{
  partial class SelectForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectForm));
      this.button_OK = new System.Windows.Forms.Button();
      this.panel_ImagePanel = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // button_OK
      // 
      resources.ApplyResources(this.button_OK, "button_OK");
      this.button_OK.Name = "button_OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // panel_ImagePanel
      // 
      resources.ApplyResources(this.panel_ImagePanel, "panel_ImagePanel");
      this.panel_ImagePanel.Name = "panel_ImagePanel";
      // 
      // SelectForm
      // 
      this.AcceptButton = this.button_OK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel_ImagePanel);
      this.Controls.Add(this.button_OK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MaximizeBox = false;
      this.Name = "SelectForm";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Panel panel_ImagePanel;
  }
}
