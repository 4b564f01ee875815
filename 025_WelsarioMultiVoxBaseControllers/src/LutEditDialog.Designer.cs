namespace Welsario.MultiVox.BaseControllers
{
    partial class LutEditDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LutEditDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.listBox_LUTItems = new System.Windows.Forms.ListBox();
            this.button_DeleteSelected = new System.Windows.Forms.Button();
            this.button_AddCurrent = new System.Windows.Forms.Button();
            this.textBox_ModalityBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // listBox_LUTItems
            // 
            this.listBox_LUTItems.AccessibleDescription = null;
            this.listBox_LUTItems.AccessibleName = null;
            resources.ApplyResources(this.listBox_LUTItems, "listBox_LUTItems");
            this.listBox_LUTItems.BackgroundImage = null;
            this.listBox_LUTItems.Font = null;
            this.listBox_LUTItems.FormattingEnabled = true;
            this.listBox_LUTItems.Name = "listBox_LUTItems";
            this.listBox_LUTItems.SelectedIndexChanged += new System.EventHandler(this.listBox_LUTItems_SelectedIndexChanged);
            // 
            // button_DeleteSelected
            // 
            this.button_DeleteSelected.AccessibleDescription = null;
            this.button_DeleteSelected.AccessibleName = null;
            resources.ApplyResources(this.button_DeleteSelected, "button_DeleteSelected");
            this.button_DeleteSelected.BackgroundImage = null;
            this.button_DeleteSelected.Font = null;
            this.button_DeleteSelected.Name = "button_DeleteSelected";
            this.button_DeleteSelected.UseVisualStyleBackColor = true;
            this.button_DeleteSelected.Click += new System.EventHandler(this.button_DeleteSelected_Click);
            // 
            // button_AddCurrent
            // 
            this.button_AddCurrent.AccessibleDescription = null;
            this.button_AddCurrent.AccessibleName = null;
            resources.ApplyResources(this.button_AddCurrent, "button_AddCurrent");
            this.button_AddCurrent.BackgroundImage = null;
            this.button_AddCurrent.Font = null;
            this.button_AddCurrent.Name = "button_AddCurrent";
            this.button_AddCurrent.UseVisualStyleBackColor = true;
            this.button_AddCurrent.Click += new System.EventHandler(this.button_AddCurrent_Click);
            // 
            // textBox_ModalityBox
            // 
            this.textBox_ModalityBox.AccessibleDescription = null;
            this.textBox_ModalityBox.AccessibleName = null;
            resources.ApplyResources(this.textBox_ModalityBox, "textBox_ModalityBox");
            this.textBox_ModalityBox.BackgroundImage = null;
            this.textBox_ModalityBox.Font = null;
            this.textBox_ModalityBox.Name = "textBox_ModalityBox";
            this.textBox_ModalityBox.ReadOnly = true;
            // 
            // LutEditDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.textBox_ModalityBox);
            this.Controls.Add(this.button_AddCurrent);
            this.Controls.Add(this.button_DeleteSelected);
            this.Controls.Add(this.listBox_LUTItems);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "LutEditDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox_LUTItems;
        private System.Windows.Forms.Button button_DeleteSelected;
        private System.Windows.Forms.Button button_AddCurrent;
        private System.Windows.Forms.TextBox textBox_ModalityBox;
    }
}
