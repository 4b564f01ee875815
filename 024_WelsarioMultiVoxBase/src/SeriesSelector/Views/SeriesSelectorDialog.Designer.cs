namespace Welsario.MultiVox.Base.SeriesSelector.Views
{
  partial class SeriesSelectorDialog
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesSelectorDialog));
      this.listView_Images = new System.Windows.Forms.ListView();
      this.button_OK = new System.Windows.Forms.Button();
      this.label_PutSeriesInCollection = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // listView_Images
      // 
      this.listView_Images.AccessibleDescription = null;
      this.listView_Images.AccessibleName = null;
      resources.ApplyResources(this.listView_Images, "listView_Images");
      this.listView_Images.BackgroundImage = null;
      this.listView_Images.Font = null;
      this.listView_Images.Name = "listView_Images";
      this.listView_Images.UseCompatibleStateImageBehavior = false;
      // 
      // button_OK
      // 
      this.button_OK.AccessibleDescription = null;
      this.button_OK.AccessibleName = null;
      resources.ApplyResources(this.button_OK, "button_OK");
      this.button_OK.BackgroundImage = null;
      this.button_OK.Font = null;
      this.button_OK.Name = "button_OK";
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // label_PutSeriesInCollection
      // 
      this.label_PutSeriesInCollection.AccessibleDescription = null;
      this.label_PutSeriesInCollection.AccessibleName = null;
      resources.ApplyResources(this.label_PutSeriesInCollection, "label_PutSeriesInCollection");
      this.label_PutSeriesInCollection.Font = null;
      this.label_PutSeriesInCollection.Name = "label_PutSeriesInCollection";
      // 
      // SeriesSelectorDialog
      // 
      this.AcceptButton = this.button_OK;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.label_PutSeriesInCollection);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.listView_Images);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = null;
      this.Name = "SeriesSelectorDialog";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ListView listView_Images;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Label label_PutSeriesInCollection;
  }
}
