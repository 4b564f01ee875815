using System;
using System.Drawing;
using System.Windows.Forms;

using Welsario.MultiVox.Base;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Math.MV3DMath;
using CompareType = Welsario.MultiVox.Base.CompareType;

namespace Welsario.MultiVox.BaseControllers
{
	partial class MergeForm
	{
      		/// <summary>
      		/// Designer variable used to keep track of non-visual components.
      		/// </summary>
      		System.ComponentModel.IContainer components = null;
      		
      		/// <summary>
      		/// Disposes resources used by the form.
      		/// </summary>
      		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      		protected override void Dispose(bool disposing)
      		{
      			if (disposing) {
      				if (components != null) {
      					components.Dispose();
      				}
      			}
      			base.Dispose(disposing);
      		}
      		
      		/// <summary>
      		/// This method is required for Windows Forms designer support.
      		/// Do not change the method contents inside the source code editor. The Forms designer might
      		/// not be able to load this method if it was changed manually.
      		/// </summary>
      		void InitializeComponent()
      		{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeForm));
				this.panel_ImagePanelTop = new System.Windows.Forms.Panel();
				this.panel_ImagePanelBottom = new System.Windows.Forms.Panel();
				this.button_MergeImages = new System.Windows.Forms.Button();
				this.panel_ResultImage = new System.Windows.Forms.Panel();
				this.label1 = new System.Windows.Forms.Label();
				this.trackBar_Quality = new System.Windows.Forms.TrackBar();
				((System.ComponentModel.ISupportInitialize)(this.trackBar_Quality)).BeginInit();
				this.SuspendLayout();
				// 
				// panel_ImagePanelTop
				// 
				this.panel_ImagePanelTop.AccessibleDescription = null;
				this.panel_ImagePanelTop.AccessibleName = null;
				resources.ApplyResources(this.panel_ImagePanelTop, "panel_ImagePanelTop");
				this.panel_ImagePanelTop.BackgroundImage = null;
				this.panel_ImagePanelTop.Font = null;
				this.panel_ImagePanelTop.Name = "panel_ImagePanelTop";
				// 
				// panel_ImagePanelBottom
				// 
				this.panel_ImagePanelBottom.AccessibleDescription = null;
				this.panel_ImagePanelBottom.AccessibleName = null;
				resources.ApplyResources(this.panel_ImagePanelBottom, "panel_ImagePanelBottom");
				this.panel_ImagePanelBottom.BackgroundImage = null;
				this.panel_ImagePanelBottom.Font = null;
				this.panel_ImagePanelBottom.Name = "panel_ImagePanelBottom";
				// 
				// button_MergeImages
				// 
				this.button_MergeImages.AccessibleDescription = null;
				this.button_MergeImages.AccessibleName = null;
				resources.ApplyResources(this.button_MergeImages, "button_MergeImages");
				this.button_MergeImages.BackgroundImage = null;
				this.button_MergeImages.Font = null;
				this.button_MergeImages.Name = "button_MergeImages";
				this.button_MergeImages.UseVisualStyleBackColor = true;
				this.button_MergeImages.Click += new System.EventHandler(this.button_MergeImages_Click);
				// 
				// panel_ResultImage
				// 
				this.panel_ResultImage.AccessibleDescription = null;
				this.panel_ResultImage.AccessibleName = null;
				resources.ApplyResources(this.panel_ResultImage, "panel_ResultImage");
				this.panel_ResultImage.BackgroundImage = null;
				this.panel_ResultImage.Font = null;
				this.panel_ResultImage.Name = "panel_ResultImage";
				// 
				// label1
				// 
				this.label1.AccessibleDescription = null;
				this.label1.AccessibleName = null;
				resources.ApplyResources(this.label1, "label1");
				this.label1.Font = null;
				this.label1.Name = "label1";
				// 
				// trackBar_Quality
				// 
				this.trackBar_Quality.AccessibleDescription = null;
				this.trackBar_Quality.AccessibleName = null;
				resources.ApplyResources(this.trackBar_Quality, "trackBar_Quality");
				this.trackBar_Quality.BackgroundImage = null;
				this.trackBar_Quality.Font = null;
				this.trackBar_Quality.Maximum = 4;
				this.trackBar_Quality.Minimum = 1;
				this.trackBar_Quality.Name = "trackBar_Quality";
				this.trackBar_Quality.Value = 1;
				// 
				// MergeForm
				// 
				this.AccessibleDescription = null;
				this.AccessibleName = null;
				resources.ApplyResources(this, "$this");
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.BackgroundImage = null;
				this.Controls.Add(this.trackBar_Quality);
				this.Controls.Add(this.label1);
				this.Controls.Add(this.panel_ResultImage);
				this.Controls.Add(this.button_MergeImages);
				this.Controls.Add(this.panel_ImagePanelBottom);
				this.Controls.Add(this.panel_ImagePanelTop);
				this.Font = null;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.Icon = null;
				this.Name = "MergeForm";
				((System.ComponentModel.ISupportInitialize)(this.trackBar_Quality)).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();
      		}

		private System.Windows.Forms.Panel panel_ImagePanelTop;
		private System.Windows.Forms.Panel panel_ImagePanelBottom;
		private System.Windows.Forms.Button button_MergeImages;
		private System.Windows.Forms.Panel panel_ResultImage;
        private Label label1;
        private TrackBar trackBar_Quality;
	}
}
