namespace Welsario.MultiVox.BaseControllers.Mammo.HighpassMammo {
	partial class HighpassMethodUI {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighpassMethodUI));
			this.button_Update = new Telerik.WinControls.UI.RadButton();
			this.label_SpotSize = new Telerik.WinControls.UI.RadLabel();
			this.label_Distance = new Telerik.WinControls.UI.RadLabel();
			this.label_Threshold = new Telerik.WinControls.UI.RadLabel();
			this.numericUpDown_SpotSize = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_CalcDistance = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Threshold = new System.Windows.Forms.NumericUpDown();
			this.label_CalcNum = new System.Windows.Forms.Label();
			this.numericUpDown_CalcInGroup = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.button_Update)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label_SpotSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label_Distance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label_Threshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpotSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CalcDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Threshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CalcInGroup)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Update
			// 
			this.button_Update.AccessibleDescription = null;
			this.button_Update.AccessibleName = null;
			resources.ApplyResources(this.button_Update, "button_Update");
			this.button_Update.BackgroundImage = null;
			this.button_Update.Font = null;
			this.button_Update.Name = "button_Update";
			this.button_Update.RootElement.AccessibleDescription = resources.GetString("button_Update.RootElement.AccessibleDescription");
			this.button_Update.RootElement.AccessibleName = resources.GetString("button_Update.RootElement.AccessibleName");
			this.button_Update.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Update.RootElement.Alignment")));
			this.button_Update.RootElement.AngleTransform = ((float)(resources.GetObject("button_Update.RootElement.AngleTransform")));
			this.button_Update.RootElement.FlipText = ((bool)(resources.GetObject("button_Update.RootElement.FlipText")));
			this.button_Update.RootElement.KeyTip = resources.GetString("button_Update.RootElement.KeyTip");
			this.button_Update.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("button_Update.RootElement.Margin")));
			this.button_Update.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("button_Update.RootElement.Padding")));
			this.button_Update.RootElement.Text = null;
			this.button_Update.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("button_Update.RootElement.TextOrientation")));
			this.button_Update.RootElement.ToolTipText = resources.GetString("button_Update.RootElement.ToolTipText");
			this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
			// 
			// label_SpotSize
			// 
			this.label_SpotSize.AccessibleDescription = null;
			this.label_SpotSize.AccessibleName = null;
			resources.ApplyResources(this.label_SpotSize, "label_SpotSize");
			this.label_SpotSize.BackgroundImage = null;
			this.label_SpotSize.Font = null;
			this.label_SpotSize.Image = null;
			this.label_SpotSize.Name = "label_SpotSize";
			this.label_SpotSize.RootElement.AccessibleDescription = resources.GetString("label_SpotSize.RootElement.AccessibleDescription");
			this.label_SpotSize.RootElement.AccessibleName = resources.GetString("label_SpotSize.RootElement.AccessibleName");
			this.label_SpotSize.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("label_SpotSize.RootElement.Alignment")));
			this.label_SpotSize.RootElement.AngleTransform = ((float)(resources.GetObject("label_SpotSize.RootElement.AngleTransform")));
			this.label_SpotSize.RootElement.FlipText = ((bool)(resources.GetObject("label_SpotSize.RootElement.FlipText")));
			this.label_SpotSize.RootElement.KeyTip = resources.GetString("label_SpotSize.RootElement.KeyTip");
			this.label_SpotSize.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("label_SpotSize.RootElement.Margin")));
			this.label_SpotSize.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("label_SpotSize.RootElement.Padding")));
			this.label_SpotSize.RootElement.Text = null;
			this.label_SpotSize.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("label_SpotSize.RootElement.TextOrientation")));
			this.label_SpotSize.RootElement.ToolTipText = resources.GetString("label_SpotSize.RootElement.ToolTipText");
			// 
			// label_Distance
			// 
			this.label_Distance.AccessibleDescription = null;
			this.label_Distance.AccessibleName = null;
			resources.ApplyResources(this.label_Distance, "label_Distance");
			this.label_Distance.BackgroundImage = null;
			this.label_Distance.Font = null;
			this.label_Distance.Image = null;
			this.label_Distance.Name = "label_Distance";
			this.label_Distance.RootElement.AccessibleDescription = resources.GetString("label_Distance.RootElement.AccessibleDescription");
			this.label_Distance.RootElement.AccessibleName = resources.GetString("label_Distance.RootElement.AccessibleName");
			this.label_Distance.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Distance.RootElement.Alignment")));
			this.label_Distance.RootElement.AngleTransform = ((float)(resources.GetObject("label_Distance.RootElement.AngleTransform")));
			this.label_Distance.RootElement.FlipText = ((bool)(resources.GetObject("label_Distance.RootElement.FlipText")));
			this.label_Distance.RootElement.KeyTip = resources.GetString("label_Distance.RootElement.KeyTip");
			this.label_Distance.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("label_Distance.RootElement.Margin")));
			this.label_Distance.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("label_Distance.RootElement.Padding")));
			this.label_Distance.RootElement.Text = null;
			this.label_Distance.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("label_Distance.RootElement.TextOrientation")));
			this.label_Distance.RootElement.ToolTipText = resources.GetString("label_Distance.RootElement.ToolTipText");
			// 
			// label_Threshold
			// 
			this.label_Threshold.AccessibleDescription = null;
			this.label_Threshold.AccessibleName = null;
			resources.ApplyResources(this.label_Threshold, "label_Threshold");
			this.label_Threshold.BackgroundImage = null;
			this.label_Threshold.Font = null;
			this.label_Threshold.Image = null;
			this.label_Threshold.Name = "label_Threshold";
			this.label_Threshold.RootElement.AccessibleDescription = resources.GetString("label_Threshold.RootElement.AccessibleDescription");
			this.label_Threshold.RootElement.AccessibleName = resources.GetString("label_Threshold.RootElement.AccessibleName");
			this.label_Threshold.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Threshold.RootElement.Alignment")));
			this.label_Threshold.RootElement.AngleTransform = ((float)(resources.GetObject("label_Threshold.RootElement.AngleTransform")));
			this.label_Threshold.RootElement.FlipText = ((bool)(resources.GetObject("label_Threshold.RootElement.FlipText")));
			this.label_Threshold.RootElement.KeyTip = resources.GetString("label_Threshold.RootElement.KeyTip");
			this.label_Threshold.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("label_Threshold.RootElement.Margin")));
			this.label_Threshold.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("label_Threshold.RootElement.Padding")));
			this.label_Threshold.RootElement.Text = null;
			this.label_Threshold.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("label_Threshold.RootElement.TextOrientation")));
			this.label_Threshold.RootElement.ToolTipText = resources.GetString("label_Threshold.RootElement.ToolTipText");
			// 
			// numericUpDown_SpotSize
			// 
			this.numericUpDown_SpotSize.AccessibleDescription = null;
			this.numericUpDown_SpotSize.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_SpotSize, "numericUpDown_SpotSize");
			this.numericUpDown_SpotSize.DecimalPlaces = 2;
			this.numericUpDown_SpotSize.Font = null;
			this.numericUpDown_SpotSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDown_SpotSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDown_SpotSize.Name = "numericUpDown_SpotSize";
			this.numericUpDown_SpotSize.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.numericUpDown_SpotSize.ValueChanged += new System.EventHandler(this.numericUpDown_SpotSize_ValueChanged);
			// 
			// numericUpDown_CalcDistance
			// 
			this.numericUpDown_CalcDistance.AccessibleDescription = null;
			this.numericUpDown_CalcDistance.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_CalcDistance, "numericUpDown_CalcDistance");
			this.numericUpDown_CalcDistance.DecimalPlaces = 2;
			this.numericUpDown_CalcDistance.Font = null;
			this.numericUpDown_CalcDistance.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.numericUpDown_CalcDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDown_CalcDistance.Name = "numericUpDown_CalcDistance";
			this.numericUpDown_CalcDistance.Value = new decimal(new int[] {
            400,
            0,
            0,
            131072});
			this.numericUpDown_CalcDistance.ValueChanged += new System.EventHandler(this.numericUpDown_CalcDistance_ValueChanged);
			// 
			// numericUpDown_Threshold
			// 
			this.numericUpDown_Threshold.AccessibleDescription = null;
			this.numericUpDown_Threshold.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_Threshold, "numericUpDown_Threshold");
			this.numericUpDown_Threshold.DecimalPlaces = 3;
			this.numericUpDown_Threshold.Font = null;
			this.numericUpDown_Threshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.numericUpDown_Threshold.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            196608});
			this.numericUpDown_Threshold.Minimum = new decimal(new int[] {
            98,
            0,
            0,
            131072});
			this.numericUpDown_Threshold.Name = "numericUpDown_Threshold";
			this.numericUpDown_Threshold.Value = new decimal(new int[] {
            997,
            0,
            0,
            196608});
			this.numericUpDown_Threshold.ValueChanged += new System.EventHandler(this.numericUpDown_Threshold_ValueChanged);
			// 
			// label_CalcNum
			// 
			this.label_CalcNum.AccessibleDescription = null;
			this.label_CalcNum.AccessibleName = null;
			resources.ApplyResources(this.label_CalcNum, "label_CalcNum");
			this.label_CalcNum.Font = null;
			this.label_CalcNum.Name = "label_CalcNum";
			// 
			// numericUpDown_CalcInGroup
			// 
			this.numericUpDown_CalcInGroup.AccessibleDescription = null;
			this.numericUpDown_CalcInGroup.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_CalcInGroup, "numericUpDown_CalcInGroup");
			this.numericUpDown_CalcInGroup.Font = null;
			this.numericUpDown_CalcInGroup.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDown_CalcInGroup.Name = "numericUpDown_CalcInGroup";
			this.numericUpDown_CalcInGroup.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDown_CalcInGroup.ValueChanged += new System.EventHandler(this.numericUpDown_CalcInGroup_ValueChanged);
			// 
			// HighpassMethodUI
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.numericUpDown_CalcInGroup);
			this.Controls.Add(this.label_CalcNum);
			this.Controls.Add(this.numericUpDown_Threshold);
			this.Controls.Add(this.numericUpDown_CalcDistance);
			this.Controls.Add(this.numericUpDown_SpotSize);
			this.Controls.Add(this.label_Threshold);
			this.Controls.Add(this.label_Distance);
			this.Controls.Add(this.label_SpotSize);
			this.Controls.Add(this.button_Update);
			this.Font = null;
			this.Name = "HighpassMethodUI";
			((System.ComponentModel.ISupportInitialize)(this.button_Update)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label_SpotSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label_Distance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label_Threshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpotSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CalcDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Threshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CalcInGroup)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		private Telerik.WinControls.UI.RadButton button_Update;
		private Telerik.WinControls.UI.RadLabel label_SpotSize;
		private Telerik.WinControls.UI.RadLabel label_Distance;
		private Telerik.WinControls.UI.RadLabel label_Threshold;
		private System.Windows.Forms.NumericUpDown numericUpDown_SpotSize;
		private System.Windows.Forms.NumericUpDown numericUpDown_CalcDistance;
		private System.Windows.Forms.NumericUpDown numericUpDown_Threshold;
		private System.Windows.Forms.Label label_CalcNum;
		private System.Windows.Forms.NumericUpDown numericUpDown_CalcInGroup;
	}
}
