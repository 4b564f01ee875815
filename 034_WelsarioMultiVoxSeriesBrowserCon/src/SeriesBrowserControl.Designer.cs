namespace Welsario.MultiVox.SeriesBrowserControl
{
    partial class SeriesBrowserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesBrowserControl));
            this.TypeTab = new System.Windows.Forms.TabControl();
            this.unsortedTab = new System.Windows.Forms.TabPage();
            this.TypeTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypeTab
            // 
            this.TypeTab.CausesValidation = false;
            this.TypeTab.Controls.Add(this.unsortedTab);
            resources.ApplyResources(this.TypeTab, "TypeTab");
            this.TypeTab.HotTrack = true;
            this.TypeTab.Name = "TypeTab";
            this.TypeTab.SelectedIndex = 0;
            this.TypeTab.SelectedIndexChanged += new System.EventHandler(this.TypeTab_SelectedIndexChanged);
            // 
            // unsortedTab
            // 
            this.unsortedTab.CausesValidation = false;
            resources.ApplyResources(this.unsortedTab, "unsortedTab");
            this.unsortedTab.Name = "unsortedTab";
            this.unsortedTab.UseVisualStyleBackColor = true;
            // 
            // SeriesBrowserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TypeTab);
            this.Name = "SeriesBrowserControl";
            this.TypeTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
