namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
	partial class OrientationDialogCreate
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrientationDialogCreate));
			this.button_OK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.maskedTextBox_X = new System.Windows.Forms.MaskedTextBox();
			this.maskedTextBox_Y = new System.Windows.Forms.MaskedTextBox();
			this.SuspendLayout();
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
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// maskedTextBox_X
			// 
			this.maskedTextBox_X.AccessibleDescription = null;
			this.maskedTextBox_X.AccessibleName = null;
			resources.ApplyResources(this.maskedTextBox_X, "maskedTextBox_X");
			this.maskedTextBox_X.BackgroundImage = null;
			this.maskedTextBox_X.Font = null;
			this.maskedTextBox_X.Name = "maskedTextBox_X";
			this.maskedTextBox_X.TextChanged += new System.EventHandler(this.maskedTextBox_X_TextChanged);
			// 
			// maskedTextBox_Y
			// 
			this.maskedTextBox_Y.AccessibleDescription = null;
			this.maskedTextBox_Y.AccessibleName = null;
			resources.ApplyResources(this.maskedTextBox_Y, "maskedTextBox_Y");
			this.maskedTextBox_Y.BackgroundImage = null;
			this.maskedTextBox_Y.Font = null;
			this.maskedTextBox_Y.Name = "maskedTextBox_Y";
			this.maskedTextBox_Y.TextChanged += new System.EventHandler(this.maskedTextBox_Y_TextChanged);
			// 
			// OrientationDialogCreate
			// 
			this.AcceptButton = this.button_OK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.maskedTextBox_Y);
			this.Controls.Add(this.maskedTextBox_X);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_OK);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.Name = "OrientationDialogCreate";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MaskedTextBox maskedTextBox_X;
		private System.Windows.Forms.MaskedTextBox maskedTextBox_Y;
	}
}
