namespace Welsario.MultiVox.BaseControllers
{
    partial class LutsStoreControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LutsStoreControl));
            this.comboBox_LutItems = new System.Windows.Forms.ComboBox();
            this.button_OpenDialog = new System.Windows.Forms.Button();
            this.MainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // comboBox_LutItems
            // 
            this.comboBox_LutItems.AccessibleDescription = null;
            this.comboBox_LutItems.AccessibleName = null;
            resources.ApplyResources(this.comboBox_LutItems, "comboBox_LutItems");
            this.comboBox_LutItems.BackgroundImage = null;
            this.comboBox_LutItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LutItems.Font = null;
            this.comboBox_LutItems.FormattingEnabled = true;
            this.comboBox_LutItems.Name = "comboBox_LutItems";
            this.MainToolTip.SetToolTip(this.comboBox_LutItems, resources.GetString("comboBox_LutItems.ToolTip"));
            // 
            // button_OpenDialog
            // 
            this.button_OpenDialog.AccessibleDescription = null;
            this.button_OpenDialog.AccessibleName = null;
            resources.ApplyResources(this.button_OpenDialog, "button_OpenDialog");
            this.button_OpenDialog.BackgroundImage = null;
            this.button_OpenDialog.Font = null;
            this.button_OpenDialog.Name = "button_OpenDialog";
            this.MainToolTip.SetToolTip(this.button_OpenDialog, resources.GetString("button_OpenDialog.ToolTip"));
            this.button_OpenDialog.UseVisualStyleBackColor = true;
            this.button_OpenDialog.Click += new System.EventHandler(this.button_OpenDialog_Click);
            // 
            // LutsStoreControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_OpenDialog);
            this.Controls.Add(this.comboBox_LutItems);
            this.Font = null;
            this.Name = "LutsStoreControl";
            this.MainToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_OpenDialog;
        private System.Windows.Forms.ToolTip MainToolTip;
        public System.Windows.Forms.ComboBox comboBox_LutItems;
    }
}
