namespace Welsario.MultiVox.BaseControllers.SettingsTabs
{
	partial class OrientationDialogEdit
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrientationDialogEdit));
			this.button_OK = new System.Windows.Forms.Button();
			this.label_XLetter = new System.Windows.Forms.Label();
			this.label_YLetter = new System.Windows.Forms.Label();
			this.button_FlipH = new System.Windows.Forms.Button();
			this.button_FlipV = new System.Windows.Forms.Button();
			this.button_RL = new System.Windows.Forms.Button();
			this.button_RotateR = new System.Windows.Forms.Button();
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
			// label_XLetter
			// 
			this.label_XLetter.AccessibleDescription = null;
			this.label_XLetter.AccessibleName = null;
			resources.ApplyResources(this.label_XLetter, "label_XLetter");
			this.label_XLetter.Name = "label_XLetter";
			// 
			// label_YLetter
			// 
			this.label_YLetter.AccessibleDescription = null;
			this.label_YLetter.AccessibleName = null;
			resources.ApplyResources(this.label_YLetter, "label_YLetter");
			this.label_YLetter.Name = "label_YLetter";
			// 
			// button_FlipH
			// 
			this.button_FlipH.AccessibleDescription = null;
			this.button_FlipH.AccessibleName = null;
			resources.ApplyResources(this.button_FlipH, "button_FlipH");
			this.button_FlipH.BackgroundImage = null;
			this.button_FlipH.Font = null;
			this.button_FlipH.Image = Welsario.MultiVox.BaseControllers.Properties.Resources.Image_FlipLR;
			this.button_FlipH.Name = "button_FlipH";
			this.button_FlipH.UseVisualStyleBackColor = true;
			this.button_FlipH.Click += new System.EventHandler(this.button_FlipH_Click);
			// 
			// button_FlipV
			// 
			this.button_FlipV.AccessibleDescription = null;
			this.button_FlipV.AccessibleName = null;
			resources.ApplyResources(this.button_FlipV, "button_FlipV");
			this.button_FlipV.BackgroundImage = null;
			this.button_FlipV.Font = null;
			this.button_FlipV.Image = Welsario.MultiVox.BaseControllers.Properties.Resources.Image_FlipTB;
			this.button_FlipV.Name = "button_FlipV";
			this.button_FlipV.UseVisualStyleBackColor = true;
			this.button_FlipV.Click += new System.EventHandler(this.button_FlipV_Click);
			// 
			// button_RL
			// 
			this.button_RL.AccessibleDescription = null;
			this.button_RL.AccessibleName = null;
			resources.ApplyResources(this.button_RL, "button_RL");
			this.button_RL.BackgroundImage = null;
			this.button_RL.Font = null;
			this.button_RL.Image = Welsario.MultiVox.BaseControllers.Properties.Resources.Image_RotateL;
			this.button_RL.Name = "button_RL";
			this.button_RL.UseVisualStyleBackColor = true;
			this.button_RL.Click += new System.EventHandler(this.button_RL_Click);
			// 
			// button_RotateR
			// 
			this.button_RotateR.AccessibleDescription = null;
			this.button_RotateR.AccessibleName = null;
			resources.ApplyResources(this.button_RotateR, "button_RotateR");
			this.button_RotateR.BackgroundImage = null;
			this.button_RotateR.Font = null;
			this.button_RotateR.Image = Welsario.MultiVox.BaseControllers.Properties.Resources.Image_RotateR;
			this.button_RotateR.Name = "button_RotateR";
			this.button_RotateR.UseVisualStyleBackColor = true;
			this.button_RotateR.Click += new System.EventHandler(this.button_RotateR_Click);
			// 
			// OrientationDialogEdit
			// 
			this.AcceptButton = this.button_OK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.button_RotateR);
			this.Controls.Add(this.button_RL);
			this.Controls.Add(this.button_FlipV);
			this.Controls.Add(this.button_FlipH);
			this.Controls.Add(this.label_YLetter);
			this.Controls.Add(this.label_XLetter);
			this.Controls.Add(this.button_OK);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.Name = "OrientationDialogEdit";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label_XLetter;
		private System.Windows.Forms.Label label_YLetter;
		private System.Windows.Forms.Button button_FlipH;
		private System.Windows.Forms.Button button_FlipV;
		private System.Windows.Forms.Button button_RL;
		private System.Windows.Forms.Button button_RotateR;
	}
}
