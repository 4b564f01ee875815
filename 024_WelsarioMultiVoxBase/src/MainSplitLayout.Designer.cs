namespace Welsario.MultiVox.Base
{
    partial class MainSplitLayout
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mainSplit = new Welsario.Windows.Controls.StoreSplitContainer();
            this.horizontalSplit = new Welsario.Windows.Controls.StoreSplitContainer();
            this.controllerPanel = new System.Windows.Forms.Panel();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.horizontalSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Name = "mainSplit";
            // 
            // mainSplit.Panel1
            // 
            this.mainSplit.Panel1.Controls.Add(this.controllerPanel);
            // 
            // mainSplit.Panel2
            // 
            this.mainSplit.Panel2.Controls.Add(this.horizontalSplit);
            this.mainSplit.Size = new System.Drawing.Size(502, 396);
            this.mainSplit.SplitterDistance = 106;
            this.mainSplit.TabIndex = 0;
            // 
            // horizontalSplit
            // 
            this.horizontalSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horizontalSplit.Location = new System.Drawing.Point(0, 0);
            this.horizontalSplit.Name = "horizontalSplit";
            this.horizontalSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.horizontalSplit.Size = new System.Drawing.Size(392, 396);
            this.horizontalSplit.SplitterDistance = 306;
            this.horizontalSplit.TabIndex = 0;
            // 
            // controllerPanel
            // 
            this.controllerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controllerPanel.Location = new System.Drawing.Point(0, 0);
            this.controllerPanel.Name = "controllerPanel";
            this.controllerPanel.Size = new System.Drawing.Size(106, 396);
            this.controllerPanel.TabIndex = 0;
            // 
            // MainSplitLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplit);
            this.Name = "MainSplitLayout";
            this.Size = new System.Drawing.Size(502, 396);
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.horizontalSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Welsario.Windows.Controls.StoreSplitContainer mainSplit;
        private Welsario.Windows.Controls.StoreSplitContainer horizontalSplit;
        private System.Windows.Forms.Panel controllerPanel;
    }
}
