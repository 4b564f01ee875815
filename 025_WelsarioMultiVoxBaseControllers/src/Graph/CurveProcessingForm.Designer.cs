namespace Welsario.MultiVox.BaseControllers.Graph
{
    partial class CurveProcessingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveProcessingForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_NewWindow = new System.Windows.Forms.RadioButton();
            this.radioButton_NewCurves = new System.Windows.Forms.RadioButton();
            this.radioButton_Into = new System.Windows.Forms.RadioButton();
            this.button_OK = new System.Windows.Forms.Button();
            this.panel_ProcessControl = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.radioButton_NewWindow);
            this.groupBox1.Controls.Add(this.radioButton_NewCurves);
            this.groupBox1.Controls.Add(this.radioButton_Into);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton_NewWindow
            // 
            this.radioButton_NewWindow.AccessibleDescription = null;
            this.radioButton_NewWindow.AccessibleName = null;
            resources.ApplyResources(this.radioButton_NewWindow, "radioButton_NewWindow");
            this.radioButton_NewWindow.BackgroundImage = null;
            this.radioButton_NewWindow.Font = null;
            this.radioButton_NewWindow.Name = "radioButton_NewWindow";
            this.radioButton_NewWindow.TabStop = true;
            this.radioButton_NewWindow.UseVisualStyleBackColor = true;
            // 
            // radioButton_NewCurves
            // 
            this.radioButton_NewCurves.AccessibleDescription = null;
            this.radioButton_NewCurves.AccessibleName = null;
            resources.ApplyResources(this.radioButton_NewCurves, "radioButton_NewCurves");
            this.radioButton_NewCurves.BackgroundImage = null;
            this.radioButton_NewCurves.Font = null;
            this.radioButton_NewCurves.Name = "radioButton_NewCurves";
            this.radioButton_NewCurves.TabStop = true;
            this.radioButton_NewCurves.UseVisualStyleBackColor = true;
            // 
            // radioButton_Into
            // 
            this.radioButton_Into.AccessibleDescription = null;
            this.radioButton_Into.AccessibleName = null;
            resources.ApplyResources(this.radioButton_Into, "radioButton_Into");
            this.radioButton_Into.BackgroundImage = null;
            this.radioButton_Into.Font = null;
            this.radioButton_Into.Name = "radioButton_Into";
            this.radioButton_Into.TabStop = true;
            this.radioButton_Into.UseVisualStyleBackColor = true;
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
            // panel_ProcessControl
            // 
            this.panel_ProcessControl.AccessibleDescription = null;
            this.panel_ProcessControl.AccessibleName = null;
            resources.ApplyResources(this.panel_ProcessControl, "panel_ProcessControl");
            this.panel_ProcessControl.BackgroundImage = null;
            this.panel_ProcessControl.Font = null;
            this.panel_ProcessControl.Name = "panel_ProcessControl";
            // 
            // CurveProcessingForm
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel_ProcessControl);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "CurveProcessingForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_NewWindow;
        private System.Windows.Forms.RadioButton radioButton_NewCurves;
        private System.Windows.Forms.RadioButton radioButton_Into;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Panel panel_ProcessControl;
    }
}
