/*
 * A user control whose two check boxes mirror the ViewColorMask and ViewSpots flags of a
 * ViewParameters object. Ticking either box writes the new value into that object and asks the
 * processor to redraw.
 */
using System;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welsario.MultiVox.BaseControllers.Mammo.Presenters
{
	public class ViewParametersUI : UserControl
	{
		private IContainer components;
		private CheckBox checkBox_ViewColors;
		private CheckBox checkBox_ViewSpots;
		private readonly IMammoProcessor processor;
		private readonly ViewParameters view;

		public ViewParametersUI(ViewParameters view, IMammoProcessor processor)
		{
			this.processor = processor;
			this.view = view;
			InitializeComponent();
			// Handlers are already attached by InitializeComponent, so these assignments can raise
			// CheckedChanged, but the equality test there then skips UpdateView.
			checkBox_ViewColors.Checked = view.ViewColorMask;
			checkBox_ViewSpots.Checked = view.ViewSpots;
		}

		private void checkBox_ViewColors_CheckedChanged(object sender, EventArgs e)
		{
			// Only a real difference updates the view and triggers a redraw.
			if (checkBox_ViewColors.Checked != view.ViewColorMask)
			{
				view.ViewColorMask = checkBox_ViewColors.Checked;
				processor.UpdateView();
			}
		}

		private void checkBox_ViewSpots_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_ViewSpots.Checked != view.ViewSpots)
			{
				view.ViewSpots = checkBox_ViewSpots.Checked;
				processor.UpdateView();
			}
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewParametersUI));
			this.checkBox_ViewColors = new System.Windows.Forms.CheckBox();
			this.checkBox_ViewSpots = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkBox_ViewColors
			// 
			this.checkBox_ViewColors.AccessibleDescription = null;
			this.checkBox_ViewColors.AccessibleName = null;
			resources.ApplyResources(this.checkBox_ViewColors, "checkBox_ViewColors");
			this.checkBox_ViewColors.BackgroundImage = null;
			this.checkBox_ViewColors.Font = null;
			this.checkBox_ViewColors.Name = "checkBox_ViewColors";
			this.checkBox_ViewColors.UseVisualStyleBackColor = true;
			this.checkBox_ViewColors.CheckedChanged += new System.EventHandler(this.checkBox_ViewColors_CheckedChanged);
			// 
			// checkBox_ViewSpots
			// 
			this.checkBox_ViewSpots.AccessibleDescription = null;
			this.checkBox_ViewSpots.AccessibleName = null;
			resources.ApplyResources(this.checkBox_ViewSpots, "checkBox_ViewSpots");
			this.checkBox_ViewSpots.BackgroundImage = null;
			this.checkBox_ViewSpots.Font = null;
			this.checkBox_ViewSpots.Name = "checkBox_ViewSpots";
			this.checkBox_ViewSpots.UseVisualStyleBackColor = true;
			this.checkBox_ViewSpots.CheckedChanged += new System.EventHandler(this.checkBox_ViewSpots_CheckedChanged);
			// 
			// ViewParametersUI
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.checkBox_ViewSpots);
			this.Controls.Add(this.checkBox_ViewColors);
			this.Font = null;
			this.Name = "ViewParametersUI";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
